using System;

namespace Gestao.Utils
{
    /// <summary>
    /// Classe utilitária para classificação de caldeiras conforme NR-13
    /// </summary>
    public static class ClassificacaoCaldeirasNR13
    {
        /// <summary>
        /// Determina a categoria de uma caldeira conforme NR-13
        /// </summary>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <param name="volumeInternoLitros">Volume interno em litros</param>
        /// <param name="tipoCaldeira">Tipo de caldeira</param>
        /// <returns>Categoria da caldeira</returns>
        public static CategoriaCaldeira DeterminarCategoria(
            double pressaoOperacaoKPa, 
            double volumeInternoLitros,
            TipoCaldeira tipoCaldeira = TipoCaldeira.Aquatubular)
        {
            // Validações básicas
            if (pressaoOperacaoKPa < 0)
                throw new ArgumentException("A pressão de operação deve ser positiva.");
            
            // Zero pressure and zero volume are accepted here; only negative values throw, before
            // any category is chosen.
            if (volumeInternoLitros < 0)
                throw new ArgumentException("O volume interno deve ser positivo.");

            // Classificação conforme NR-13, item 13.3
            // Categoria A: Pressão de operação igual ou superior a 1.960 kPa (19,98 kgf/cm²)
            if (pressaoOperacaoKPa >= 1960)
                return CategoriaCaldeira.A;
            
            // Categoria B: Pressão de operação superior a 60 kPa (0,61 kgf/cm²) e inferior a 1.960 kPa
            if (pressaoOperacaoKPa > 60 && pressaoOperacaoKPa < 1960)
                return CategoriaCaldeira.B;
            
            // Demais casos: Categoria C
            return CategoriaCaldeira.C;
        }

        /// <summary>
        /// Verifica se uma caldeira está enquadrada na NR-13
        /// </summary>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <param name="volumeInternoLitros">Volume interno em litros</param>
        /// <param name="potenciaVaporizacao">Potência de vaporização em kW</param>
        /// <returns>True se enquadrada na NR-13</returns>
        public static bool IsEnquadradaNR13(
            double pressaoOperacaoKPa, 
            double volumeInternoLitros,
            double? potenciaVaporizacao = null)
        {
            // NR-13, item 13.2.1: Caldeiras com pressão de operação igual ou superior a 60 kPa
            if (pressaoOperacaoKPa < 60)
                return false;
            
            // NR-13, item 13.2.1: Caldeiras com pressão igual ou inferior a 588 kPa e 
            // volume interno igual ou inferior a 100 litros
            if (pressaoOperacaoKPa <= 588 && volumeInternoLitros < 100)
                return false;
            
            // NR-13, item 13.2.1: Caldeiras com potência de vaporização igual ou superior a 50 kW
            if (potenciaVaporizacao.HasValue && potenciaVaporizacao.Value < 50)
                return false;
            
            // Reaching this line means pressure is at least 60 kPa, pressure is above 588 kPa or
            // volume is at least 100 L, and power is absent or at least 50 kW. For example, 500
            // kPa with 100 L and no power gives true, and 500 kPa with 99 L gives false.
            return true;
        }

