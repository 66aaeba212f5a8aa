/*
 * Runs MeuDbContext on SQLite. Each test gets its own temporary folder, which is deleted on
 * Dispose. NovoContexto opens gestao.db in that folder and creates the schema, and Consultar runs
 * raw SQL on the context's connection and returns the first column of each row as text. The tests
 * cover an unreadable database configuration, the default context creating bd/gestao.db beside the
 * assembly, how contracts link to their client, and the raw SQL and schema changes that the NR12
 * forms run against the created schema.
 */
using System.IO;
using Gestao.Models;
using Gestao.Services;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Tests;

public class DadosTests : IDisposable
{
    /// <summary>
    /// xunit builds a new instance for each test, so the Guid gives each test its own folder and
    /// database.
    /// </summary>
    private readonly string _pasta = Path.Combine(Path.GetTempPath(), "gestao-dados-" + Guid.NewGuid().ToString("N"));

    public DadosTests() => Directory.CreateDirectory(_pasta);

    public void Dispose() => Directory.Delete(_pasta, true);

    private MeuDbContext NovoContexto()
    {
        // Every call opens the same file, so a second context in the same test sees what the first
        // one saved.
        var opcoes = new DbContextOptionsBuilder<MeuDbContext>().UseSqlite($"Data Source={Path.Combine(_pasta, "gestao.db")}").Options;
        var ctx = new MeuDbContext(opcoes);
        // EnsureCreated builds the tables from the model when the database has none.
        ctx.Database.EnsureCreated();
        return ctx;
    }

    private static List<string> Consultar(MeuDbContext ctx, string sql)
    {
        var conexao = ctx.Database.GetDbConnection();
        // The connection is opened only if it is not already open; otherwise the query would fail
        // on a closed connection.
        if (conexao.State != System.Data.ConnectionState.Open) conexao.Open();
        using var comando = conexao.CreateCommand();
        comando.CommandText = sql;
        using var leitor = comando.ExecuteReader();
        var linhas = new List<string>();
        while (leitor.Read()) linhas.Add(leitor.GetString(0));
        return linhas;
    }

    [Fact]
    public void Configuracao_do_banco_ilegivel_e_informada_sem_trocar_para_o_banco_local()
    {
        var caminho = Gestao.Utils.ConfiguracaoBancoDados.CaminhoConfiguracao;
        Directory.CreateDirectory(Path.GetDirectoryName(caminho));
        // Truncated JSON is written to the real configuration path and removed in finally,
        // whatever the outcome.
        File.WriteAllText(caminho, "{ \"TipoBanco\": ");
        try
        {
            // Any exception type passes, as long as loading does not quietly succeed.
            Assert.ThrowsAny<Exception>(() => Gestao.Utils.ConfiguracaoBancoDados.CarregarConfiguracao());
        }
        finally { File.Delete(caminho); }
    }

    [Fact]
    public void Contexto_sem_opcoes_cria_bd_gestao_db_ao_lado_do_programa()
    {
        var pastaBd = Path.Combine(Path.GetDirectoryName(typeof(MeuDbContext).Assembly.Location), "bd");
        // Removing the bd folder first means the file check below can only pass if this context
        // created it.
        if (Directory.Exists(pastaBd)) Directory.Delete(pastaBd, true);

        using (var ctx = new MeuDbContext())
        {
            var tabelas = Consultar(ctx, "SELECT name FROM sqlite_master WHERE type='table'");
            Assert.Contains("Contratos", tabelas);
            Assert.Contains("nr12_equipamentos", tabelas);
            Assert.Contains("minhaempresa", tabelas);
        }
        Assert.True(File.Exists(Path.Combine(pastaBd, "gestao.db")));
    }

    [Fact]
    public async Task Contrato_salvo_para_um_cliente_e_achado_pelo_id_do_cliente_e_pela_navegacao()
    {
        int idCliente;
        using (var ctx = NovoContexto())
        {
            var cliente = new Cliente { Razao = "ACME Ltda" };
            // The first contract reaches its client only through the navigation, so EF inserts the
            // client too, and its generated Id can be read after SaveChanges; the second contract
            // sets only the key.
            ctx.Contratos.Add(new Contrato { NContrato = "001/2024", IdCliNavigation = cliente });
            ctx.SaveChanges();
            idCliente = cliente.Id;
            ctx.Contratos.Add(new Contrato { NContrato = "002/2024", IdCli = idCliente });
            ctx.SaveChanges();
        }

        // A fresh context has nothing tracked, so both queries read from the file.
        using (var ctx = NovoContexto())
        {
            var pelaChave = ctx.Contratos.Where(a => a.IdCli == idCliente).OrderBy(a => a.Id).Select(a => a.NContrato).ToList();
            Assert.Equal(new[] { "001/2024", "002/2024" }, pelaChave);

            var contratos = await new DataLoadService(ctx).LoadContratosAsync();
            Assert.Equal(2, contratos.Count);
            // Both contracts come back with their client loaded, including the one saved only by
            // key.
            Assert.All(contratos, c => Assert.Equal("ACME Ltda", c.IdCliNavigation?.Razao));
        }
    }

