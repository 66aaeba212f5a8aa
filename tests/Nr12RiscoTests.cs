using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors;
using Gestao.Models;
using Gestao.View.apps_nr12;
using Gestao.View.nr_12;

// Os testes daqui e DadosTests usam o mesmo bd/gestao.db ao lado do programa; formulários também não se dão com paralelismo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gestao.Tests;

public partial class Nr12RiscoTests
{
    private static T Achar<T>(Control raiz, string nome) where T : Control =>
        (T)raiz.Controls.Find(nome, true).First();

    // Os controles da tela de banco do HRN não têm nome: são lidos pelos campos do formulário.
    private static T Campo<T>(object form, string nome) => Tela.Campo<T>(form, nome);

    // Fecha as caixas de mensagem que o formulário abre durante a ação; antes, deixa "aoAbrir" mexer em cada diálogo novo.
    private static void ComDialogos(Action acao, Action<Form> aoAbrir = null)
    {
        var vistos = new HashSet<Form>();
        using var relogio = new System.Windows.Forms.Timer { Interval = 50 };
        relogio.Tick += (s, e) =>
        {
            foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (aoAbrir != null && vistos.Add(f)) aoAbrir(f);
                else f.Close();
            }
        };
        relogio.Start();
        acao();
    }

    [Fact]
    public void HRN_salvo_no_banco_sob_pt_BR()
    {
        var cultura = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        try
        {
            int riscoId;
            using (var db = new MeuDbContext())
            {
                var equipamento = new Nr12Equipamentos { Nome = "Torno" };
                db.Nr12Equipamentos.Add(equipamento);
                db.SaveChanges();
                var risco = new Nr12Riscos { EquipamentoId = equipamento.Id, ItemRisco = "Arraste" };
                db.Nr12Riscos.Add(risco);
                db.SaveChanges();
                riscoId = risco.Id;
            }

            ComDialogos(() =>
            {
                using var form = new FormApp_nr12_hrn_bd(riscoId);
                form.Show();
                Campo<ComboBoxEdit>(form, "comboBoxEdit1").SelectedIndex = 4; // 5
                Campo<ComboBoxEdit>(form, "comboBoxEdit2").SelectedIndex = 3; // 2,5
                Campo<ComboBoxEdit>(form, "comboBoxEdit3").SelectedIndex = 4; // 4
                Campo<ComboBoxEdit>(form, "comboBoxEdit4").SelectedIndex = 1; // 2
                Assert.Equal("100,00", Campo<Label>(form, "lbl_resultado_hrn_antes").Text);
                Campo<SimpleButton>(form, "btnSalvarBanco").PerformClick();
            });

            using var verificar = new MeuDbContext();
            var hrn = verificar.Nr12HrnBd.Single(h => h.RiscoId == riscoId && h.TipoHrn == "Atual");
            Assert.Equal(100.0, hrn.HrnResultado);
            Assert.Equal("5 - Fortuito", hrn.ProbabilidadeOcorrencia);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = cultura;
        }
    }
}
