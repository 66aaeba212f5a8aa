using System.Reflection;

namespace Gestao.Tests;

/// <summary>Finds a form's controls and clicks its toolbar items as a user would.</summary>
public static class Tela
{
    public static T Campo<T>(object dono, string nome)
    {
        for (var tipo = dono.GetType(); tipo != null; tipo = tipo.BaseType)
            if (tipo.GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public) is FieldInfo campo)
                return (T)campo.GetValue(dono);
        throw new MissingFieldException(dono.GetType().Name, nome);
    }

    /// <summary>Calls a form's private method, as its event or another of its methods would.</summary>
    public static void Chamar(object dono, string metodo, params object[] args) =>
        dono.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dono, args);

    public static void Clicar(Control raiz, string texto)
    {
        var item = Itens(raiz).First(i => i.Text == texto && i.Enabled);
        item.PerformClick();
        Dialogos.Processar(100);
    }

    private static IEnumerable<ToolStripItem> Itens(Control pai)
    {
        foreach (Control c in pai.Controls)
        {
            if (c is ToolStrip faixa)
                foreach (ToolStripItem i in faixa.Items) yield return i;
            foreach (var i in Itens(c)) yield return i;
        }
    }

    /// <summary>Removes the program's database beside the assembly, so a test starts from an empty one.</summary>
    public static void BancoNovo()
    {
        var pasta = Path.Combine(Path.GetDirectoryName(typeof(Gestao.Models.MeuDbContext).Assembly.Location), "bd");
        if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
    }
}