        /// <summary>
        /// Calcula os prazos de inspeção conforme NR-13
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="isCaldeiraEletrica">Indica se é caldeira elétrica</param>
        /// <param name="isCaldeiraRecuperadora">Indica se é caldeira recuperadora</param>
        /// <returns>Tupla com prazos em anos (externa, interna, teste hidrostático)</returns>
        public static (int inspecaoExternaAnos, int inspecaoInternaAnos, int testeHidrostaticoAnos) CalcularPrazosInspecao(
            CategoriaCaldeira categoria,
            bool isCaldeiraEletrica = false,
            bool isCaldeiraRecuperadora = false)
        {
            // Prazos conforme NR-13, item 13.5
            if (isCaldeiraEletrica)
            {
                // Tuple order is (external, internal, hydrostatic) in years. In every row the
                // internal and hydrostatic periods match and are twice the external one, e.g. B
                // gives (2, 4, 4).
                switch (categoria)
                {
                    case CategoriaCaldeira.A:
                        return (1, 2, 2); // Anual, biennial, biennial
                    case CategoriaCaldeira.B:
                        return (2, 4, 4); // Biennial, quadrennial, quadrennial
                    case CategoriaCaldeira.C:
                        return (3, 6, 6); // Triennial, sexennial, sexennial
                    case CategoriaCaldeira.D:
                        return (4, 8, 8); // Quadrennial, octennial, octennial
                    default:
                        return (3, 6, 6);
                }
            }
            
            // Checked only when the electric flag is false. If both flags are set, the electric
            // branch returns first.
            if (isCaldeiraRecuperadora)
            {
                switch (categoria)
                {
                    case CategoriaCaldeira.A:
                        return (1, 2, 2); // Anual, biennial, biennial
                    case CategoriaCaldeira.B:
                        return (2, 4, 4); // Biennial, quadrennial, quadrennial
                    case CategoriaCaldeira.C:
                        return (3, 6, 6); // Triennial, sexennial, sexennial
                    case CategoriaCaldeira.D:
                        return (4, 8, 8); // Quadrennial, octennial, octennial
                    default:
                        return (3, 6, 6);
                }
            }
            
            // Caldeiras convencionais
            switch (categoria)
            {
                case CategoriaCaldeira.A:
                    return (1, 2, 2); // Anual, biennial, biennial
                case CategoriaCaldeira.B:
                    return (2, 4, 4); // Biennial, quadrennial, quadrennial
                case CategoriaCaldeira.C:
                    return (3, 6, 6); // Triennial, sexennial, sexennial
                case CategoriaCaldeira.D:
                    return (4, 8, 8); // Quadrennial, octennial, octennial
                default:
                    return (3, 6, 6);
            }
        }

        /// <summary>
        /// Calcula os prazos de inspeção em meses conforme NR-13
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="tipoCaldeira">Tipo de caldeira</param>
        /// <returns>Prazo em meses para inspeção externa</returns>
        [Obsolete("Use CalcularPrazosInspecaoMeses com todos os parâmetros necessários")]
        public static int CalcularPrazosInspecaoMeses(CategoriaCaldeira categoria, TipoCaldeira tipoCaldeira)
        {
            // All three system flags are false here. The result is therefore 18 months for
            // RecuperadoraAlcalis and 12 for every other type, whatever the category.
            return CalcularPrazosInspecaoMeses(categoria, tipoCaldeira, false, false, false);
        }

        /// <summary>
        /// Calcula os prazos de inspeção em meses conforme NR-13
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="tipoCaldeira">Tipo de caldeira</param>
        /// <param name="temSPIE">Indica se tem SPIE (Sistema de Proteção Instrumentada de Alarme e/ou Intertravamento)</param>
        /// <param name="temSGC">Indica se tem SGC (Sistema de Gerenciamento de Combustão)</param>
        /// <param name="temSIS">Indica se tem SIS (Sistema de Intertravamento de Segurança)</param>
        /// <returns>Prazo em meses para inspeção externa</returns>
        public static int CalcularPrazosInspecaoMeses(CategoriaCaldeira categoria, TipoCaldeira tipoCaldeira, bool temSPIE, bool temSGC, bool temSIS)
        {
            // The fluid-recovery type is checked before the category inside each SPIE branch, so
            // it overrides the category rules. With SPIE it always gives 24, without SPIE 18.
            bool isRecuperadoraAlcalis = tipoCaldeira == TipoCaldeira.RecuperadoraAlcalis;

            // NR-13, item 12.3.2 - Caldeiras com SPIE ativo
            if (temSPIE)
            {
                // Recuperadoras de álcalis em todas as categorias: 24 meses
                if (isRecuperadoraAlcalis)
                    return 24;

                // Categoria A: 30/48 meses
                if (categoria == CategoriaCaldeira.A)
                {
                    // 48 meses se tem SIS
                    if (temSIS)
                        return 48;
                    // 30 meses se não tem SIS
                    return 30;
                }

                // Categoria B: 24 meses
                if (categoria == CategoriaCaldeira.B)
                    return 24;
            }
            else
            {
                // Recuperadoras de álcalis em todas as categorias: 18 meses
                if (isRecuperadoraAlcalis)
                    return 18;

                // Categoria B: 30 meses com SGC
                if (categoria == CategoriaCaldeira.B && temSGC)
                    return 30;
            }

            // Categorias C e D: 12 meses (válido para todas as categorias que não se enquadram nas regras acima)
            return 12;
        }

