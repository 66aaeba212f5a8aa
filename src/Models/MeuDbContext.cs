#nullable disable
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Threading.Tasks;

namespace Gestao.Models;

public partial class MeuDbContext : DbContext
{

    /// <summary>
    /// Checks up to three candidates in order and returns the first file that exists, otherwise a
    /// path beside the executable.
    /// </summary>
    public static string GetDatabasePath()
    {
        // Obtém o diretório do executável
        string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        // Tenta primeiro no diretório do executável (desenvolvimento no Visual Studio)
        string devPath = System.IO.Path.Combine(exePath, "bd", "gestao.db");
        // Checking existence here means a missing file falls through to the project-folder search
        // instead of returning at once.
        if (System.IO.File.Exists(devPath))
        {
            return devPath;
        }

        // Busca a raiz do projeto subindo diretórios até encontrar a pasta do projeto
        string currentPath = exePath;
        // Walks up one directory at a time until the full path string ends with "Gestao", so any
        // folder whose name ends that way matches. For example, C:\src\Gestao\bin\Debug\net8.0
        // climbs to C:\src\Gestao.
        while (currentPath != null && !currentPath.EndsWith("Gestao"))
        {
            var parent = System.IO.Directory.GetParent(currentPath);
            // GetParent returns null at the drive root, which ends the climb with currentPath left
            // at the root.
            if (parent == null) break;
            currentPath = parent.FullName;
        }

        // Se encontrou a raiz do projeto
        if (currentPath != null && currentPath.EndsWith("Gestao"))
        {
            // With the example above this gives C:\src\Gestao\bd\gestao.db.
            string projectPath = System.IO.Path.Combine(currentPath, "bd", "gestao.db");
            if (System.IO.File.Exists(projectPath))
            {
                return projectPath;
            }
        }

        // Para produção, usa o diretório do executável
        string prodPath = System.IO.Path.Combine(exePath, "bd", "gestao.db");
        // This is the same location as devPath; reaching it means no file was found there, so only
        // the folder is prepared and SQLite creates the file on first open.
        string directory = System.IO.Path.GetDirectoryName(prodPath);

        // Cria o diretório se não existir
        if (!System.IO.Directory.Exists(directory))
        {
            // CreateDirectory throws if the executable's folder is not writable, and that
            // exception reaches whoever asked for the path.
            System.IO.Directory.CreateDirectory(directory);
        }

        return prodPath;
    }

    /// <summary>
    /// Touching Database here triggers OnConfiguring, so the connection string comes from
    /// GetDatabasePath. EnsureCreated builds every table only when the database does not exist yet;
    /// an existing file keeps its schema as is.
    /// </summary>
    public MeuDbContext()
    {
        // Garante que o banco de dados e tabelas existam ao instanciar o contexto
        Database.EnsureCreated();

        // Configura otimizações de performance para SQLite
        try
        {
            // WAL mode is stored in the database file itself, so it persists for later
            // connections.
            Database.ExecuteSqlRaw("PRAGMA journal_mode=WAL;"); // Write-Ahead Logging para melhor performance
            // A negative cache_size is read as kibibytes, so -10000 means about 10,000 KiB, not
            // 10,000 pages.
            Database.ExecuteSqlRaw("PRAGMA cache_size=-10000;"); // 10MB de cache
            Database.ExecuteSqlRaw("PRAGMA temp_store=MEMORY;"); // Temp tables em memória
            // 268435456 is 2^28 bytes, the 256 MiB stated.
            Database.ExecuteSqlRaw("PRAGMA mmap_size=268435456;"); // 256MB memory map
            Database.ExecuteSqlRaw("PRAGMA synchronous=NORMAL;"); // Balanço segurança/performance
        }
        catch
        {
            // Ignora erros de configuração de performance
        }
    }

    /// <summary>
    /// Used when options come from outside. No EnsureCreated call here, so the tables must already
    /// exist.
    /// </summary>
    public MeuDbContext(DbContextOptions<MeuDbContext> options)
        : base(options)
    {
        try
        {
            Database.ExecuteSqlRaw("PRAGMA journal_mode=WAL;");
            Database.ExecuteSqlRaw("PRAGMA cache_size=-10000;");
            Database.ExecuteSqlRaw("PRAGMA temp_store=MEMORY;");
            Database.ExecuteSqlRaw("PRAGMA mmap_size=268435456;");
            Database.ExecuteSqlRaw("PRAGMA synchronous=NORMAL;");
        }
        catch
        {
            // Ignora erros de configuração de performance
        }
    }