    [Fact]
    public void SQL_direto_do_cadastro_NR12_roda_no_banco_criado()
    {
        using var _db = NovoContexto();
        _db.Nr12Equipamentos.Add(new Nr12Equipamentos { Nome = "Prensa", Tag = "P-01", TipoEquipamento = "Prensa hidráulica" });
        _db.SaveChanges();
        // The single row gets its generated id, which the raw queries below filter on.
        var id = _db.Nr12Equipamentos.Single().Id;

        // FormEquipamentosNR12.CadastroEquipamento.cs:33-48: as colunas já existem, o ALTER falha e o form ignora.
        foreach (var alter in new[] {
            "ALTER TABLE nr12_equipamentos ADD COLUMN tag TEXT(50)",
            "ALTER TABLE nr12_equipamentos ADD COLUMN tipo_equipamento TEXT(100)",
            "ALTER TABLE nr12_equipamentos ADD COLUMN descricao TEXT(500)",
            "ALTER TABLE nr12_equipamentos ADD COLUMN foto_panoramica TEXT(500)" })
            Assert.Contains("duplicate column", Assert.Throws<SqliteException>(() => _db.Database.ExecuteSqlRaw(alter)).Message);

        // FormEquipamentosNR12.CadastroEquipamento.cs:272-294
        var sql = @"
                    SELECT 
                        id, 
                        area_id, 
                        nome, 
                        modelo, 
                        fabricante, 
                        ano_fabricacao, 
                        numero_serie,
                        potencia, 
                        tipo_acionamento,
                        COALESCE(tag, '') as tag,
                        COALESCE(tipo_equipamento, '') as tipo_equipamento,
                        COALESCE(descricao, '') as descricao,
                        COALESCE(foto_panoramica, '') as foto_panoramica,
                        COALESCE(data_cadastro, datetime('now')) as data_cadastro,
                        COALESCE(data_modificacao, datetime('now')) as data_modificacao
                    FROM nr12_equipamentos
                    WHERE id = {0}
                ";
        // EF turns {0} into a parameter holding id, and COALESCE gives '' for the description that
        // was never set, which the assertion expects.
        var lido = _db.Set<Gestao.Models.Nr12Equipamentos>().FromSqlRaw(sql, id).AsNoTracking().FirstOrDefault();
        Assert.Equal("P-01", lido.Tag);
        Assert.Equal("Prensa hidráulica", lido.TipoEquipamento);
        Assert.Equal("", lido.Descricao);

        // FormEquipamentosNR12.CamposEOperacao.cs:445-464
        _db.Database.ExecuteSqlRaw(@"
                            CREATE TABLE IF NOT EXISTS nr12_operacao (
                                id INTEGER PRIMARY KEY AUTOINCREMENT,
                                equipamento_id INTEGER NOT NULL,
                                utilizacao_equipamento TEXT(1000),
                                manutencao_mecanica TEXT(1000),
                                habilidades_manutencao_mecanica TEXT(1000),
                                manutencao_eletrica TEXT(1000),
                                habilidades_manutencao_eletrica TEXT(1000),
                                operadores TEXT(1000),
                                habilidades_operadores TEXT(1000),
                                abastecimento_modo TEXT(50),
                                processo_modo TEXT(50),
                                descarga_modo TEXT(50),
                                data_cadastro DATETIME,
                                data_modificacao DATETIME,
                                FOREIGN KEY (equipamento_id) REFERENCES nr12_equipamentos(id) ON DELETE CASCADE
                            )
                        ");
        // The row is saved through EF and read back with raw SQL, so the Operadores property must
        // map to the operadores column.
        _db.Nr12Operacao.Add(new Nr12Operacao { EquipamentoId = id, Operadores = "2" });
        _db.SaveChanges();
        Assert.Equal("2", Consultar(_db, "SELECT operadores FROM nr12_operacao").Single());

        // FormEquipamentosNR12.RiscosDocumentacoesDispositivos.cs:73-119, 431-481, 668-691 e FormEquipamentosNR12.Treinamentos.cs:93-120: as colunas que os forms
        // procuram já existem, salvo certificado_path, que o form acrescenta.
        Assert.Equal("nr12_riscos", Consultar(_db, "SELECT name FROM sqlite_master WHERE type='table' AND name='nr12_riscos'").Single());
        // Except leaves only the expected columns that the table lacks, so an empty result means
        // all of them exist.
        var colunasRiscos = Consultar(_db, "SELECT name FROM pragma_table_info('nr12_riscos')");
        Assert.Empty(new[] { "data_identificacao", "observacoes", "tipo_risco", "descricao", "severidade", "probabilidade",
            "medidas_controle", "categoria_risco", "plr", "sil", "requer_automaticao" }.Except(colunasRiscos));
        // Of the two possible names for the file column, only caminho_arquivo must exist.
        Assert.Equal(new[] { "caminho_arquivo" }, Consultar(_db, "SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name IN ('caminho_arquivo', 'arquivo_path')"));
        foreach (var coluna in new[] { "numero_documento", "data_validade", "observacoes" })
            Assert.Single(Consultar(_db, $"SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name = '{coluna}'"));
        foreach (var coluna in new[] { "data_instalacao", "modelo", "fabricante", "numero_serie", "data_ultima_calibracao", "data_proxima_calibracao", "observacoes" })
            Assert.Single(Consultar(_db, $"SELECT name FROM pragma_table_info('nr12_dispositivos_seguranca') WHERE name = '{coluna}'"));
        foreach (var coluna in new[] { "data_treinamento", "data_validade", "tipo_treinamento", "descricao", "instrutor", "participantes", "caminho_arquivo", "observacoes" })
            Assert.Single(Consultar(_db, $"SELECT name FROM pragma_table_info('nr12_treinamentos') WHERE name = '{coluna}'"));
        // certificado_path starts out absent; after the ALTER adds it, an EF insert must still
        // succeed with the extra column present.
        Assert.Empty(Consultar(_db, "SELECT name FROM pragma_table_info('nr12_treinamentos') WHERE name = 'certificado_path'"));
        _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_treinamentos ADD COLUMN certificado_path TEXT(500)");
        _db.Nr12Treinamentos.Add(new Nr12Treinamentos { EquipamentoId = id, Instrutor = "Ana" });
        _db.SaveChanges();
    }
}