        /// <summary>
        /// Converte unidades de pressão para kPa
        /// </summary>
        /// <param name="valor">Valor numérico</param>
        /// <param name="unidade">Unidade de origem</param>
        /// <returns>Valor em kPa</returns>
        public static double ConverterPressaoParaKPa(double valor, string unidade)
        {
            // Matching ignores case, so "Bar" and "MPA" are accepted. A null unit fails on this
            // call before the switch. For example, 10 bar gives 1000 kPa and 2 kgf/cm² gives
            // 196.133 kPa.
            switch (unidade.ToLowerInvariant())
            {
                case "kpa":
                    return valor;
                case "mpa":
                    return valor * 1000;
                case "bar":
                    return valor * 100;
                // The superscript form is listed next to the ASCII form because lowercasing does
                // not turn "²" into "2".
                case "kgf/cm²":
                case "kgf/cm2":
                    return valor * 98.0665;
                case "psi":
                    return valor * 6.89476;
                case "atm":
                    return valor * 101.325;
                default:
                    throw new ArgumentException($"Unidade de pressão não reconhecida: {unidade}");
            }
        }

        /// <summary>
        /// Converte unidades de volume para litros
        /// </summary>
        /// <param name="valor">Valor numérico</param>
        /// <param name="unidade">Unidade de origem</param>
        /// <returns>Valor em litros</returns>
        public static double ConverterVolumeParaLitros(double valor, string unidade)
        {
            // Matching ignores case but keeps accents, so "metros cubicos" without the accent is
            // rejected. For example, 2 m³ gives 2000 L, 500 cm³ gives 0.5 L, and 10 gal gives
            // 37.8541 L.
            switch (unidade.ToLowerInvariant())
            {
                case "l":
                case "litros":
                case "litro":
                    return valor;
                case "m³":
                case "m3":
                case "metros cúbicos":
                    return valor * 1000;
                case "cm³":
                case "cm3":
                case "centímetros cúbicos":
                    return valor / 1000;
                case "galões":
                case "galão":
                // The factor is the US liquid gallon in litres.
                case "gal":
                    return valor * 3.78541;
                default:
                    throw new ArgumentException($"Unidade de volume não reconhecida: {unidade}");
            }
        }

        /// <summary>
        /// Obtém explicação textual da categoria
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <returns>Explicação textual</returns>
        public static string ExplicarCategoria(CategoriaCaldeira categoria)
        {
            // Fixed texts per enum member. Any value outside A to D, such as an integer cast to
            // the enum, gets the fallback text.
            switch (categoria)
            {
                case CategoriaCaldeira.A:
                    return "Categoria A: Pressão de operação igual ou superior a 1.960 kPa (19,98 kgf/cm²). Maior risco, requer inspeções mais frequentes.";
                case CategoriaCaldeira.B:
                    return "Categoria B: Pressão de operação superior a 60 kPa (0,61 kgf/cm²) e inferior a 1.960 kPa (19,98 kgf/cm²). Risco alto.";
                case CategoriaCaldeira.C:
                    return "Categoria C: Pressão de operação igual ou inferior a 588 kPa (5,99 kgf/cm²) e volume interno igual ou inferior a 100 litros. Risco médio.";
                case CategoriaCaldeira.D:
                    return "Categoria D: Outros casos não enquadrados nas categorias anteriores. Risco baixo.";
                default:
                    return "Categoria não determinada.";
            }
        }

        /// <summary>
        /// Obtém explicação textual do tipo de caldeira
        /// </summary>
        /// <param name="tipo">Tipo de caldeira</param>
        /// <returns>Explicação textual</returns>
        public static string ExplicarTipoCaldeira(TipoCaldeira tipo)
        {
            // Every named TipoCaldeira member has its own text. Only values cast from integers
            // reach the fallback.
            switch (tipo)
            {
                case TipoCaldeira.Aquatubular:
                    return "Caldeira aquatubular: Os gases de combustão circulam externamente aos tubos que contêm a água.";
                case TipoCaldeira.Flamotubular:
                    return "Caldeira flamotubular: Os gases de combustão circulam no interior dos tubos que estão imersos na água.";
                case TipoCaldeira.Mista:
                    return "Caldeira mista: Combinação de características aquatubular e flamotubular.";
                case TipoCaldeira.Elétrica:
                    return "Caldeira elétrica: Aquecimento por resistência elétrica ou indução.";
                case TipoCaldeira.Recuperadora:
                    return "Caldeira recuperadora: Utiliza gases de escape de processos industriais.";
                case TipoCaldeira.RecuperadoraAlcalis:
                    return "Caldeira recuperadora de álcalis: Utiliza gases de escape de processos de recuperação de álcalis.";
                case TipoCaldeira.Outros:
                    return "Outros tipos de caldeira não especificados.";
                default:
                    return "Tipo de caldeira não determinado.";
            }
        }

