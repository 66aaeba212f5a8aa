using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Gestao.Services
{
    public partial class BaserowAtivacaoService : IDisposable
    {
        private readonly string _baseUrl;
        private readonly string _apiToken;
        private readonly string _tableId;
        private readonly HttpClient _httpClient;
        private bool _disposed;

        public BaserowAtivacaoService(string baseUrl, string apiToken, string tableId)
        {
            _baseUrl = baseUrl?.TrimEnd('/');
            _apiToken = apiToken;
            _tableId = tableId;
            _httpClient = new HttpClient();
            // The token header is set once on the shared client, so every request from this
            // instance carries it, including the public IP lookup.
            _httpClient.DefaultRequestHeaders.Add("Authorization", $"Token {_apiToken}");
        }

        /// <summary>
        /// Registra uma nova ativação no Baserow ou atualiza a existente e seta Status = "SIM" automaticamente
        /// </summary>
        public async Task<bool> RegistrarAtivacaoAsync(AtivacaoData dados)
        {
            BaserowLogger.Info("🚀 INICIANDO REGISTRO DE ATIVAÇÃO NO BASEROW", "REGISTRO");
            BaserowLogger.Config($"URL Base: {_baseUrl}", "CONFIG");
            BaserowLogger.Config($"Table ID: {_tableId}", "CONFIG");
            BaserowLogger.Config($"Machine Code: {dados.MachineCode}", "CONFIG");

            try
            {
                // Buscar ativação existente pelo MachineCode - se não encontrar, cria nova
                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(dados.MachineCode);
                // Calcular data limite da atualização com base na data de ativação + 12 meses
                var dataAtivacao = DateTime.Now;
                // DateTime.Now is already local, so ToLocalTime leaves the value unchanged. All
                // the dates below come from this single instant.
                var dataAtivacaoLocal = dataAtivacao.ToLocalTime();
                // The update limit is one calendar year after activation. AddYears clamps invalid
                // days, so a 29 February activation gets a limit of 28 February.
                var dataLimiteAtualizacao = dataAtivacaoLocal.AddYears(1);
                // The table receives local time shifted forward three hours. A 10:00 local
                // activation is sent as 13:00. The same +3h rule is applied in
                // AtualizarUltimaEntradaAsync, so both columns stay consistent.
                var dataAtivacaoBaserow = dataAtivacaoLocal.AddHours(3);
                var dataLimiteAtualizacaoBaserow = dataLimiteAtualizacao.AddHours(3);
                BaserowLogger.Info($"📅 Data de Ativação (Local): {dataAtivacaoLocal:yyyy-MM-dd HH:mm:ss}", "CALCULO_LIMITE");
                BaserowLogger.Info($"📅 Data de Ativação (Baserow +3h): {dataAtivacaoBaserow:yyyy-MM-dd HH:mm:ss}", "CALCULO_LIMITE");
                BaserowLogger.Info($"📅 Data Limite Atualização (Local): {dataLimiteAtualizacao:yyyy-MM-dd HH:mm:ss}", "CALCULO_LIMITE");
                BaserowLogger.Info($"📅 Data Limite Atualização (Baserow +3h): {dataLimiteAtualizacaoBaserow:yyyy-MM-dd HH:mm:ss}", "CALCULO_LIMITE");
                BaserowLogger.Success($"✅ LIMITE DE ATUALIZAÇÃO CALCULADO: {dataLimiteAtualizacao:dd/MM/yyyy HH:mm:ss}", "CALCULO_LIMITE");

                // Última Entrada registrada junto com a ativação
                BaserowLogger.Info($"🕐 ÚLTIMA ENTRADA (ATIVAÇÃO): {dataAtivacaoLocal:yyyy-MM-dd HH:mm:ss}", "ULTIMA_ENTRADA_ATIVACAO");
                BaserowLogger.Success($"✅ ÚLTIMA ENTRADA REGISTRADA NA ATIVAÇÃO: {dataAtivacaoLocal:dd/MM/yyyy HH:mm:ss}", "ULTIMA_ENTRADA_ATIVACAO");

                // Modules are resolved before features. Resolving features can start a background
                // status update for this machine code.
                var modulosAtivados = await ObterModulosAtivados(dados);
                var features = await ObterFeaturesAtivadas(dados);
                
                // LOG: Verificar conteúdo antes de enviar
                BaserowLogger.Info($"📋 Módulos obtidos: '{modulosAtivados}'", "PAYLOAD_PREP");
                BaserowLogger.Info($"📋 Features obtidas: '{features}'", "PAYLOAD_PREP");
                
                // Null contact fields become empty strings, so every text column is sent with a
                // value instead of JSON null.
                var nomeLimpo = dados.NomeCompleto ?? "";
                var whatsappLimpo = dados.WhatsApp ?? "";
                var emailLimpo = dados.Email ?? "";
                var modulosLimpos = modulosAtivados ?? "";
                var featuresLimpas = features ?? "";
                // Sent without a time zone or offset, so the table stores the shifted wall-clock
                // time exactly as formatted.
                var dataAtivacaoFormatada = dataAtivacaoBaserow.ToString("yyyy-MM-ddTHH:mm:ss");
                // This never throws. If the lookup fails, the IP column gets the fixed text
                // returned by GetPublicIPAsync.
                var ipAddress = await GetPublicIPAsync();
                // One payload serves both create and update, so a re-activation overwrites every
                // listed column, including activation date and status.
                var payload = new
                {
                    field_8065 = nomeLimpo, // Nome
                    field_8066 = whatsappLimpo, // Telefone
                    field_8067 = emailLimpo, // Email
                    field_8068 = modulosLimpos, // Módulos Selecionados
                    field_8073 = featuresLimpas, // Features Selecionadas
                    field_8069 = dataAtivacaoFormatada, // Data Ativação
                    field_8074 = ipAddress, // IP
                    field_8070 = dados.LicenseCode ?? "", // Código Licença
                    field_8071 = Environment.OSVersion.ToString(), // Sistema
                    field_8079 = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "1.0.0", // Versão do Software
                    field_9823 = "SIM", // status de automaticamente
                    field_9848 = dados.MachineCode ?? "", // Card ID
                    field_9850 = dataLimiteAtualizacaoBaserow.ToString("yyyy-MM-dd"), // Data Limite Atualização
                    field_9891 = dataAtivacaoBaserow.ToString("yyyy-MM-ddTHH:mm:ss") // Data da Última Entrada
                };

                // The same JSON string is logged and sent, so the log shows exactly what reached
                // the table.
                var json = JsonConvert.SerializeObject(payload, Formatting.Indented);
                BaserowLogger.DataSent(json, "PAYLOAD");
                // The count is the number of comma-separated parts. "RETENCAO,CONSULTACALCHIST"
                // logs 2, and "ATIVAÇÃO" logs 1.
                BaserowLogger.Info($"📋 Payload completo preparado com {payload.field_8073?.ToString()?.Split(',').Length ?? 0} feature(s)", "PAYLOAD_PREP");
                
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response;

                // At most one row per machine code is kept by this method. An existing row is
                // patched in place, and only an unknown machine code creates a row.
                if (linhaExistente != null)
                {
                    // Atualizar linha existente - o PATCH já atualiza o status para "SIM"
                    BaserowLogger.Info($"📝 ATUALIZANDO LINHA EXISTENTE (ID: {linhaExistente.Id})", "UPDATE");
                    BaserowLogger.Info($"🔄 STATUS ANTERIOR: {linhaExistente.Status}", "UPDATE");
                    
                    var updateUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/{linhaExistente.Id}/";
                    BaserowLogger.Info($"URL de atualização: {updateUrl}", "URL");
                    
                    response = await _httpClient.PatchAsync(updateUrl, content);
                    BaserowLogger.Info($"Status da resposta: {response.StatusCode}", "HTTP");

                    if (response.IsSuccessStatusCode)
                    {
                        BaserowLogger.Response(await response.Content.ReadAsStringAsync(), "UPDATE_SUCCESS");
                        BaserowLogger.Success("✅ ATIVAÇÃO ATUALIZADA COM SUCESSO NO BASEROW!", "UPDATE_SUCCESS");
                        BaserowLogger.Success("✅ STATUS ATUALIZADO PARA 'SIM' AUTOMATICAMENTE!", "UPDATE_SUCCESS");
                        BaserowLogger.Info($"✅ Features registradas: {payload.field_8073}", "UPDATE_SUCCESS");
                        return true;
                    }
                    else
                    {
                        var errorContent = await response.Content.ReadAsStringAsync();
                        BaserowLogger.Response(errorContent, "UPDATE_ERROR");
                        BaserowLogger.Error($"❌ ERRO HTTP {response.StatusCode} ao atualizar: {errorContent}", null, "UPDATE_ERROR");
                        BaserowLogger.Error($"❌ Payload que causou erro: {json}", null, "UPDATE_ERROR");
                        // This throw is caught by the catch below, so callers only ever see false,
                        // never this exception.
                        throw new Exception($"Erro HTTP {response.StatusCode}: {errorContent}");
                    }
                }
                else
                {
                    // Criar nova linha - o payload já tem o status correto
                    BaserowLogger.Info("📝 CRIANDO NOVA LINHA", "CREATE");

                    var createUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/";
                    BaserowLogger.Info($"URL de criação: {createUrl}", "URL");
                    
                    response = await _httpClient.PostAsync(createUrl, content);
                    BaserowLogger.Info($"Status da resposta: {response.StatusCode}", "HTTP");

                    if (response.IsSuccessStatusCode)
                    {
                        BaserowLogger.Response(await response.Content.ReadAsStringAsync(), "CREATE_SUCCESS");
                        BaserowLogger.Success("✅ ATIVAÇÃO REGISTRADA COM SUCESSO NO BASEROW!", "CREATE_SUCCESS");
                        BaserowLogger.Info($"✅ Features registradas: {payload.field_8073}", "CREATE_SUCCESS");
                        return true;
                    }
                    else
                    {
                        var errorContent = await response.Content.ReadAsStringAsync();
                        BaserowLogger.Response(errorContent, "CREATE_ERROR");
                        BaserowLogger.Error($"❌ ERRO HTTP {response.StatusCode} ao criar: {errorContent}", null, "CREATE_ERROR");
                        BaserowLogger.Error($"❌ Payload que causou erro: {json}", null, "CREATE_ERROR");
                        throw new Exception($"Erro HTTP {response.StatusCode}: {errorContent}");
                    }
                }
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ EXCEÇÃO ao registrar ativação no Baserow: {ex.Message}", ex, "EXCEPTION");
                BaserowLogger.Error($"❌ StackTrace completo: {ex.StackTrace}", null, "EXCEPTION");
                if (ex.InnerException != null)
                {
                    BaserowLogger.Error($"❌ InnerException: {ex.InnerException.Message}", null, "EXCEPTION");
                }
                // Every failure, whether HTTP, network or lookup, ends here as false. The caller
                // cannot tell which step failed.
                return false;
            }
        }

        /// <summary>
        /// Verifica se a conexão com o Baserow está disponível
        /// </summary>
        public async Task<bool> VerificarDisponibilidadeAsync()
        {
            try
            {
                // Any successful listing of the table counts as available. No row content is
                // checked.
                var url = $"{_baseUrl}/api/database/rows/table/{_tableId}/";
                var response = await _httpClient.GetAsync(url);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica o status atual da licença no Baserow
        /// </summary>
        /// <returns>
        /// "ATIVO" - se a licença pode ser usada normalmente
        /// "DEVOLUCAO" - se a licença foi devolvida e o acesso deve ser bloqueado
        /// "NAO_ENCONTRADA" - se a licença não foi encontrada no Baserow
        /// "ERRO" - se houve erro na verificação
        /// </returns>
        public async Task<string> VerificarStatusLicencaAsync(string machineCode)
        {
            try
            {
                BaserowLogger.Info("🔍 VERIFICANDO STATUS DA LICENÇA", "STATUS_CHECK");
                BaserowLogger.Config($"Machine Code: {machineCode}", "STATUS_CHECK");

                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(machineCode);

                // A missing row is reported separately from errors, so the caller can treat a
                // first run differently from a failed check.
                if (linhaExistente == null)
                {
                    BaserowLogger.Info("❌ LICENÇA NÃO ENCONTRADA NO BASEROW", "STATUS_CHECK");
                    return "NAO_ENCONTRADA";
                }

                var statusAtual = linhaExistente.Status?.ToString() ?? "";
                BaserowLogger.Info($"📊 STATUS ENCONTRADO: '{statusAtual}'", "STATUS_CHECK");

                // Only the exact, case-sensitive text "DEVOLUCAO" blocks access. Every other
                // value, including unknown ones, is returned as "ATIVO".
                if (statusAtual == "DEVOLUCAO")
                {
                    BaserowLogger.Error("🚨 STATUS DEVOLUCAO - BLOQUEAR ACESSO", null, "STATUS_CHECK");
                    return "DEVOLUCAO";
                }

                if (statusAtual == "SIM")
                {
                    BaserowLogger.Info("✅ STATUS ATIVO - PERMITIR ACESSO", "STATUS_CHECK");
                    return "ATIVO";
                }

                // "NAO" is the value written by DesativarLicencaRemotamenteAsync. It still yields
                // "ATIVO", so a remote deactivation alone does not block access through this
                // check.
                if (statusAtual == "NAO" || string.IsNullOrEmpty(statusAtual))
                {
                    BaserowLogger.Info("✅ STATUS INATIVO/VAZIO - PERMITIR ACESSO", "STATUS_CHECK");
                    return "ATIVO";
                }

                BaserowLogger.Info($"✅ STATUS DESCONHECIDO '{statusAtual}' - PERMITIR ACESSO", "STATUS_CHECK");
                return "ATIVO";
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao verificar status da licença: {ex.Message}", ex, "STATUS_CHECK");
                // "ERRO" is kept apart from "NAO_ENCONTRADA", so an unreachable table is not
                // mistaken for an unregistered machine.
                return "ERRO";
            }
        }

        /// <summary>
        /// Verifica se uma nova licença é permitida para a máquina
        /// </summary>
        /// <returns>
        /// true - se nenhuma licença está registrada para esta máquina
        /// false - se já existe licença registrada para esta máquina ou houve erro
        /// </returns>
        public async Task<bool> VerificarSeNovaLicencaPermitidaAsync(string machineCode, string codigoLicencaAtual)
        {
            try
            {
                BaserowLogger.Info("🔍 VERIFICANDO SE LICENÇA JÁ EXISTE NO BASEROW", "VERIFICACAO_LICENCA");
                BaserowLogger.Config($"Machine Code: {machineCode}", "VERIFICACAO_LICENCA");
                BaserowLogger.Config($"Código Licença Atual: {codigoLicencaAtual}", "VERIFICACAO_LICENCA");

                // Only the machine code is used to find the row. codigoLicencaAtual is logged but
                // never compared.
                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(machineCode);
            
                // A machine is allowed a new licence only when it has no row at all.
                if (linhaExistente == null)
                {
                    BaserowLogger.Info("✅ NENHUMA LICENÇA ANTERIOR ENCONTRADA - PERMITIDO", "VERIFICACAO_LICENCA");
                    BaserowLogger.Info("✅ Esta máquina NÃO tem licença registrada no Baserow", "VERIFICACAO_LICENCA");
                    BaserowLogger.Info("✅ REGISTRO PRIMEIRO USO - PERMITIDO", "VERIFICACAO_LICENCA");
                    return true;
                }

                // Buscar a licença anterior no Baserow
                var licencaAnteriorNoBaserow = linhaExistente.LicenseCode?.ToString() ?? "";
                var statusAtual = linhaExistente.Status?.ToString() ?? "";

                BaserowLogger.Error($"🚨 LICENÇA JÁ REGISTRADA NO BASEROW PARA ESTA MÁQUINA!", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error($"   Código da Licença Anterior: {licencaAnteriorNoBaserow}", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error($"   Status Anterior: {statusAtual}", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error($"   Código da Licença Atual: {codigoLicencaAtual}", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error("❌ BLOQUEADO: Esta máquina JÁ USOU UMA LICENÇA ANTERIORMENTE!", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error("❌ LICENÇA INVÁLIDA: Precisa usar a mesma licença que foi gerada para esta máquina!", null, "VERIFICACAO_LICENCA");
                BaserowLogger.Error($"❌ SOLUÇÃO: Use a licença com código {licencaAnteriorNoBaserow}", null, "VERIFICACAO_LICENCA");
                // Any existing row blocks, whatever its licence code or status, even "NAO" or
                // "DEVOLUCAO".
                return false;
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao verificar nova licença: {ex.Message}", ex, "VERIFICACAO_LICENCA");
                // A lookup failure also returns false, so a new licence cannot be confirmed while
                // the table is unreachable.
                return false;
            }
        }

        /// <summary>
        /// Atualiza o status para "SIM" para uma licença existente
        /// </summary>
        private async Task<bool> AtualizarStatusParaAtivoAsync(string machineCode)
        {
            try
            {
                BaserowLogger.Info($"🔄 ATUALIZANDO STATUS PARA ATIVO", "ATUALIZAR_STATUS");
                BaserowLogger.Config($"Machine Code: {machineCode}", "ATUALIZAR_STATUS");

                // Called without awaiting from ObterFeaturesAtivadas. It does its own lookup and
                // may run at the same time as the create or patch in RegistrarAtivacaoAsync.
                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(machineCode);
            
            if (linhaExistente == null)
            {
                BaserowLogger.Info("❌ LICENÇA NÃO ENCONTRADA PARA ATUALIZAR", "ATUALIZAR_STATUS");
                return false;
            }

            // Preparar payload para atualizar apenas o status
            var payload = new { field_9823 = "SIM" }; // status de automaticamente
            var json = JsonConvert.SerializeObject(payload, Formatting.Indented);
            
            BaserowLogger.DataSent(json, "ATUALIZAR_STATUS");

            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var updateUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/{linhaExistente.Id}/";
            
                BaserowLogger.Info($"URL de atualização: {updateUrl}", "ATUALIZAR_STATUS");
                var response = await _httpClient.PatchAsync(updateUrl, content);
                BaserowLogger.Info($"Status da resposta: {response.StatusCode}", "ATUALIZAR_STATUS");

                if (response.IsSuccessStatusCode)
                {
                    BaserowLogger.Response(await response.Content.ReadAsStringAsync(), "ATUALIZAR_STATUS_SUCCESS");
                    BaserowLogger.Success("✅ STATUS ATUALIZADO PARA 'SIM' COM SUCESSO!", "ATUALIZAR_STATUS_SUCCESS");
                    return true;
                }
                else
                {
                    var errorContent = await response.Content.ReadAsStringAsync();
                    BaserowLogger.Response(errorContent, "ATUALIZAR_STATUS_ERROR");
                    BaserowLogger.Error($"❌ ERRO HTTP {response.StatusCode} ao atualizar status: {errorContent}", null, "ATUALIZAR_STATUS_ERROR");
                    return false;
                }
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ EXCEÇÃO ao atualizar status: {ex.Message}", ex, "ATUALIZAR_STATUS");
                // Exceptions are absorbed here because the background task that calls this never
                // observes its result.
                return false;
            }
        }

        /// <summary>
        /// Atualiza a data da última entrada para uma licença existente
        /// </summary>
        public async Task<bool> AtualizarUltimaEntradaAsync(string machineCode)
        {
            try
            {
                BaserowLogger.Info("🕐 ATUALIZANDO ÚLTIMA ENTRADA", "ULTIMA_ENTRADA");
                BaserowLogger.Config($"Machine Code: {machineCode}", "ULTIMA_ENTRADA");

                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(machineCode);

                if (linhaExistente == null)
                {
                    BaserowLogger.Info("❌ LICENÇA NÃO ENCONTRADA PARA ATUALIZAR ÚLTIMA ENTRADA", "ULTIMA_ENTRADA");
                    return false;
                }

                // Data atual ajustada para o Baserow (+3h)
                var dataAtual = DateTime.Now.ToLocalTime().AddHours(3).ToString("yyyy-MM-ddTHH:mm:ss");

                // Only the last-entry column is patched. Status and dates stay untouched.
                var payload = new { field_9891 = dataAtual }; // Data da Última Entrada
                var json = JsonConvert.SerializeObject(payload, Formatting.Indented);

                BaserowLogger.DataSent(json, "ULTIMA_ENTRADA");

                var content = new StringContent(json, Encoding.UTF8, "application/json");
                var updateUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/{linhaExistente.Id}/";

                BaserowLogger.Info($"URL de atualização: {updateUrl}", "ULTIMA_ENTRADA");
                var response = await _httpClient.PatchAsync(updateUrl, content);
                BaserowLogger.Info($"Status da resposta: {response.StatusCode}", "ULTIMA_ENTRADA");

                if (response.IsSuccessStatusCode)
                {
                    BaserowLogger.Response(await response.Content.ReadAsStringAsync(), "ULTIMA_ENTRADA_SUCCESS");
                    BaserowLogger.Success($"✅ ÚLTIMA ENTRADA ATUALIZADA COM SUCESSO: {dataAtual}", "ULTIMA_ENTRADA_SUCCESS");
                    return true;
                }
                else
                {
                    var errorContent = await response.Content.ReadAsStringAsync();
                    BaserowLogger.Response(errorContent, "ULTIMA_ENTRADA_ERROR");
                    BaserowLogger.Error($"❌ ERRO HTTP {response.StatusCode} ao atualizar última entrada: {errorContent}", null, "ULTIMA_ENTRADA_ERROR");
                    return false;
                }
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ EXCEÇÃO ao atualizar última entrada: {ex.Message}", ex, "ULTIMA_ENTRADA");
                return false;
            }
        }

        /// <summary>
        /// Obtém o endereço IP público do computador
        /// </summary>
        private async Task<string> GetPublicIPAsync()
        {
            try
            {
                var ipResponse = await _httpClient.GetStringAsync("https://api.ipify.org");
                return ipResponse.Trim();
            }
            catch
            {
                // This text is stored in the IP column as is, so that column may hold a
                // non-address value.
                return "Não disponível";
            }
        }

        // These fuller copies need LicenseManager.Instance.RemoteApiService and AtivacaoData.IsTrial,
        // which the program holds nowhere; the copies in BaserowAtivacaoService.Verificacoes.cs are built instead.
#if BASEROW_REMOTE_API
        /// <summary>
        /// Obtém os módulos ativados baseado na licença
        /// </summary>
        private async Task<string> ObterModulosAtivados(AtivacaoData dados)
        {
            try
            {
                // Primeiro tentar obter da Base Remota Central (para licenças renovadas/restauradas)
                System.Diagnostics.Debug.WriteLine("Buscando módulos da licença Remote API");
                // The remote modules list takes priority over anything derived from the licence
                // code.
                var modulosDoBanco = await LicenseManager.Instance.RemoteApiService.GetModulosByMachineCodeAsync(dados.MachineCode);
                
                // "[]" is skipped explicitly so that an empty JSON list falls through to the
                // licence-code rules instead of becoming "TREINAMENTO".
                if (!string.IsNullOrEmpty(modulosDoBanco) && modulosDoBanco != "[]")
                {
                    try
                    {
                        // Converter JSON para string legível
                        var modulosList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<string>>(modulosDoBanco);
                        // If the list is non-empty text that parses to null or to no items, the
                        // result is "TREINAMENTO". It is only reached when the text is not exactly
                        // "[]".
                        if (modulosList != null && modulosList.Count > 0)
                        {
                            // Modules are stored as one comma-separated string. The list ["A","B"]
                            // is stored as "A,B".
                            var retorno = string.Join(",", modulosList);
                            System.Diagnostics.Debug.WriteLine($"Módulos do banco: {retorno}");
                            return retorno;
                        }
                        else
                        {
                            var retorno2 = "TREINAMENTO";
                            System.Diagnostics.Debug.WriteLine($"Retorno 2: {retorno2}");
                            return retorno2;

                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine($"Erro ao converter módulos do banco: {ex.Message}");
                        // A remote value that is not a JSON string array is stored as the literal
                        // module "ERRO". It does not fall back to the licence-code rules.
                        return "ERRO";
                    }
                }
                
                // Se não tem no banco, usar lógica existente
                if (dados.IsTrial)
                {
                    var resultado = "TREINAMENTO";
                    System.Diagnostics.Debug.WriteLine($"Resultado: {resultado}");
                    return resultado;
                    
                }
                
                // Verificar tipo de licença baseado no código
                if (dados.LicenseCode.Contains("COMERCIAL"))
                {
                    var resultado = "COMERCIAL";
                    System.Diagnostics.Debug.WriteLine($"Resultado: {resultado}");
                    return resultado;

                } else   if (dados.LicenseCode.Contains("BASEADO_EM_FEATURES"))
                {
                    var resultado = "BASEADO_EM_FEATURES";
                    System.Diagnostics.Debug.WriteLine($"Resultado: {resultado}");
                    return resultado;

                }
                if (dados.LicenseCode.Contains("PADRAO"))
                {
                    // The stored value carries an accent ("PADRÃO") that the code being matched
                    // does not have.
                    var resultado = "PADRÃO";
                    System.Diagnostics.Debug.WriteLine($"Resultado: {resultado}");
                    return resultado;


                }
                if (dados.LicenseCode.Contains("PREMIUM"))
                {
                    var resultado = "PREMIUM";
                    System.Diagnostics.Debug.WriteLine($"Resultado: {resultado}");
                    return resultado; 


                }
                var resultado2 = "BÁSICO";
                System.Diagnostics.Debug.WriteLine($"Resultado: {resultado2}");
                return resultado2;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao obter módulos: {ex.Message}");
                // Any failure, including a failed remote lookup, becomes "BÁSICO" rather than an
                // error value.
                return "BÁSICO";
            }
        }

        /// <summary>
        /// Obtém as features ativadas baseado na licença do banco de dados
        /// </summary>
        private async Task<string> ObterFeaturesAtivadas(AtivacaoData dados)
        {
            try
            {
                BaserowLogger.Info("🔍 BUSCANDO FEATURES PARA REGISTRO NO BASEROW", "FEATURES_BUSCA");
                BaserowLogger.Config($"Machine Code: {dados.MachineCode}", "FEATURES_BUSCA");

                // Primeiro tentar obter da Base Remota Central (para licenças renovadas/restauradas)
                try
                {
                    System.Diagnostics.Debug.WriteLine($"Buscando features da licença Remote API para machine code: {dados.MachineCode}");
                    BaserowLogger.Info("🔍 Buscando features da licença Remote API...", "FEATURES_BUSCA");

                    // A failure here is caught by the inner handler, so the code-based rules below
                    // still run.
                    var featuresDoBanco = await LicenseManager.Instance.RemoteApiService.GetFeaturesByMachineCodeAsync(dados.MachineCode);
                    
                    // Unlike the modules lookup, "[]" is not filtered out here. It parses to an
                    // empty list and falls through to the code-based rules.
                    if (!string.IsNullOrEmpty(featuresDoBanco))
                    {
                        try
                        {
                            // Converter JSON para string legível
                            var featuresList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<string>>(featuresDoBanco);

                            if (featuresList != null && featuresList.Count > 0)
                            {
                                var retorno = string.Join(",", featuresList);
                                BaserowLogger.Success($"✅ Features encontradas no banco: {retorno}", "FEATURES_BUSCA");
                                // Fire-and-forget. This method returns without waiting, so the
                                // status update can finish before or after the main create or
                                // patch, and its outcome is not checked. It only runs when the
                                // remote features were found.
                                _ = Task.Run(async () =>
                                {
                                    System.Diagnostics.Debug.WriteLine($"🚀 Iniciando atualização do status na mesma chave para: {dados.MachineCode}");
                                    await AtualizarStatusParaAtivoAsync(dados.MachineCode);
                                });
                                return retorno;
                                
                            }
                            else
                            {
                                BaserowLogger.Info("📋 Banco retornou lista vazia de features", "FEATURES_BUSCA");
                            }
                        }
                        catch (Exception ex)
                        {
                            BaserowLogger.Error($"❌ Erro ao converter features do banco: {ex.Message}", ex, "FEATURES_BUSCA");
                            System.Diagnostics.Debug.WriteLine($"Erro ao converter features do banco: {ex.Message}");
                        }
                    }
                    else
                    {
                        BaserowLogger.Info("📋 Banco retornou features vazias/nulas", "FEATURES_BUSCA");
                    }
                }
                catch (Exception ex)
                {
                    BaserowLogger.Error($"❌ Erro ao buscar features do banco: {ex.Message}", ex, "FEATURES_BUSCA");
                    System.Diagnostics.Debug.WriteLine($"Erro ao buscar features do banco: {ex.Message}");
                }
            
                // Se não tem no banco ou falhou, usar lógica existente
                // Verificar se tem features no código
                if (dados.LicenseCode.Contains("RETENCAO"))
                {
                    BaserowLogger.Info("🔍 Features determinadas pelo código da licença", "FEATURES_BUSCA");
                    // Licence codes containing "RETENCAO" get two features, joined in the same
                    // comma format as the remote list.
                    return "RETENCAO,CONSULTACALCHIST";
                }
                BaserowLogger.Info("🔍 Features determinadas pelo código da licença", "FEATURES_BUSCA");
                // "ATIVAÇÃO" is stored in the features column when no feature source applies.
                return "ATIVAÇÃO"; // Sem features especiais
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro interno em ObterFeaturesAtivadas: {ex.Message}", ex, "FEATURES_BUSCA");
                System.Diagnostics.Debug.WriteLine($"Erro ao obter features: {ex.Message}");
                // This value is only reached through an exception outside the remote lookup.
                // Remote failures fall back to the code-based rules above.
                return "SEM_FEATURES";
            }
        }
#endif

        /// <summary>
        /// Desativa uma licença remotamente no Baserow
        /// </summary>
        /// <param name="machineCode">Código da máquina</param>
        /// <param name="motivo">Motivo da desativação</param>
        /// <returns>True se desativou com sucesso, False caso contrário</returns>
        public async Task<bool> DesativarLicencaRemotamenteAsync(string machineCode, string motivo = "Desativação pelo usuário")
        {
            BaserowLogger.Info("🔄 INICIANDO DESATIVAÇÃO REMOTA", "DESATIVACAO");
            BaserowLogger.Config($"Machine Code: {machineCode}", "DESATIVACAO");
            BaserowLogger.Config($"Motivo: {motivo}", "DESATIVACAO");

            try
            {
                // 1. Primeiro, buscar a ativação existente
                var linhaExistente = await BuscarAtivacaoPorMachineCodeAsync(machineCode);

                // Deactivation never creates a row. An unknown machine code simply returns false.
                if (linhaExistente == null)
                {
                    BaserowLogger.Error("❌ Ativação não encontrada para desativar", null, "DESATIVACAO");
                    return false;
                }

                // 2. Atualizar o registro ORIGINAL para "NÃO" (apenas status, sem tocar na data)
                var newRecord = new
                {
                    field_9823 = "NAO",
                };

                var updateJson = JsonConvert.SerializeObject(newRecord, Formatting.Indented);
                BaserowLogger.DataSent(updateJson, "DESATIVACAO_UPDATE_PAYLOAD");

                var updateContent = new StringContent(updateJson, Encoding.UTF8, "application/json");
                BaserowLogger.Info("📤 Atualizando registro original para 'NÃO'...", "DESATIVACAO");
                var updateUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/{linhaExistente.Id}/";

                var updateResponse = await _httpClient.PatchAsync(updateUrl, updateContent);

                BaserowLogger.Info($"Status da atualização: {updateResponse.StatusCode}", "DESATIVACAO");

                if (updateResponse.IsSuccessStatusCode)
                {
                    BaserowLogger.Response(await updateResponse.Content.ReadAsStringAsync(), "DESATIVACAO_UPDATE_SUCCESS");
                    BaserowLogger.Success($"✅ REGISTRO ATUALIZADO COM SUCESSO!", "DESATIVACAO");
                    // The motivo text is only logged. It is never written to the table.
                    return true;
                }
                else
                {
                    var updateError = await updateResponse.Content.ReadAsStringAsync();
                    BaserowLogger.Response(updateError, "DESATIVACAO_UPDATE_ERROR");
                    BaserowLogger.Error($"❌ ERRO HTTP {updateResponse.StatusCode}: {updateError}", null, "DESATIVACAO_UPDATE_ERROR");

                    return false;
                }

            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ EXCEÇÃO ao desativar licença remotamente: {ex.Message}", ex, "DESATIVACAO_EXCEPTION");
                return false;
            }
        }
    }
}
