/*
 * Covers how the main window gates its features by license state, and the password check used for
 * developer mode. LicenseV2State.Set(null, false) puts the process in the unlicensed state before
 * each window test. The tests then read ribbon pages and buttons by name. Private handlers and
 * fields are reached by reflection, through Tela and GetField, so the tests follow the same code a
 * click would run. Digitar answers modal dialogs from a WinForms timer, because the verification
 * call blocks in its own modal loop until the dialog closes.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Gestao.Licensing.V2;
using Gestao.View.configuracao;

namespace Gestao.Tests;

public class InicioTests
{
    [Fact]
    public void Janela_principal_abre_sem_licenca_com_as_paginas_licenciadas_ocultas()
    {
        LicenseV2State.Set(null, false);
        using (Dialogos.Responder(DialogResult.OK, out _))
        using (var principal = new FormPrincipal { ExigirAtivacaoNoBoot = true })
        {
            principal.Show();
            // Startup work queued by Show must run before the checks, including opening
            // FormLicencaDx as an MDI child.
            Dialogos.Processar(1500);

            Assert.False(Tela.Campo<RibbonPage>(principal, "ribbon_app_nr12").Visible);
            Assert.False(Tela.Campo<RibbonPage>(principal, "ribbon_app_nr13").Visible);
            Assert.False(Tela.Campo<RibbonPage>(principal, "ribbondistancias").Visible);
            Assert.False(Tela.Campo<BarButtonItem>(principal, "btn_hrn").Enabled);
            Assert.True(Tela.Campo<BarButtonItem>(principal, "btnCliente").Enabled);
            Assert.True(Tela.Campo<BarButtonItem>(principal, "btn_registro").Enabled);
            Assert.Contains(principal.MdiChildren, f => f is FormLicencaDx);
        }
    }

    [Fact]
    public void Modo_desenvolvedor_desligado_repoe_as_restricoes_da_licenca_recusada()
    {
        LicenseV2State.Set(null, false);
        using (Dialogos.Responder(DialogResult.OK, out _))
        using (var principal = new FormPrincipal())
        {
            principal.Show();
            Dialogos.Processar(500);
            // Behind the password: the mode is on as its handler leaves it.
            typeof(FormPrincipal).GetField("_modoDesenvolvedorAtivo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(principal, true);
            // With the flag already true, AtivarModoDesenvolvedor unlocks the pages, so the click
            // handler below sees the mode as on.
            Tela.Chamar(principal, "AtivarModoDesenvolvedor");
            Assert.True(Tela.Campo<RibbonPage>(principal, "ribbon_app_nr12").Visible);

            // Null sender and args are passed because the handler is called directly. Turning the
            // mode off must reapply the refused license's restrictions rather than leave the pages
            // unlocked.
            Tela.Chamar(principal, "btn_modo_desenvolvedor_ItemClick", null, null);

            Assert.False(Tela.Campo<RibbonPage>(principal, "ribbon_app_nr12").Visible);
            Assert.False(Tela.Campo<RibbonPage>(principal, "ribbon_plano_rigging").Visible);
            Assert.False(Tela.Campo<BarButtonItem>(principal, "btn_hrn").Enabled);
        }
    }

    [Fact]
    public void Senha_so_passa_quando_o_hash_confere()
    {
        // The expected hash is Base64 of SHA-256 over the UTF-8 bytes of the password, which is
        // the form passed to VerifyCustomPasswordHash.
        string hash;
        using (var sha = SHA256.Create())
            hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("segredo-do-teste")));

        Assert.True(Digitar("segredo-do-teste", () => FormPasswordDialog.VerifyCustomPasswordHash(hash, "Teste", "Senha:")));
        Assert.False(Digitar("outra", () => FormPasswordDialog.VerifyCustomPasswordHash(hash, "Teste", "Senha:")));
    }

    /// <summary>Types the password into the dialog when it opens and confirms it; other dialogs are closed.</summary>
    private static bool Digitar(string senha, Func<bool> verificar)
    {
        // A 50 ms tick finds the dialog after the blocking call has opened it; WinForms timers
        // tick on the UI thread, so they still fire inside that modal loop.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Non-modal and hidden forms, such as the test host's own, are left alone.
                if (!form.Modal || !form.Visible) continue;
                if (form is FormPasswordDialog dialogo)
                    Tela.Campo<Control>(dialogo, "textSenha").Text = senha;
                // Every visible modal form is closed with OK, not only the password dialog, so any
                // message shown after the check also closes and verificar can return.
                form.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        // Dispose stops the timer even if verificar throws, so later tests are not answered by it.
        try { return verificar(); }
        finally { timer.Dispose(); }
    }
}