    /// <summary>
    /// EF Core maps each set below to an entity type. Queries through these properties are tracked
    /// unless AsNoTracking is applied, as the helpers further down do.
    /// </summary>
    public virtual DbSet<Area> Areas { get; set; }

    public virtual DbSet<Prompt> Prompts { get; set; }

    public virtual DbSet<AtividadePmoc> AtividadePmocs { get; set; }

    public virtual DbSet<CargaBtu> CargaBtus { get; set; }

    public virtual DbSet<CertificadoPadrao> CertificadoPadraos { get; set; }

    public virtual DbSet<Cliente> Clientes { get; set; }


    public virtual DbSet<Contrato> Contratos { get; set; }

    public virtual DbSet<EfmigrationsLock> EfmigrationsLocks { get; set; }

    public virtual DbSet<Emissor> Emissors { get; set; }

    public virtual DbSet<ErrosManometro> ErrosManometros { get; set; }

    public virtual DbSet<GasPmoc> GasPmocs { get; set; }

    public virtual DbSet<GeralMaterial> GeralMaterials { get; set; }

    public virtual DbSet<Grd> Grds { get; set; }

    public virtual DbSet<ItensGrd> ItensGrds { get; set; }

    public virtual DbSet<ManometroPadraoCalibracao> ManometroPadraoCalibracaos { get; set; }

    public virtual DbSet<MarcaEquipamentoPmoc> MarcaEquipamentoPmocs { get; set; }

    public virtual DbSet<Nr11Equipamento> Nr11Equipamentos { get; set; }

    public virtual DbSet<Nr11ServicoTesteCarga> Nr11ServicoTesteCargas { get; set; }

    public virtual DbSet<Nr12Equipamentos> Nr12Equipamentos { get; set; }

    public virtual DbSet<Nr12Riscos> Nr12Riscos { get; set; }

    public virtual DbSet<Nr12Documentacoes> Nr12Documentacoes { get; set; }

    public virtual DbSet<Nr12DispositivosSeguranca> Nr12DispositivosSeguranca { get; set; }

    public virtual DbSet<Nr12Treinamentos> Nr12Treinamentos { get; set; }

    public virtual DbSet<Nr12Operacao> Nr12Operacao { get; set; }

    public virtual DbSet<Nr12HrnBd> Nr12HrnBd { get; set; }

    public virtual DbSet<Nr12CategoriaRiscoBd> Nr12CategoriaRiscoBd { get; set; }

    public virtual DbSet<Nr12SilPlrBd> Nr12SilPlrBd { get; set; }

    public virtual DbSet<Nr13AspectoCorrosao> Nr13AspectoCorrosaos { get; set; }

    public virtual DbSet<Nr13AspectoFisico> Nr13AspectoFisicos { get; set; }

    public virtual DbSet<Nr13AspectoPintura> Nr13AspectoPinturas { get; set; }

    public virtual DbSet<Nr13AvaliacaoComponente> Nr13AvaliacaoComponentes { get; set; }

    public virtual DbSet<Nr13CertificadoManometro> Nr13CertificadoManometros { get; set; }

    public virtual DbSet<Nr13CertificadoPsv> Nr13CertificadoPsvs { get; set; }

    public virtual DbSet<Nr13Codigoprojeto> Nr13Codigoprojetos { get; set; }

    public virtual DbSet<Nr13Componente> Nr13Componentes { get; set; }

    public virtual DbSet<Nr13Conclusao> Nr13Conclusaos { get; set; }

    public virtual DbSet<Nr13Fabricante> Nr13Fabricantes { get; set; }

    public virtual DbSet<Nr13Fluido> Nr13Fluidos { get; set; }

    public virtual DbSet<Nr13InspecaoExterna> Nr13InspecaoExternas { get; set; }

    public virtual DbSet<Nr13InspecaoInterno> Nr13InspecaoInternos { get; set; }

    public virtual DbSet<Nr13InspecaoSeguranca> Nr13InspecaoSegurancas { get; set; }

    public virtual DbSet<Nr13ManometroPadrao> Nr13ManometroPadraos { get; set; }

    public virtual DbSet<Nr13MedicaoEspessura> Nr13MedicaoEspessuras { get; set; }

    public virtual DbSet<Nr13MemoriaCalculo> Nr13MemoriaCalculos { get; set; }

    public virtual DbSet<Nr13Psv> Nr13Psvs { get; set; }

    public virtual DbSet<Nr13RecoInspecao> Nr13RecoInspecaos { get; set; }

    public virtual DbSet<Nr13RecoLegal> Nr13RecoLegals { get; set; }

    public virtual DbSet<Nr13TesteHidrostatico> Nr13TesteHidrostaticos { get; set; }

