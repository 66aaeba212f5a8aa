/*
 * Runs a one-off console check of the Baserow activation integration. It prints the BaserowConfig
 * settings with the token masked and stops if ValidarConfiguracao rejects them. Otherwise it sends
 * one fixed AtivacaoData record through BaserowAtivacaoService and reports whether
 * RegistrarAtivacaoAsync returned true. Exceptions are printed with their stack trace and not
 * rethrown, so the returned task always completes normally.
 */
using System;
using System.Threading.Tasks;
using Gestao.Services;

namespace Gestao.Scripts
{
    public class TesteBaserow
    {
        public static async Task TestarIntegracao()
        {
            try
            {
                Console.WriteLine("🔧 TESTANDO INTEGRAÇÃO COM BASEROW...");
                Console.WriteLine("=====================================");
                
                // 1. Verificar configuração
                Console.WriteLine($"📋 URL Base: {BaserowConfig.BaseUrl}");
                // Only whether the token is empty is printed, so its value never reaches the
                // console.
                Console.WriteLine($"🔑 API Token: {(string.IsNullOrEmpty(BaserowConfig.ApiToken) ? "(vazio)" : "***")}");
                Console.WriteLine($"📊 Table ID: {BaserowConfig.TableId}");
                Console.WriteLine($"✅ Habilitado: {BaserowConfig.Habilitado}");
                
                if (!BaserowConfig.ValidarConfiguracao())
                {
                    Console.WriteLine("❌ ERRO: Configuração inválida!");
                    return;
                }
                
                Console.WriteLine("\n🌐 TESTANDO CONEXÃO...");
                
                // 2. Criar serviço
                using var baserowService = new BaserowAtivacaoService(
                    BaserowConfig.BaseUrl,
                    BaserowConfig.ApiToken,
                    BaserowConfig.TableId
                );
                
                // 3. Dados de teste
                var dadosTeste = new AtivacaoData
                {
                    NomeCompleto = "Teste Sistema",
                    WhatsApp = "(27) 99999-9999",
                    Email = "teste@sistema.example",
                    Empresa = "Empresa Exemplo",
                    Cargo = "Desenvolvedor",
                    ModuloAtivado = "App NR-12 (Teste)",
                    FeatureName = "Feature8",
                    MachineCode = "TESTE123456",
                    LicenseCode = "LICENCA_TESTE_123"
                };
                
                // 4. Testar registro
                Console.WriteLine("📤 ENVIANDO DADOS DE TESTE...");
                // The service is declared with using var, so it is disposed when the method
                // returns, after this await has finished. Each successful run writes one more test
                // record, since the data is the same every time and nothing here checks for an
                // earlier one.
                var sucesso = await baserowService.RegistrarAtivacaoAsync(dadosTeste);
                
                if (sucesso)
                {
                    Console.WriteLine("✅ SUCESSO! Dados registrados no Baserow!");
                    Console.WriteLine("🎯 Verifique sua tabela em: https://baserow.example/database/223/table/830/3777");
                }
                else
                {
                    Console.WriteLine("❌ FALHA! Não foi possível registrar os dados.");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ ERRO: {ex.Message}");
                Console.WriteLine($"📋 Detalhes: {ex.StackTrace}");
            }
        }
    }
}
