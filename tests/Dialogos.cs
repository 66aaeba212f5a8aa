using System.Reflection;

namespace Gestao.Tests;

/// <summary>
/// Answers the message boxes (and other modal dialogs) the code under test opens: while the returned
/// object lives, a WinForms timer closes each open modal form with the given result and keeps its texts.
/// </summary>
public static class Dialogos
{
    /// <param name="textos">Per dialog: its caption, then its message and the texts of its controls.</param>
    public static IDisposable Responder(DialogResult resposta, out List<string> textos)
    {
        var lista = textos = new List<string>();
        var fechados = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || !fechados.Add(form)) continue;
                lista.Add(form.Text);
                // Mono's message box paints its message itself: it is kept in a private field.
                if (form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is string mensagem)
                    lista.Add(mensagem);
                lista.AddRange(Textos(form));
                form.DialogResult = resposta;
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>Runs the pending messages (BeginInvoke'd calls, a dialog's own loop) for a moment.</summary>
    public static void Processar(int milissegundos = 300)
    {
        var fim = DateTime.Now.AddMilliseconds(milissegundos);
        do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < fim);
    }

    /// <summary>Runs the pending messages until the condition holds (or the time is up); returns whether it holds.</summary>
    public static bool Esperar(Func<bool> condicao, int milissegundos = 15000)
    {
        var fim = DateTime.Now.AddMilliseconds(milissegundos);
        while (!condicao() && DateTime.Now < fim) { Application.DoEvents(); Thread.Sleep(10); }
        return condicao();
    }

    private static IEnumerable<string> Textos(Control pai)
    {
        foreach (Control c in pai.Controls)
        {
            if (!string.IsNullOrEmpty(c.Text) && !(c is Button)) yield return c.Text;
            foreach (var t in Textos(c)) yield return t;
        }
    }
}

/// <summary>
/// Mono's WindowsFormsSynchronizationContext posts through one control made on the first thread
/// that made a control, and xunit runs tests on other threads too, where those posts never run.
/// While this lives, the awaits of the code under test come back to the test's own thread, where
/// Dialogos.Processar / Esperar run them.
/// </summary>
public sealed class ContextoDaThread : SynchronizationContext, IDisposable
{
    private readonly SynchronizationContext _anterior = Current;
    private readonly bool _instalarAntes = WindowsFormsSynchronizationContext.AutoInstall;
    private readonly Control _alvo = new Control();

    public ContextoDaThread()
    {
        _ = _alvo.Handle;
        WindowsFormsSynchronizationContext.AutoInstall = false;
        SetSynchronizationContext(this);
    }

    public override void Post(SendOrPostCallback d, object state) => _alvo.BeginInvoke(d, state);
    public override void Send(SendOrPostCallback d, object state) => _alvo.Invoke(d, state);
    public override SynchronizationContext CreateCopy() => this;

    public void Dispose()
    {
        WindowsFormsSynchronizationContext.AutoInstall = _instalarAntes;
        SetSynchronizationContext(_anterior);
        _alvo.Dispose();
    }
}