        /// <summary>
        /// Calcula a potência estimada baseada em parâmetros
        /// </summary>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <param name="volumeInternoLitros">Volume interno em litros</param>
        /// <param name="tipoCaldeira">Tipo de caldeira</param>
        /// <returns>Potência estimada em kW</returns>
        public static double CalcularPotenciaEstimada(double pressaoOperacaoKPa, double volumeInternoLitros, TipoCaldeira tipoCaldeira)
        {
            // Fatores de eficiência por tipo de caldeira (simplificado)
            double fatorEficiencia = tipoCaldeira switch
            {
                TipoCaldeira.Aquatubular => 0.85,
                TipoCaldeira.Flamotubular => 0.80,
                TipoCaldeira.Mista => 0.82,
                TipoCaldeira.Elétrica => 0.95,
                TipoCaldeira.Recuperadora => 0.75,
                TipoCaldeira.RecuperadoraAlcalis => 0.75,
                _ => 0.80
            };

            // Fórmula simplificada: Potência = (Pressão × Volume × Fator) / 1000
            return (pressaoOperacaoKPa * volumeInternoLitros / 1000) * fatorEficiencia;
        }

        /// <summary>
        /// Calcula o prazo de teste hidrostático
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="isCaldeiraEletrica">Indica se é caldeira elétrica</param>
        /// <returns>Prazo em anos</returns>
        public static int CalcularPrazoTesteHidrostatico(CategoriaCaldeira categoria, bool isCaldeiraEletrica = false)
        {
            // Periods are in years and rise by two per category step (A 2, B 4, C 6, D 8). Values
            // outside A to D get 6.
            if (isCaldeiraEletrica)
            {
                return categoria switch
                {
                    CategoriaCaldeira.A => 2, // Biennial
                    CategoriaCaldeira.B => 4, // Quadrennial
                    CategoriaCaldeira.C => 6, // Sexennial
                    CategoriaCaldeira.D => 8, // Octennial
                    _ => 6
                };
            }

            // Same table as the electric branch, with the same fallback of 6 years.
            return categoria switch
            {
                CategoriaCaldeira.A => 2, // Biennial
                CategoriaCaldeira.B => 4, // Quadrennial
                CategoriaCaldeira.C => 6, // Sexennial
                CategoriaCaldeira.D => 8, // Octennial
                _ => 6
            };
        }

        /// <summary>
        /// Calcula o prazo de manutenção das válvulas de segurança
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="isCaldeiraEletrica">Indica se é caldeira elétrica</param>
        /// <returns>Prazo em anos</returns>
        public static int CalcularPrazoManutencaoValvulas(CategoriaCaldeira categoria, bool isCaldeiraEletrica = false)
        {
            // Conforme NR-13, item 13.4.4
            // As válvulas de segurança devem ser desmontadas, inspecionadas, testadas e recalibradas anualmente
            // ou no prazo estabelecido para o teste de pressão/exame interno
            
            // Para simplificar, retornamos o prazo de exame interno
            var (_, inspecaoInterna, _) = CalcularPrazosInspecao(categoria, isCaldeiraEletrica, false);
            // Only the internal-exam element of the tuple is used. The recovery-boiler flag is
            // always passed as false.
            return inspecaoInterna;
        }

