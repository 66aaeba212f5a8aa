/*
 * Decides at runtime whether an application feature may be used. Each Feature value maps to a tier
 * string. IsFeatureEnabled looks up that tier, treats "BASIC" as always enabled, and for any other
 * tier asks LicensingManager.IsValid whether a valid license exists. GetEnabledFeatures and
 * GetDisabledFeatures run that check over every enum value. GetRequiredLicenseInfo turns the
 * mapped tier into a message for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gestao.Licensing
{
    /// <summary>
    /// Gerenciador de funcionalidades baseado em strings
    /// Substitui o bitmask (uint) por strings para suportar até 32+ funcionalidades
    /// </summary>
    public static class SimpleFeatureManager
    {
        /// <summary>
        /// Lista de todas as funcionalidades disponíveis no sistema
        /// </summary>
        public enum Feature
        {
            // === FUNCIONALIDADES BÁSICAS ===
            Clientes,
            /// <summary>
            /// Members get implicit values in declaration order. Enum.GetValues sorts by value, so
            /// GetEnabledFeatures and GetDisabledFeatures list features in this order.
            /// </summary>
            Profissionais,
            Contratos,

            // === NR12 - SEGURANÇA EM MÁQUINAS ===
            NR12_DistanciaSeguranca,
            NR12_HRN,
            NR12_SILPLR,
            NR12_Correias,
            NR12_MaquinaFerramenta,
            NR12_ApreciacaoRisco,
            NR12_LaudoTecnico,
            NR12_Manometro,
            NR12_ValvulaSeguranca,
            NR12_Inspecoes,
            NR12_CategoriaRisco,
            NR12_BarreiraLuz,

            // === NR13 - CALDEIRAS E VASOS DE PRESSÃO ===
            NR13_VasosPressao,
            NR13_ErroManometro,
            NR13_CodProjeto,
            NR13_Componentes,
            NR13_Fluidos,
            NR13_Material,
            NR13_TipoVaso,
            NR13_Fabricante,
            NR13_Tanques,
            NR13_Tubulacao,
            NR13_EtiquetaLivro,
            NR13_Caldeira,
            NR13_ProntuarioOnline,
            NR13_TermoAbertura,
            NR13_Conversor,
            NR13_Volumes,
            NR13_Flanges,
            NR13_CapaLivro,

            // === ENGENHARIA ===
            END_Insumos,
            END_Padrao,
            END_Calibracao,
            END_LiquidoPenetrante,
            END_ParticulasMagneticas,
            END_USME,

            // === PMOC - CLIMATIZAÇÃO ===
            PMOC_Equipamentos,
            PMOC_AnaliseAgua,
            PMOC_AnaliseAr,
            PMOC_Medidores,
            PMOC_PlanosManutencao,
            PMOC_Manutencoes,
            PMOC_TipoEquipamento,
            PMOC_Gas,
            PMOC_Fabricante,
            PMOC_Atividade,

            // === FERRAMENTAS ADMINISTRATIVAS ===
            EmissaoGRD,
            Emissor,
            BancoDados,
            MinhaEmpresa,
            FormTeste,

            // === FUNCIONALIDADES DO SISTEMA ===
            DesativarLicenca,
            SobreAutor,
            Registro,
            Telemetria,
            Licenca
        }

        /// <summary>
        /// Mapeia cada funcionalidade para a licença que a habilita
        /// </summary>
        private static readonly Dictionary<Feature, string> _featureLicenseKeys = new Dictionary<Feature, string>
        {
            // BÁSICAS - sempre habilitadas por "BASIC"
            { Feature.Clientes, "BASIC" },
            { Feature.Profissionais, "BASIC" },
            { Feature.Contratos, "BASIC" },

            // NR12
            { Feature.NR12_DistanciaSeguranca, "NR12_BASIC" },
            { Feature.NR12_HRN, "NR12_ADVANCED" },
            { Feature.NR12_SILPLR, "NR12_ADVANCED" },
            { Feature.NR12_Correias, "NR12_BASIC" },
            { Feature.NR12_MaquinaFerramenta, "NR12_BASIC" },
            { Feature.NR12_ApreciacaoRisco, "NR12_ADVANCED" },
            { Feature.NR12_LaudoTecnico, "NR12_ADVANCED" },
            { Feature.NR12_Manometro, "NR12_BASIC" },
            { Feature.NR12_ValvulaSeguranca, "NR12_BASIC" },
            { Feature.NR12_Inspecoes, "NR12_ADVANCED" },
            { Feature.NR12_CategoriaRisco, "NR12_BASIC" },
            { Feature.NR12_BarreiraLuz, "NR12_ADVANCED" },

            // NR13
            { Feature.NR13_VasosPressao, "NR13_BASIC" },
            { Feature.NR13_ErroManometro, "NR13_BASIC" },
            { Feature.NR13_CodProjeto, "NR13_BASIC" },
            { Feature.NR13_Componentes, "NR13_BASIC" },
            { Feature.NR13_Fluidos, "NR13_BASIC" },
            { Feature.NR13_Material, "NR13_BASIC" },
            { Feature.NR13_TipoVaso, "NR13_BASIC" },
            { Feature.NR13_Fabricante, "NR13_BASIC" },
            { Feature.NR13_Tanques, "NR13_ADVANCED" },
            { Feature.NR13_Tubulacao, "NR13_ADVANCED" },
            { Feature.NR13_EtiquetaLivro, "NR13_ADVANCED" },
            { Feature.NR13_Caldeira, "NR13_ADVANCED" },
            { Feature.NR13_ProntuarioOnline, "NR13_ADVANCED" },
            { Feature.NR13_TermoAbertura, "NR13_ADVANCED" },
            { Feature.NR13_Conversor, "NR13_BASIC" },
            { Feature.NR13_Volumes, "NR13_BASIC" },
            { Feature.NR13_Flanges, "NR13_BASIC" },
            { Feature.NR13_CapaLivro, "NR13_ADVANCED" },

            // ENGENHARIA
            { Feature.END_Insumos, "END_BASIC" },
            { Feature.END_Padrao, "END_BASIC" },
            { Feature.END_Calibracao, "END_ADVANCED" },
            { Feature.END_LiquidoPenetrante, "END_ADVANCED" },
            { Feature.END_ParticulasMagneticas, "END_ADVANCED" },
            { Feature.END_USME, "END_ADVANCED" },

            // PMOC
            { Feature.PMOC_Equipamentos, "PMOC_BASIC" },
            { Feature.PMOC_AnaliseAgua, "PMOC_ADVANCED" },
            { Feature.PMOC_AnaliseAr, "PMOC_ADVANCED" },
            { Feature.PMOC_Medidores, "PMOC_BASIC" },
            { Feature.PMOC_PlanosManutencao, "PMOC_ADVANCED" },
            { Feature.PMOC_Manutencoes, "PMOC_ADVANCED" },
            { Feature.PMOC_TipoEquipamento, "PMOC_BASIC" },
            { Feature.PMOC_Gas, "PMOC_BASIC" },
            { Feature.PMOC_Fabricante, "PMOC_BASIC" },
            { Feature.PMOC_Atividade, "PMOC_ADVANCED" },

            // FERRAMENTAS ADMINISTRATIVAS - Requer ADMIN
            { Feature.EmissaoGRD, "ADMIN" },
            { Feature.Emissor, "ADMIN" },
            { Feature.BancoDados, "ADMIN" },
            { Feature.MinhaEmpresa, "ADMIN" },
            { Feature.FormTeste, "ADMIN" },

            // FUNCIONALIDADES DO SISTEMA
            { Feature.DesativarLicenca, "ADMIN" },
            { Feature.SobreAutor, "BASIC" },
            { Feature.Registro, "BASIC" },
            { Feature.Telemetria, "ADMIN" },
            { Feature.Licenca, "ADMIN" }
        };

        /// <summary>
        /// Verifica se uma funcionalidade está habilitada baseada na licença ativa
        /// </summary>
        public static bool IsFeatureEnabled(Feature feature)
        {
            // Any exception, for example from LicensingManager.IsValid, becomes false, so a
            // failing check disables the feature instead of reaching the caller.
            try
            {
                // A member added to the enum without an entry in the map is reported as disabled,
                // even when a valid license exists.
                if (!_featureLicenseKeys.TryGetValue(feature, out var requiredLicense))
                {
                    // Se não está mapeada, considera inválida
                    return false;
                }

                // "BASIC" is the only tier that skips the license check. Clientes, Profissionais,
                // Contratos, SobreAutor and Registro map to it, so they are enabled with no
                // license at all.
                if (requiredLicense == "BASIC")
                {
                    // Licenças BASIC são sempre habilitadas
                    return true;
                }

                // The tier found above is not compared with the license text returned in the out
                // parameter. For every non-BASIC tier, including "ADMIN", the answer depends only
                // on whether IsValid returns true, so NR12_HRN ("NR12_ADVANCED") and Telemetria
                // ("ADMIN") always get the same result.
                var licenseValidity = LicensingManager.IsValid(out string license);

                // Qualquer licença válida habilita a funcionalidade
                if (licenseValidity)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                // Em qualquer erro, desabilita a funcionalidade
                return false;
            }
        }

        /// <summary>
        /// Retorna lista de todas as funcionalidades habilitadas
        /// </summary>
        public static List<Feature> GetEnabledFeatures()
        {
            var enabled = new List<Feature>();

            // Calls IsFeatureEnabled for every member, which calls LicensingManager.IsValid once
            // for each of the 54 features whose tier is not BASIC.
            foreach (Feature feature in (Feature[])Enum.GetValues(typeof(Feature)))
            {
                if (IsFeatureEnabled(feature))
                {
                    enabled.Add(feature);
                }
            }

            return enabled;
        }

        /// <summary>
        /// Retorna lista de todas as funcionalidades desabilitadas
        /// </summary>
        public static List<Feature> GetDisabledFeatures()
        {
            var allFeatures = ((Feature[])Enum.GetValues(typeof(Feature))).ToList();
            // Computes the enabled list again rather than reusing an earlier result, so it
            // reflects the license state at this call.
            var enabledFeatures = GetEnabledFeatures();
            
            // Except returns the members of allFeatures missing from the enabled list, in enum
            // order. When IsValid returns false every time, the result is the 54 non-BASIC
            // features. When it returns true every time, the result is empty.
            return allFeatures.Except(enabledFeatures).ToList();
        }

        /// <summary>
        /// Mensagem de acesso negado para uso em UI
        /// </summary>
        public static string GetRequiredLicenseInfo(Feature feature)
        {
            // Returns the mapped tier name, for example "NR12_ADVANCED" for NR12_HRN. BASIC
            // features also get a message, although they never need a license.
            if (_featureLicenseKeys.TryGetValue(feature, out var license))
            {
                return $"Esta funcionalidade requer a licença: {license}";
            }
            
            // Reached only for a value with no map entry, such as an integer cast to Feature
            // outside the declared members.
            return "Licença não especificada para esta funcionalidade";
        }
    }
}
