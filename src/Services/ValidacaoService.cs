using System;
using System.Collections.Generic;
using System.Linq;
using Gestao.Models;
using Gestao.Services;

namespace Gestao.Services
{
    /// <summary>
    /// Collects every problem with the input instead of stopping at the first one, so the caller
    /// can show all messages together; an empty list means the input passed.
    /// </summary>
    public class ValidacaoService
    {
        /// <summary>
        /// Valida os dados de entrada para cálculos de distância de segurança
        /// </summary>
        /// <param name="entrada">Dados de entrada a serem validados</param>
        /// <returns>Lista de mensagens de erro de validação</returns>
        public List<string> ValidarEntrada(EntradaCalculoModel entrada)
        {
            // Messages accumulate in the order the checks run, so later checks can add several
            // entries for one field.
            var erros = new List<string>();

            // Validações básicas de consistência (NÃO são regras ISO, podem flexibilizar)
            if (entrada == null)
            {
                // A null input yields exactly one message and skips every other check, since the
                // rest would dereference it.
                erros.Add("Dados de entrada não fornecidos");
                return erros;
            }

            // Validação de dados obrigatórios - APENAS validação básica
            if (string.IsNullOrWhiteSpace(entrada.Cliente))
                erros.Add("Cliente é obrigatório");

            if (string.IsNullOrWhiteSpace(entrada.Maquina))
                erros.Add("Máquina é obrigatória");

            if (string.IsNullOrWhiteSpace(entrada.LocalInstalacao))
                erros.Add("Local de instalação é obrigatório");

            if (string.IsNullOrWhiteSpace(entrada.ResponsavelTecnico))
                erros.Add("Responsável técnico é obrigatório");

            // Validar data de avaliação (não pode ser futura)
            if (entrada.DataAvaliacao > DateTime.Now)
                erros.Add("Data de avaliação não pode ser futura");

            // Validação ISO 13855 específica para tipo 10.2
            if (entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2)
            {
                // Validar se foi confirmado anteparo fixo
                if (!entrada.ConfirmacaoAnteparo)
                {
                    // This rule and the photo check below apply only to penetration type
                    // Impede_10_2; other types skip both.
                    erros.Add("Para aplicar ISO 13855 §10.2, é obrigatório confirmar a existência do anteparo fixo");
                }

                // Validar se existe anexo de foto do anteparo
                if (!(entrada.Anexos?.Any(a => 
                    a.TipoArquivo == "Foto" && 
                    (a.NomeArquivo.ToLower().Contains("anteparo") || 
                     a.NomeArquivo.ToLower().Contains("barreira") ||
                     a.NomeArquivo.ToLower().Contains("proteção"))) == true))
                {
                    // Accepted only when some attachment has TipoArquivo exactly "Foto" and a file
                    // name containing one of the three words, compared in lower case; a null
                    // Anexos list counts as no photo.
                    erros.Add("Para aplicar ISO 13855 §10.2, é obrigatório anexar foto do anteparo instalado");
                }
            }

            // Validar tempo de resposta
            if (entrada.TempoResposta_T_ms <= 0)
                erros.Add("Tempo de resposta T deve ser maior que zero");

            // The range is 0 exclusive to 10000 inclusive, so 10000 ms passes and 10001 fails.
            if (entrada.TempoResposta_T_ms > 10000) // 10 segundos máximo
                erros.Add("Tempo de resposta T muito alto (máximo recomendado: 10000 ms)");

            // Validar tolerância tF
            if (entrada.ToleranciaTempoResposta_tF_ms < 0)
                erros.Add("Tolerância tF não pode ser negativa");

            // tF may be zero; 0 to 500 ms inclusive is accepted.
            if (entrada.ToleranciaTempoResposta_tF_ms > 500) // 500ms máximo tolerância
                erros.Add("Tolerância tF muito alta (máximo recomendado: 500 ms)");

            // Validar fator K
            if (entrada.FatorK_mm_s != 2000 && entrada.FatorK_mm_s != 1600)
                erros.Add("Fator K deve ser 2000 ou 1600 mm/s");

            // K=1600 is accepted by the rule above only together with a written justification; the
            // same pair is reported again as critical in ValidarConformidade.
            if (entrada.FatorK_mm_s == 1600 && string.IsNullOrWhiteSpace(entrada.JustificativaK1600))
                erros.Add("É obrigatório justificar o uso de K=1600 mm/s para comando bimanual");

            // Validar DDS
            if (entrada.DDS_mm < 0)
                erros.Add("DDS não pode ser negativo");

            // DDS is accepted from 0 to 1000 mm inclusive.
            if (entrada.DDS_mm > 1000) // 1 metro máximo
                erros.Add("DDS muito alto (máximo recomendado: 1000 mm)");

            // Validar consistência do Z total (soma dos fatores)
            if (entrada.FatoresZ == null || entrada.FatoresZ.Count == 0)
            {
                // Execution continues after this message, so the sum check below also runs against
                // an empty or null list.
                erros.Add("É necessário definir pelo menos um fator Z");
            }

            // A null or empty list sums to 0, so with ZTotal_mm of 0 only the "at least one
            // factor" message appears. Example: factors 50 and 30 must match ZTotal_mm 80 exactly.
            var somaFatoresZ = entrada.FatoresZ?.Sum(f => f.Valor_mm) ?? 0;
            if (somaFatoresZ != entrada.ZTotal_mm)
            {
                erros.Add("Z total calculado não confere com a soma dos fatores Z");
            }

            // Validar campos dos fatores Z
            foreach (var fator in entrada.FatoresZ ?? new List<FatorZModel>())
            {
                // One message is added per factor without a description, so several such factors
                // produce repeated identical messages.
                if (string.IsNullOrWhiteSpace(fator.Descricao))
                    erros.Add("Todos os fatores Z devem ter descrição");

                if (fator.Valor_mm < 0)
                    erros.Add($"Fator Z '{fator.Descricao}' não pode ter valor negativo");
            }

            // Validar alturas dos botões de comando (ISO 13851)
            if (entrada.AlturaBotoes_mm < 600 || entrada.AlturaBotoes_mm > 1400)
            {
                // These are hard limits that block the input; ValidarConformidade only warns on
                // the narrower 900 to 1100 mm range.
                erros.Add("Altura dos botões deve estar entre 600 e 1400 mm (ISO 13851)");
            }

            if (entrada.DistanciaEntreBotoes_mm < 200 || entrada.DistanciaEntreBotoes_mm > 700)
            {
                // Hard limits of 200 to 700 mm; the advisory range in ValidarConformidade is 260
                // to 600 mm.
                erros.Add("Distância entre botões deve estar entre 200 e 700 mm (ISO 13851)");
            }

            // Validação de desnível
            if (entrada.ExisteDesnivel && string.IsNullOrWhiteSpace(entrada.DescricaoReferenciaPiso))
            {
                erros.Add("É obrigatório descrever o plano de referência quando existe desnível");
            }

            return erros;
        }

