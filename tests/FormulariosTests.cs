using Gestao.Utils;
using Gestao.View.apps_nr13;

namespace Gestao.Tests;

public class FormulariosTests
{
    [Fact]
    public void Conversor_da_o_resultado_de_ConversaoUnidades()
    {
        using var form = new FormNr13_conversor();
        var valor = (DevExpress.XtraEditors.TextEdit)Controle(form, "textValor");
        var de = (DevExpress.XtraEditors.ComboBoxEdit)Controle(form, "cmbDe");
        var para = (DevExpress.XtraEditors.ComboBoxEdit)Controle(form, "cmbPara");
        var resultado = (DevExpress.XtraEditors.LabelControl)Controle(form, "lblResultado");

        valor.Text = 10.ToString();
        de.EditValue = ConversaoUnidades.UnidadePressao.Bar;
        para.EditValue = ConversaoUnidades.UnidadePressao.Psi;
        form.Converter();

        double esperado = ConversaoUnidades.ConverterPressao(10, ConversaoUnidades.UnidadePressao.Bar, ConversaoUnidades.UnidadePressao.Psi);
        Assert.EndsWith($"= {esperado:G6} Psi", resultado.Text);
    }

    internal static Control Controle(Control raiz, string nome) =>
        (Control)raiz.GetType().GetField(nome, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(raiz);
}