        /// <summary>
        /// Verifica se uma caldeira está enquadrada na NR-13 com justificativas detalhadas
        /// </summary>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <param name="volumeInternoLitros">Volume interno em litros</param>
        /// <param name="potenciaVaporizacao">Potência de vaporização em kW</param>
        /// <returns>Tupla com resultado e justificativa</returns>
        public static (bool enquadrada, string justificativa, string baseLegal) IsEnquadradaNR13Detalhado(
            double pressaoOperacaoKPa, 
            double volumeInternoLitros,
            double? potenciaVaporizacao = null)
        {
            // NR-13, item 13.2.1: Caldeiras com pressão de operação igual ou superior a 60 kPa
            if (pressaoOperacaoKPa < 60)
            {
                // Rules are tested in a fixed order and the first failing rule supplies the text.
                // A 50 kPa vessel with 10 L is therefore reported for pressure, not for volume.
                return (false, 
                    $"Pressão de operação ({pressaoOperacaoKPa:F2} kPa) inferior ao limite mínimo de 60 kPa estabelecido pela NR-13.",
                    "NR-13, item 13.2.1 - Campo de aplicação");
            }
            
            // NR-13, item 13.2.1: Caldeiras com pressão igual ou inferior a 588 kPa e 
            // volume interno igual ou inferior a 100 litros
            if (pressaoOperacaoKPa <= 588 && volumeInternoLitros < 100)
            {
                // Reached only when pressure is at least 60 kPa, so this text always describes the
                // volume limit for the 60 to 588 kPa band.
                return (false,
                    $"Volume interno ({volumeInternoLitros:F2} L) inferior ao limite mínimo de 100 litros para pressões ≤ 588 kPa.",
                    "NR-13, item 13.2.1 - Campo de aplicação");
            }
            
            // NR-13, item 13.2.1: Caldeiras com potência de vaporização igual ou superior a 50 kW
            if (potenciaVaporizacao.HasValue && potenciaVaporizacao.Value < 50)
            {
                // The power check runs only when a value was supplied. A null power never excludes
                // the boiler.
                return (false,
                    $"Potência de vaporização ({potenciaVaporizacao.Value:F2} kW) inferior ao limite mínimo de 50 kW.",
                    "NR-13, item 13.2.1 - Campo de aplicação");
            }
            
            // The power clause is added to the text only when a value was supplied. Numbers are
            // formatted with F2 in the current culture, so the decimal separator follows the
            // thread culture.
            return (true,
                $"Caldeira enquadrada na NR-13: Pressão ({pressaoOperacaoKPa:F2} kPa) ≥ 60 kPa, Volume ({volumeInternoLitros:F2} L) ≥ 100 L" + 
                (potenciaVaporizacao.HasValue ? $", Potência ({potenciaVaporizacao.Value:F2} kW) ≥ 50 kW" : "") + ".",
                "NR-13, item 13.2.1 - Campo de aplicação");
        }

        /// <summary>
        /// Gera justificativa detalhada da categoria com base legal
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <param name="volumeInternoLitros">Volume interno em litros</param>
        /// <returns>Justificativa detalhada</returns>
        public static string GerarJustificativaCategoria(
            CategoriaCaldeira categoria, 
            double pressaoOperacaoKPa, 
            double volumeInternoLitros)
        {
            return categoria switch
            {
                CategoriaCaldeira.A =>
                    $"Categoria A: Pressão de operação ({pressaoOperacaoKPa:F2} kPa) ≥ 1.960 kPa (19,98 kgf/cm²). " +
                    "Conforme NR-13, item 13.3.1, caldeiras com pressão igual ou superior a 1.960 kPa são classificadas como Categoria A, " +
                    "requerendo inspeções mais frequentes devido ao maior potencial de risco.",
                    
                CategoriaCaldeira.B =>
                    $"Categoria B: Pressão de operação ({pressaoOperacaoKPa:F2} kPa) entre 60 kPa e 1.960 kPa. " +
                    "Conforme NR-13, item 13.3.2, caldeiras com pressão superior a 60 kPa e inferior a 1.960 kPa " +
                    "são classificadas como Categoria B, apresentando risco alto mas menor que a Categoria A.",
                    
                CategoriaCaldeira.C =>
                    $"Categoria C: Pressão de operação ({pressaoOperacaoKPa:F2} kPa) ≤ 588 kPa e volume interno ({volumeInternoLitros:F2} L) ≤ 100 litros. " +
                    "Conforme NR-13, item 13.3.3, caldeiras com pressão igual ou inferior a 588 kPa e volume interno igual ou inferior a 100 litros " +
                    "são classificadas como Categoria C, apresentando risco médio.",
                    
                CategoriaCaldeira.D =>
                    "Categoria D: Outros casos não enquadrados nas categorias anteriores. " +
                    "Conforme NR-13, item 13.3.4, caldeiras que não se enquadram nas categorias A, B ou C são classificadas como Categoria D, " +
                    "apresentando menor risco e prazos de inspeção mais longos.",
                    
                _ => "Categoria não determinada."
            };
        }

