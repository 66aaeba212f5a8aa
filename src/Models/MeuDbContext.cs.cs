/*
 * Sets up the EF Core model in two steps. First it declares each one-to-many link by naming the
 * child's navigation, the parent's collection and the child's key column. Then it gives seven
 * entity types fixed lower-case table names and rewrites every scalar property's column name to
 * snake_case. The class is partial, and this part only shapes the model.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Models;

public partial class MeuDbContext : DbContext
{
    /// <summary>
    /// EF Core calls this while it builds the model and keeps that model for the context type, so
    /// these mappings apply to every context instance and are not evaluated again for each query.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Cada navegação IdXxxNavigation usa a coluna IdXxx como chave estrangeira.
        modelBuilder.Entity<Area>().HasOne(d => d.IdCliNavigation).WithMany(p => p.Areas).HasForeignKey(d => d.IdCli);
        // Each WithMany lambda names the inverse collection on the parent, so EF Core treats both
        // ends as one relationship and does not create a second foreign key.
        modelBuilder.Entity<CertificadoPadrao>().HasOne(d => d.IdManoPadraoNavigation).WithMany(p => p.CertificadoPadraos).HasForeignKey(d => d.IdManoPadrao);
        // Contrato has two independent parents, each through its own column, so setting IdCli has
        // no effect on IdRc.
        modelBuilder.Entity<Contrato>().HasOne(d => d.IdCliNavigation).WithMany(p => p.Contratos).HasForeignKey(d => d.IdCli);
        modelBuilder.Entity<Contrato>().HasOne(d => d.IdRcNavigation).WithMany(p => p.Contratos).HasForeignKey(d => d.IdRc);
        // Grd also has two parents, and both parent types expose a collection named Grds.
        modelBuilder.Entity<Grd>().HasOne(d => d.IdClienteNavigation).WithMany(p => p.Grds).HasForeignKey(d => d.IdCliente);
        modelBuilder.Entity<Grd>().HasOne(d => d.IdEmissorNavigation).WithMany(p => p.Grds).HasForeignKey(d => d.IdEmissor);
        modelBuilder.Entity<ItensGrd>().HasOne(d => d.IdGrdNavigation).WithMany(p => p.ItensGrds).HasForeignKey(d => d.IdGrd);
        modelBuilder.Entity<ItensGrd>().HasOne(d => d.IdTiDocNavigation).WithMany(p => p.ItensGrds).HasForeignKey(d => d.IdTiDoc);
        modelBuilder.Entity<ManometroPadraoCalibracao>().HasOne(d => d.IdContratoNavigation).WithMany(p => p.ManometroPadraoCalibracaos).HasForeignKey(d => d.IdContrato);
        modelBuilder.Entity<ManometroPadraoCalibracao>().HasOne(d => d.IdVpNavigation).WithMany(p => p.ManometroPadraoCalibracaos).HasForeignKey(d => d.IdVp);
        // Matches the nullable IdContrato on Nr11Equipamento, so this relationship is optional and
        // an equipment row may have no contract.
        modelBuilder.Entity<Nr11Equipamento>().HasOne(d => d.IdContratoNavigation).WithMany(p => p.Nr11Equipamentos).HasForeignKey(d => d.IdContrato);
        // EF Core fills Nr11Equipamento.Nr11ServicoTesteCargas with the rows whose IdEquipamento
        // equals that equipment's Id, once the collection is loaded.
        modelBuilder.Entity<Nr11ServicoTesteCarga>().HasOne(d => d.IdEquipamentoNavigation).WithMany(p => p.Nr11ServicoTesteCargas).HasForeignKey(d => d.IdEquipamento);
        // Links each Nr13CertificadoManometro to its ManometroPadraoCalibracao. CertificadoPadrao
        // uses the same column name IdManoPadrao, but each entity keeps its own column and its own
        // relationship.
        modelBuilder.Entity<Nr13CertificadoManometro>().HasOne(d => d.IdManoPadraoNavigation).WithMany(p => p.Nr13CertificadoManometros).HasForeignKey(d => d.IdManoPadrao);
        // IdPsv on Nr13CertificadoPsv is nullable, so this link is optional too.
        modelBuilder.Entity<Nr13CertificadoPsv>().HasOne(d => d.IdPsvNavigation).WithMany(p => p.Nr13CertificadoPsvs).HasForeignKey(d => d.IdPsv);
        modelBuilder.Entity<Nr13InspecaoExterna>().HasOne(d => d.IdCompNavigation).WithMany(p => p.Nr13InspecaoExternas).HasForeignKey(d => d.IdComp);
        modelBuilder.Entity<Nr13InspecaoExterna>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13InspecaoExternas).HasForeignKey(d => d.IdRs);
        modelBuilder.Entity<Nr13InspecaoInterno>().HasOne(d => d.IdCompNavigation).WithMany(p => p.Nr13InspecaoInternos).HasForeignKey(d => d.IdComp);
        modelBuilder.Entity<Nr13InspecaoInterno>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13InspecaoInternos).HasForeignKey(d => d.IdRs);
        modelBuilder.Entity<Nr13InspecaoSeguranca>().HasOne(d => d.IdCoNavigation).WithMany(p => p.Nr13InspecaoSegurancas).HasForeignKey(d => d.IdCo);
        modelBuilder.Entity<Nr13InspecaoSeguranca>().HasOne(d => d.IdVsNavigation).WithMany(p => p.Nr13InspecaoSegurancas).HasForeignKey(d => d.IdVs);
        modelBuilder.Entity<Nr13ManometroPadrao>().HasOne(d => d.IdThNavigation).WithMany(p => p.Nr13ManometroPadraos).HasForeignKey(d => d.IdTh);
        modelBuilder.Entity<Nr13MedicaoEspessura>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13MedicaoEspessuras).HasForeignKey(d => d.IdRs);
        modelBuilder.Entity<Nr13MedicaoEspessura>().HasOne(d => d.IdTipoVasoNavigation).WithMany(p => p.Nr13MedicaoEspessuras).HasForeignKey(d => d.IdTipoVaso);
        modelBuilder.Entity<Nr13MemoriaCalculo>().HasOne(d => d.IdVpNavigation).WithMany(p => p.Nr13MemoriaCalculos).HasForeignKey(d => d.IdVp);
        modelBuilder.Entity<Nr13Psv>().HasOne(d => d.IdContratoNavigation).WithMany(p => p.Nr13Psvs).HasForeignKey(d => d.IdContrato);
        modelBuilder.Entity<Nr13Psv>().HasOne(d => d.IdVpNavigation).WithMany(p => p.Nr13Psvs).HasForeignKey(d => d.IdVp);
        modelBuilder.Entity<Nr13RecoInspecao>().HasOne(d => d.IdCompNavigation).WithMany(p => p.Nr13RecoInspecaos).HasForeignKey(d => d.IdComp);
        modelBuilder.Entity<Nr13RecoInspecao>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13RecoInspecaos).HasForeignKey(d => d.IdRs);
        modelBuilder.Entity<Nr13RecoLegal>().HasOne(d => d.IdCompNavigation).WithMany(p => p.Nr13RecoLegals).HasForeignKey(d => d.IdComp);
        modelBuilder.Entity<Nr13RecoLegal>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13RecoLegals).HasForeignKey(d => d.IdRs);
        modelBuilder.Entity<Nr13TesteHidrostatico>().HasOne(d => d.IdCoNavigation).WithMany(p => p.Nr13TesteHidrostaticos).HasForeignKey(d => d.IdCo);
        modelBuilder.Entity<Nr13TesteHidrostatico>().HasOne(d => d.IdRsNavigation).WithMany(p => p.Nr13TesteHidrostaticos).HasForeignKey(d => d.IdRs);
        // Nr13VasosPressao gets seven foreign keys here, the most of any entity in this method.
        // Each HasOne adds one relationship and fills one collection on the parent side.
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdArNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdAr);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdCliNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdCli);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdCoNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdCo);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdCpNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdCp);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdFabNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdFab);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdFlNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdFl);
        modelBuilder.Entity<Nr13VasosPressao>().HasOne(d => d.IdMNavigation).WithMany(p => p.Nr13VasosPressaos).HasForeignKey(d => d.IdM);
        modelBuilder.Entity<PmocAnaliseAgua>().HasOne(d => d.IdArNavigation).WithMany(p => p.PmocAnaliseAguas).HasForeignKey(d => d.IdAr);
        modelBuilder.Entity<PmocAnaliseAgua>().HasOne(d => d.IdReNavigation).WithMany(p => p.PmocAnaliseAguas).HasForeignKey(d => d.IdRe);
        modelBuilder.Entity<PmocAparelhoAr>().HasOne(d => d.IdArNavigation).WithMany(p => p.PmocAparelhoArs).HasForeignKey(d => d.IdAr);
        modelBuilder.Entity<PmocAparelhoAr>().HasOne(d => d.IdCoNavigation).WithMany(p => p.PmocAparelhoArs).HasForeignKey(d => d.IdCo);
        modelBuilder.Entity<PmocFotosManutencao>().HasOne(d => d.IdManutencaoExecNavigation).WithMany(p => p.PmocFotosManutencaos).HasForeignKey(d => d.IdManutencaoExec);
        modelBuilder.Entity<PmocItensPlano>().HasOne(d => d.IdPmNavigation).WithMany(p => p.PmocItensPlanos).HasForeignKey(d => d.IdPm);
        modelBuilder.Entity<PmocLaudoAgua>().HasOne(d => d.IdPortariaNavigation).WithMany(p => p.PmocLaudoAguas).HasForeignKey(d => d.IdPortaria);
        modelBuilder.Entity<PmocManutencaoExecucao>().HasOne(d => d.IdEqNavigation).WithMany(p => p.PmocManutencaoExecucaos).HasForeignKey(d => d.IdEq);
        modelBuilder.Entity<PmocManutencaoExecucao>().HasOne(d => d.IdItemPlanoNavigation).WithMany(p => p.PmocManutencaoExecucaos).HasForeignKey(d => d.IdItemPlano);
        modelBuilder.Entity<PmocManutencaoParametro>().HasOne(d => d.IdManutencaoExeNavigation).WithMany(p => p.PmocManutencaoParametros).HasForeignKey(d => d.IdManutencaoExe);
        modelBuilder.Entity<PmocMedico>().HasOne(d => d.IdArNavigation).WithMany(p => p.PmocMedicos).HasForeignKey(d => d.IdAr);
        modelBuilder.Entity<PmocMedico>().HasOne(d => d.IdRANavigation).WithMany(p => p.PmocMedicos).HasForeignKey(d => d.IdRA);
        modelBuilder.Entity<PmocRelAnaliseAr>().HasOne(d => d.IdCoNavigation).WithMany(p => p.PmocRelAnaliseArs).HasForeignKey(d => d.IdCo);
        modelBuilder.Entity<PmocRelAnaliseAr>().HasOne(d => d.IdRe09Navigation).WithMany(p => p.PmocRelAnaliseArs).HasForeignKey(d => d.IdRe09);
        modelBuilder.Entity<PmocRelaPmoc>().HasOne(d => d.IdContratosNavigation).WithMany(p => p.PmocRelaPmocs).HasForeignKey(d => d.IdContratos);
        modelBuilder.Entity<PmocRelaPmoc>().HasOne(d => d.IdResponsavelTecnicoNavigation).WithMany(p => p.PmocRelaPmocs).HasForeignKey(d => d.IdResponsavelTecnico);
        // Any new IdXxx key needs its own line of this form. EF Core's convention looks for a key
        // named after the navigation plus Id, for example IdCliNavigationId, so it would not pair
        // IdCli with IdCliNavigation by itself.
        modelBuilder.Entity<ResponsavelCliente>().HasOne(d => d.IdCliNavigation).WithMany(p => p.ResponsavelClientes).HasForeignKey(d => d.IdCli);

        // Tabelas e colunas usadas pelo SQL direto (FormEquipamentosNR12, CreateMinhaEmpresaTable): nomes em snake_case.
        modelBuilder.Entity<Nr12Equipamentos>().ToTable("nr12_equipamentos");
        modelBuilder.Entity<Nr12Riscos>().ToTable("nr12_riscos");
        modelBuilder.Entity<Nr12Documentacoes>().ToTable("nr12_documentacoes");
        modelBuilder.Entity<Nr12DispositivosSeguranca>().ToTable("nr12_dispositivos_seguranca");
        modelBuilder.Entity<Nr12Treinamentos>().ToTable("nr12_treinamentos");
        modelBuilder.Entity<Nr12Operacao>().ToTable("nr12_operacao");
        // The table name is taken literally. The regex below changes only column names, so this
        // table stays minhaempresa and does not become minha_empresa.
        modelBuilder.Entity<MinhaEmpresa>().ToTable("minhaempresa");
        // The list holds the same seven types as the ToTable calls above, and a type missing from
        // it would keep EF Core's default column names. For each property, the regex adds an
        // underscore before every capital letter except the first character and then lowercases
        // the result. DataUltimaCalibracao becomes Data_Ultima_Calibracao and then
        // data_ultima_calibracao, Id becomes id, and Telefone2 becomes telefone2 because digits do
        // not match. Renaming a property in these classes therefore renames its column.
        foreach (var tipo in new[] { typeof(Nr12Equipamentos), typeof(Nr12Riscos), typeof(Nr12Documentacoes), typeof(Nr12DispositivosSeguranca), typeof(Nr12Treinamentos), typeof(Nr12Operacao), typeof(MinhaEmpresa) })
            foreach (var propriedade in modelBuilder.Entity(tipo).Metadata.GetProperties())
                propriedade.SetColumnName(System.Text.RegularExpressions.Regex.Replace(propriedade.Name, "(?<!^)([A-Z])", "_$1").ToLowerInvariant());
    }
}