        /// <summary>
        /// Valida os dados de entrada após o cálculo para verificar conformidade
        /// </summary>
        /// <param name="entrada">Dados de entrada</param>
        /// <param name="resultado">Resultado do cálculo</param>
        /// <returns>Lista de mensagens de conformidade</returns>
        public List<string> ValidarConformidade(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            // Returns warnings, not blocking errors; every message starts with ⚠ and only some are
            // marked CRÍTICO.
            var validacoes = new List<string>();

            // A null input or result returns an empty list, which looks the same as full
            // conformity.
            if (entrada == null || resultado == null)
                return validacoes;

            // Validações de conformidade com normas ISO
            
            // 1. Verificar se altura dos botões está na faixa esperada
            if (entrada.AlturaBotoes_mm < 900 || entrada.AlturaBotoes_mm > 1100)
            {
                validacoes.Add($"⚠ Altura dos botões ({entrada.AlturaBotoes_mm} mm) fora da faixa recomendada (900-1100 mm) - pode resultar em não conformidade");
            }

            // 2. Verificar se distância entre botões está adequada
            if (entrada.DistanciaEntreBotoes_mm < 260 || entrada.DistanciaEntreBotoes_mm > 600)
            {
                validacoes.Add($"⚠ Distância entre botões ({entrada.DistanciaEntreBotoes_mm} mm) fora da faixa recomendada (260-600 mm) - pode resultar em não conformidade");
            }

            // 3. Verificar se PL é adequado para comando seguro
            if (string.IsNullOrWhiteSpace(entrada.PerformanceLevel) || 
                (!entrada.PerformanceLevel.Contains("PLd") && !entrada.PerformanceLevel.Contains("PLe")))
            {
                // Contains is case sensitive, so "pld" or "PL d" triggers this warning.
                validacoes.Add("⚠ Performance Level mínimo exigido é PLd (Categoria 3) conforme ISO 13851");
            }

            // 4. Verificar se há documentação adequada para tipo 10.2
            if (entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2 && !entrada.ConfirmacaoAnteparo)
            {
                // Only the confirmation flag is checked here, not the photo attachment.
                validacoes.Add("⚠ CRÍTICO: Tipo 10.2 requer confirmação e evidência fotográfica do anteparo");
            }

            // 5. Verificar se K=1600 tem justificativa técnica
            if (entrada.FatorK_mm_s == 1600 && string.IsNullOrWhiteSpace(entrada.JustificativaK1600))
            {
                validacoes.Add("⚠ CRÍTICO: Uso de K=1600 requer justificativa técnica documentada");
            }

            return validacoes;
        }
    }
}
