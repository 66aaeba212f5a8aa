/*
 * Decides whether the app may run and may receive updates. It builds a LicenseValidationResult
 * either from a V2 token flag checked at start-up or from an online check of the stored key, and
 * keeps the latest result in _cachedValidation. PodeReceberAtualizacao and ObterValidacaoAtual
 * reuse that cached result and call ValidarLicenca only while nothing is cached, so the first
 * answer stands until ValidarLicenca runs again. Purchase and update-limit dates come from the
 * licensing manager's activation timestamp, with the update window ending one year after it.
 * RegistrarAtivacaoNoBaserowAsync revalidates, gathers machine and network details and hands them
 * to the Baserow sync service, swallowing any failure.
 */
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Reflection;
using Gestao.Models;
using Gestao.Utilities;
using Gestao.Licensing;
using Gestao.Licensing.V2;
using Gestao.Logging;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço de licenciamento com validação online e envio para Baserow
    /// </summary>
    public class LicencaService
    {
        /// <summary>
        /// Receives the activation record built in RegistrarAtivacaoNoBaserowAsync.
        /// </summary>
        private readonly BaserowSyncService _baserowSync;
        /// <summary>
        /// May be null: PodeReceberAtualizacao reads the warning days and renewal URL through
        /// null-conditional access with fallbacks.
        /// </summary>
        private readonly AppConfiguration _config;
        /// <summary>
        /// Null until the first validation, then overwritten on every branch of ValidarLicenca,
        /// including the exception branch, so a failed result is cached and reused just like a
        /// valid one.
        /// </summary>
        private LicenseValidationResult _cachedValidation;

        public LicencaService(BaserowSyncService baserowSync, AppConfiguration config)
        {
            _baserowSync = baserowSync;
            _config = config;
        }

        /// <summary>
        /// Valida a licença (V1 via API ou V2 token local verificado no arranque).
        /// </summary>
        public LicenseValidationResult ValidarLicenca()
        {
            try
            {
                // The V2 flag takes precedence: when it is set, no stored key is read and no
                // network call is made.
                if (LicenseV2State.Verified)
                {
                    // The update limit is one year after the activation date, so a licence
                    // activated on day D may update until D plus one year.
                    _cachedValidation = new LicenseValidationResult
                    {
                        IsValid = true,
                        CanUseApp = true,
                        Message = "Licença válida (token V2 verificado)",
                        NomeCliente = "",
                        EmailCliente = "",
                        DataCompra = ObterDataAtivacao(),
                        DataLimiteAtualizacoes = ObterDataAtivacao().AddYears(1),
                        TipoLicenca = "Standard",
                    };
                    return _cachedValidation;
                }

                var key = LicenseService.LoadStoredKey();
                // A null, empty or whitespace-only key counts as no licence and skips the API
                // call.
                if (string.IsNullOrWhiteSpace(key))
                {
                    LogHelper.Info("[LICENÇA] ValidarLicenca: chave armazenada vazia - nenhuma licença encontrada.");
                    _cachedValidation = new LicenseValidationResult
                    {
                        IsValid = false,
                        CanUseApp = false,
                        Message = "Nenhuma licença encontrada."
                    };
                    return _cachedValidation;
                }

                LogHelper.Info($"[LICENÇA] ValidarLicenca: chamando API license-validate (chave length={key?.Length ?? 0})");

                // Validar pela API com a chave
                var task = System.Threading.Tasks.Task.Run(() => LicenseService.ValidateLicenseAsync(key!));
                // Task.Run moves the async call to the thread pool, so its continuations do not
                // need the caller's synchronization context while this thread blocks on GetResult.
                var apiResult = task.GetAwaiter().GetResult();

                LogHelper.Info($"[LICENÇA] API retornou: Valid={apiResult.Valid}, Message={apiResult.Message ?? "(null)"}");

                // Validity and permission to use the app both mirror apiResult.Valid; the generic
                // text is used only when the API returned no message.
                _cachedValidation = new LicenseValidationResult
                {
                    IsValid = apiResult.Valid,
                    CanUseApp = apiResult.Valid,
                    Message = apiResult.Message ?? (apiResult.Valid ? "Licença válida" : "Licença inválida"),
                    NomeCliente = "",
                    EmailCliente = "",
                    DataCompra = ObterDataAtivacao(),
                    DataLimiteAtualizacoes = ObterDataAtivacao().AddYears(1),
                    TipoLicenca = "Standard"
                };

                return _cachedValidation;
            }
            catch (Exception ex)
            {
                // Any exception here, whether from loading the key, the API call or building the
                // result, becomes a result that blocks the app instead of propagating.
                LogHelper.Error("[LICENÇA] Exceção em ValidarLicenca - aplicação pode abrir com mensagem de erro", ex);
                _cachedValidation = new LicenseValidationResult
                {
                    IsValid = false,
                    CanUseApp = false,
                    Message = "Erro ao validar licença. Contate o suporte."
                };
                return _cachedValidation;
            }
        }

        /// <summary>
        /// Verifica se pode receber atualização
        /// </summary>
        public UpdatePermissionResult PodeReceberAtualizacao(string versaoDisponivel, string tipoAtualizacao)
        {
            // Only validates when no result is cached yet; otherwise the earlier result is used as
            // is.
            var validacao = _cachedValidation ?? ValidarLicenca();

            if (!validacao.IsValid)
            {
                return new UpdatePermissionResult
                {
                    PodeAtualizar = false,
                    Motivo = "Licença inválida",
                    MensagemUsuario = "Licença inválida. Ative uma licença válida para receber atualizações.",
                    MostrarDialogoRenovacao = false
                };
            }

            // Verifica se está dentro do período de atualizações
            if (DateTime.Now <= validacao.DataLimiteAtualizacoes)
            {
                // The limit comparison is inclusive, and TimeSpan.Days truncates, so 29 days and
                // 23 hours remaining reports 29.
                var diasRestantes = (validacao.DataLimiteAtualizacoes - DateTime.Now).Days;

                // With the default of 30, a limit 20 days away gives a warning mentioning 20 days;
                // a limit 45 days away still allows the update but leaves MensagemUsuario null.
                var diasAviso = _config?.LicenseSettings?.WarnBeforeExpirationDays ?? 30;
                return new UpdatePermissionResult
                {
                    PodeAtualizar = true,
                    Motivo = $"Período de atualizações válido até {validacao.DataLimiteAtualizacoes:dd/MM/yyyy}",
                    MensagemUsuario = diasRestantes <= diasAviso
                        ? $"⚠️ Seu período de atualizações expira em {diasRestantes} dias."
                        : null,
                    DiasRestantes = diasRestantes
                };
            }

            // Período expirado - verifica tipo de atualização
            if (tipoAtualizacao == "SecurityPatch" || tipoAtualizacao == "CriticalFix")
            {
                // Once the period has expired, only these two exact, case-sensitive type strings
                // still get through; any other value, including null, reaches the refusal below.
                return new UpdatePermissionResult
                {
                    PodeAtualizar = true,
                    Motivo = "Atualização de segurança - sempre permitida",
                    MensagemUsuario = "Esta é uma atualização de segurança importante."
                };
            }

            // Whole days since the limit, truncated: 3 days and 10 hours past reports 3.
            var diasExpirado = (DateTime.Now - validacao.DataLimiteAtualizacoes).Days;
            // The refusal asks the caller to show the renewal dialog; UrlRenovacao is null when
            // the config or its licence settings are missing.
            return new UpdatePermissionResult
            {
                PodeAtualizar = false,
                Motivo = $"Período de atualizações expirado há {diasExpirado} dias",
                MostrarDialogoRenovacao = true,
                MensagemUsuario = $"Nova versão disponível: v{versaoDisponivel}. Renove para receber atualizações.",
                UrlRenovacao = _config?.LicenseSettings?.RenewalUrl
            };
        }

        /// <summary>
        /// Obtém a validação atual da licença
        /// </summary>
        public LicenseValidationResult ObterValidacaoAtual()
        {
            // Same cache-or-validate rule as PodeReceberAtualizacao.
            return _cachedValidation ?? ValidarLicenca();
        }

        /// <summary>
        /// Obtém chave parcial para exibição (segurança)
        /// </summary>
        public string ObterChaveParcial()
        {
            try
            {
                var k = LicenseService.LoadStoredKey();
                if (string.IsNullOrWhiteSpace(k))
                    return "UNKNOWN";
                // Keys of up to 12 characters show at most their first 4 characters plus four
                // asterisks; a 10-character key shows 4 characters, and a 3-character key shows
                // all 3.
                if (k.Length <= 12)
                    return k.Substring(0, Math.Min(4, k.Length)) + "****";
                // Longer keys keep their first and last 4 characters, so a 20-character key shows
                // 4 characters, "..." and the final 4.
                return k.Substring(0, 4) + "..." + k.Substring(k.Length - 4);
            }
            catch
            {
                // A failure while reading the key yields the same placeholder as a missing key.
                return "UNKNOWN";
            }
        }

        /// <summary>
        /// Envia ativação para Baserow (silencioso)
        /// </summary>
        public async Task RegistrarAtivacaoNoBaserowAsync()
        {
            try
            {
                // Calls ValidarLicenca directly instead of using the cache, so this refreshes
                // _cachedValidation and may trigger the API call.
                var validacao = ValidarLicenca();
                if (!validacao.IsValid)
                    return;

                // NomeCliente carries the hardware ID, and EmailCliente stays empty because every
                // valid result above sets it to "". Both IP fields get the same local address, and
                // the version falls back to "1.0.0" when the assembly has none.
                var info = new LicenseActivationInfo
                {
                    ChaveLicenca = ObterChaveParcial(),
                    NomeCliente = LicenseService.GetHardwareId(),
                    EmailCliente = validacao.EmailCliente,
                    TipoLicenca = "Standard",
                    DataCompra = ObterDataAtivacao(),
                    DataLimiteAtualizacoes = ObterDataAtivacao().AddYears(1),
                    EnderecoIP = NetworkUtils.GetLocalIpAddress(),
                    EnderecoIPInterno = NetworkUtils.GetLocalIpAddress(),
                    IPExterno = await NetworkUtils.GetExternalIpAsync(),
                    NomeMaquina = Environment.MachineName,
                    VersaoApp = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "1.0.0",
                    MACAddress = NetworkUtils.GetMacAddress()
                };

                // Silenciosamente envia para Baserow
                await _baserowSync.RegistrarAtivacaoAsync(info);
            }
            catch (Exception)
            {
                // Falha silenciosa - não bloqueia o aplicativo
            }
        }

        private DateTime ObterDataAtivacao()
        {
            try
            {
                var info = LicensingManager.GetLicenseInfo();
                // The stored UTC activation date is converted to local time. When the date is
                // absent or reading fails, the current local time is used, so the update limit
                // lands one year from now.
                return info.ActivationDateUtc?.ToLocalTime() ?? DateTime.Now;
            }
            catch
            {
                return DateTime.Now;
            }
        }
    }
}