    public virtual DbSet<Nr13TipoVaso> Nr13TipoVasos { get; set; }

    public virtual DbSet<Nr13VasosPressao> Nr13VasosPressaos { get; set; }

    public virtual DbSet<PmocAnaliseAgua> PmocAnaliseAguas { get; set; }

    public virtual DbSet<PmocAnaliseArEquipamento> PmocAnaliseArEquipamentos { get; set; }

    public virtual DbSet<PmocAparelhoAr> PmocAparelhoArs { get; set; }

    public virtual DbSet<PmocCertificadosCalibracao> PmocCertificadosCalibracaos { get; set; }

    public virtual DbSet<PmocEquiMedicao> PmocEquiMedicaos { get; set; }

    public virtual DbSet<PmocFotosManutencao> PmocFotosManutencaos { get; set; }

    public virtual DbSet<PmocItensPlano> PmocItensPlanos { get; set; }

    public virtual DbSet<PmocLaudoAgua> PmocLaudoAguas { get; set; }

    public virtual DbSet<PmocManutencaoExecucao> PmocManutencaoExecucaos { get; set; }

    public virtual DbSet<PmocManutencaoParametro> PmocManutencaoParametros { get; set; }

    public virtual DbSet<PmocMedico> PmocMedicoes { get; set; }

    public virtual DbSet<PmocPadraoRe09> PmocPadraoRe09s { get; set; }

    public virtual DbSet<PmocPlanoManutencao> PmocPlanoManutencaos { get; set; }

    public virtual DbSet<PmocRelAnaliseAr> PmocRelAnaliseArs { get; set; }

    public virtual DbSet<PmocRelaPmoc> PmocRelaPmocs { get; set; }

    public virtual DbSet<PortariaAnaliseAgua> PortariaAnaliseAguas { get; set; }

    public virtual DbSet<Profissionai> Profissionais { get; set; }

    public virtual DbSet<ResponsavelCliente> ResponsavelClientes { get; set; }

    public virtual DbSet<ReleaseInfo> ReleaseInfos { get; set; }

    public virtual DbSet<TipoDocumento> TipoDocumentos { get; set; }

    public virtual DbSet<TipoEquipamentoPmoc> TipoEquipamentoPmocs { get; set; }

    public virtual DbSet<MinhaEmpresa> MinhaEmpresas { get; set; }

    /// <summary>
    /// Carrega uma query de forma otimizada para exibição (AsNoTracking = mais rápido)
    /// </summary>
    public async Task<List<T>> LoadForDisplayAsync<T>() where T : class
    {
        // Reads the entire table with no filter. The returned objects are not tracked, so editing
        // them and calling SaveChanges persists nothing unless they are attached or updated first.
        return await this.Set<T>().AsNoTracking().ToListAsync();
    }

    /// <summary>
    /// Carrega uma query de forma otimizada para exibição com includes
    /// </summary>
    public async Task<List<T>> LoadForDisplayWithIncludesAsync<T>(params System.Linq.Expressions.Expression<Func<T, object>>[] includes) where T : class
    {
        // AsNoTracking is applied before the includes, so related entities loaded by them are
        // untracked too.
        IQueryable<T> query = this.Set<T>().AsNoTracking();
        // Each expression adds one Include. An empty array gives the same result as
        // LoadForDisplayAsync, and an expression that is not a navigation property makes EF throw
        // when the query runs.
        foreach (var include in includes)
        {
            query = query.Include(include);
        }
        return await query.ToListAsync();
    }

    /// <summary>
    /// IsConfigured is true when the options constructor supplied a provider, so GetDatabasePath
    /// runs only for contexts built without options.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Apenas configura se não estiver já configurado externamente
        if (!optionsBuilder.IsConfigured)
        {
            string dbPath = GetDatabasePath();
            // For example, C:\src\Gestao\bd\gestao.db gives "Data
            // Source=C:\src\Gestao\bd\gestao.db".
            string connectionString = $"Data Source={dbPath}";

            optionsBuilder.UseSqlite(connectionString)
                .EnableSensitiveDataLogging(false)
                // Habilita cache de service provider (melhora performance)
                .EnableServiceProviderCaching(true)
                .EnableDetailedErrors(false)
                // Ignora warnings de performance que não afetam funcionalidade
                .ConfigureWarnings(warnings =>
                {
                    // Ignoring this event means lazy loading on a disposed context is neither
                    // logged nor escalated to an exception by this warning configuration.
                    warnings.Ignore(Microsoft.EntityFrameworkCore.Diagnostics.CoreEventId.LazyLoadOnDisposedContextWarning);
                });
        }
    }
}