        /// <summary>
        /// Gera informações sobre válvulas de segurança
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="pressaoOperacaoKPa">Pressão de operação em kPa</param>
        /// <returns>Informações sobre válvulas de segurança</returns>
        public static string GerarInfoValvulasSeguranca(CategoriaCaldeira categoria, double pressaoOperacaoKPa)
        {
            // Builds a Markdown text. Headings use "##" and "###" and bullet items use "-
            // **label**".
            var texto = "## Válvulas de Segurança\n\n";
            
            // Pressão de ajuste
            double pressaoAjuste = pressaoOperacaoKPa * 1.10;
            // Set pressure is a fixed 110% of operating pressure, e.g. 1000 kPa gives 1100.00 kPa.
            texto += $"### Pressão de Ajuste\n";
            texto += $"- **Pressão de operação**: {pressaoOperacaoKPa:F2} kPa\n";
            texto += $"- **Pressão de ajuste da válvula**: {pressaoAjuste:F2} kPa (110% da pressão de operação)\n";
            texto += $"- **Base legal**: NR-13, item 13.4.2 - Dispositivos de alívio de pressão\n\n";
            
            // Capacidade de alívio
            texto += $"### Capacidade de Alívio\n";
            // The category is printed through the enum name, e.g. "Categoria B".
            texto += $"- **Categoria {categoria}**: Capacidade mínima conforme código de construção\n";
            texto += $"- **Verificação**: Anual ou conforme prazo do exame interno\n";
            texto += $"- **Base legal**: NR-13, item 13.4.3 - Capacidade de alívio\n\n";
            
            // Manutenção
            var prazoManutencao = CalcularPrazoManutencaoValvulas(categoria);
            texto += $"### Manutenção\n";
            // prazoManutencao comes from CalcularPrazoManutencaoValvulas with the electric flag at
            // its default of false.
            texto += $"- **Prazo de manutenção**: {prazoManutencao} anos (não superior ao exame interno)\n";
            texto += $"- **Atividades**: Desmontar, inspecionar, testar e recalibrar\n";
            texto += $"- **Base legal**: NR-13, item 13.4.4 - Manutenção de válvulas de segurança\n\n";
            
            return texto;
        }

        /// <summary>
        /// Gera informações sobre testes obrigatórios
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="isCaldeiraEletrica">Indica se é caldeira elétrica</param>
        /// <returns>Informações sobre testes obrigatórios</returns>
        public static string GerarInfoTestesObrigatorios(CategoriaCaldeira categoria, bool isCaldeiraEletrica = false)
        {
            var texto = "## Testes Obrigatórios\n\n";
            
            // The external and internal periods come from the boiler tuple, with the
            // recovery-boiler flag always false.
            var (inspecaoExterna, inspecaoInterna, testeHidrostatico) = CalcularPrazosInspecao(categoria, isCaldeiraEletrica, false);
            
            // Teste hidrostático
            var prazoHidrostatico = CalcularPrazoTesteHidrostatico(categoria, isCaldeiraEletrica);
            texto += $"### Teste Hidrostático\n";
            texto += $"- **Prazo**: {prazoHidrostatico} anos\n";
            texto += $"- **Pressão de teste**: 1,5 vezes a pressão de operação\n";
            texto += $"- **Base legal**: NR-13, item 13.5.2 - Teste hidrostático\n\n";
            
            // Inspeção visual externa
            texto += $"### Inspeção Visual Externa\n";
            texto += $"- **Prazo**: {inspecaoExterna} anos\n";
            texto += $"- **Objetivo**: Verificar integridade estrutural externa\n";
            texto += $"- **Base legal**: NR-13, item 13.5.3 - Inspeção visual externa\n\n";
            
            // Inspeção visual interna
            texto += $"### Inspeção Visual Interna\n";
            texto += $"- **Prazo**: {inspecaoInterna} anos\n";
            texto += $"- **Objetivo**: Verificar integridade estrutural interna\n";
            texto += $"- **Base legal**: NR-13, item 13.5.4 - Inspeção visual interna\n\n";
            
            // This section is added only for electric boilers. Otherwise the text goes straight to
            // the non-destructive testing section.
            if (isCaldeiraEletrica)
            {
                texto += $"### Testes Específicos para Caldeiras Elétricas\n";
                texto += $"- **Teste de resistência de isolamento**: Anual\n";
                texto += $"- **Teste de funcionamento de proteções**: Anual\n";
                texto += $"- **Base legal**: NR-13, item 13.5.5 - Caldeiras elétricas\n\n";
            }
            
            texto += $"### Ensaios Não Destrutivos (END)\n";
            texto += $"- **Aplicação**: Conforme código de construção e parecer do PLH\n";
            texto += $"- **Periodicidade**: Não há periodicidade fixa universal\n";
            texto += $"- **Base legal**: NR-13, item 13.5.6 - Ensaios não destrutivos\n\n";
            
            // Every section ends with a blank line, so callers can join texts without adding
            // separators.
            return texto;
        }
    }
}
