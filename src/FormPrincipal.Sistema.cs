/*
 * Handles the main ribbon form's system actions. It switches the interface language and pushes the
 * new texts into this form and every other open form. It toggles a password-gated developer mode
 * that overrides the license-based ribbon layout, and it checks for application updates both on
 * demand and on a background hourly chain started by InitializeUpdateManager. Diagnostic handlers
 * look up this machine's license status in Baserow and run a read, write, read test against
 * Baserow tables, each step returning a text section for one report box. The field
 * _modoDesenvolvedorAtivo is state shared between the developer-mode toggle and the
 * license-restriction code it calls.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Gestao.Logging;
using Gestao.Services;
using Gestao.Utilities;
using Gestao.View.apps_nr12;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        /// <summary>
        /// Runs the language change end to end, and only an OK result from the modal selector
        /// applies anything, so Cancel leaves the current language untouched. The language is
        /// applied before any refresh step runs. This form is refreshed before the other open forms
        /// because that later pass skips this form, and the success box comes last, after the
        /// switch. An exception anywhere in the chain stops the remaining steps and shows the error
        /// box instead.
        /// </summary>
        private void btn_idioma_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Abrir formulário de seleção de idioma
                using (var frm = new View.configuracao.FormSelecionarIdioma(true))
                {
                    // The using block disposes the selector once the block ends, so
                    // IdiomaSelecionado is read while the dialog object is still alive inside it.
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Aplicar idioma selecionado
                        LogHelper.Info($"[btn_idioma] Idioma selecionado: {frm.IdiomaSelecionado}");
                        // Every step after this call assumes the chosen code has taken effect; if
                        // it throws, none of the refresh steps run and the catch below reports the
                        // error.
                        LanguageManager.AplicarIdioma(frm.IdiomaSelecionado);

                        // Verificar se foi salvo corretamente
                        string idiomaSalvo = LanguageManager.CarregarIdiomaSalvo();
                        // The saved code is read back and logged next to the UI thread's
                        // CurrentUICulture only for diagnosis; neither value feeds the refresh
                        // steps that follow.
                        LogHelper.Info($"[btn_idioma] Idioma aplicado: {idiomaSalvo}");
                        LogHelper.Info($"[btn_idioma] CurrentUICulture: {Thread.CurrentThread.CurrentUICulture.Name}");

                        // Atualizar traduções do formulário principal
                        AplicarTraducoes();

                        // Atualizar texto do botão de idioma
                        AtualizarTextoBotaoIdioma();

                        // Atualizar traduções manualmente em elementos específicos
                        ConfigurarStatusBar();
                        ConfigurarTooltips();

                        // Atualizar traduções em todos os formulários abertos
                        AtualizarTraducoesFormulariosAbertos();

                        // Mostrar mensagem de sucesso
                        XtraMessageBox.Show(
                            Gestao.Utilities.Translations.MsgIdiomaAlteradoSucesso,
                            Gestao.Utilities.Translations.TituloIdiomaAlterado,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is inserted into the translated error template with
                // string.Format, so the error box uses the texts of whichever language was active
                // at the moment of failure.
                XtraMessageBox.Show(
                    string.Format(Gestao.Utilities.Translations.ErroAlterarIdioma, ex.Message),
                    Gestao.Utilities.Translations.ErroGenerico,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Atualiza traduções em todos os formulários atualmente abertos
        /// </summary>
        private void AtualizarTraducoesFormulariosAbertos()
        {
            try
            {
                // Other open forms are refreshed through reflection, so any form that declares a
                // parameterless instance method named AplicarTraducoes, public or private, takes
                // part without a shared interface. A failure inside one form is logged and the
                // loop goes on to the next form. Only an exception from the loop itself, such as
                // Application.OpenForms changing while it is enumerated, reaches the outer catch
                // and ends the pass for the remaining forms.
                LogHelper.Debug("[AtualizarTraducoesFormulariosAbertos] Iniciando atualização de formulários abertos");

                // The count is taken only for the debug line; the loop below enumerates the live
                // collection.
                var formulariosAbertos = Application.OpenForms.Count;
                LogHelper.Debug($"[AtualizarTraducoesFormulariosAbertos] Total de formulários abertos: {formulariosAbertos}");

                // Disposed forms are skipped, and so is this form, which the click handler
                // refreshed before this pass.
                foreach (Form form in Application.OpenForms)
                {
                    // Pular o formulário principal (já foi atualizado antes)
                    if (form != this && !form.IsDisposed)
                    {
                        LogHelper.Debug($"[AtualizarTraducoesFormulariosAbertos] Processando formulário: {form.GetType().Name}");

                        // Verificar se o formulário tem método AplicarTraducoes
                        var metodoAplicarTraducoes = form.GetType().GetMethod("AplicarTraducoes",
                            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

                        // With these binding flags GetMethod matches a public or non-public
                        // instance method; a null result only writes a debug line. If a form
                        // declares several overloads with that name, GetMethod throws
                        // AmbiguousMatchException outside the inner try, so it lands in the outer
                        // catch.
                        if (metodoAplicarTraducoes != null)
                        {
                            try
                            {
                                LogHelper.Debug($"[AtualizarTraducoesFormulariosAbertos] Chamando AplicarTraducoes em {form.GetType().Name}");
                                // Invoke passes no arguments, so a method that expects parameters
                                // fails with a parameter-count exception. An exception thrown
                                // inside the method arrives wrapped in TargetInvocationException.
                                // Both are caught just below and logged with the form's type name.
                                metodoAplicarTraducoes.Invoke(form, null);
                                LogHelper.Debug($"[AtualizarTraducoesFormulariosAbertos] Traduções aplicadas com sucesso em: {form.GetType().Name}");
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error($"[AtualizarTraducoesFormulariosAbertos] Erro ao aplicar traduções em {form.GetType().Name}", ex);
                            }
                        }
                        else
                        {
                            LogHelper.Debug($"[AtualizarTraducoesFormulariosAbertos] Formulário {form.GetType().Name} não possui método AplicarTraducoes");
                        }

                        // Atualizar também o ComboBox específico se for FormApp_nr12_dist_seg
                        if (form is FormApp_nr12_dist_seg formApp)
                        {
                            // For FormApp_nr12_dist_seg the same method is looked up and invoked
                            // again here. That form therefore runs AplicarTraducoes twice per
                            // language change, once in the generic pass above and once in this
                            // branch, and any effect of that method beyond setting texts happens
                            // twice as well.
                            try
                            {
                                LogHelper.Debug("[AtualizarTraducoesFormulariosAbertos] Forçando atualização de FormApp_nr12_dist_seg");
                                // Chamar o método AplicarTraducoes novamente para forçar atualização do ComboBox
                                var metodo = formApp.GetType().GetMethod("AplicarTraducoes",
                                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                                if (metodo != null)
                                {
                                    metodo.Invoke(formApp, null);
                                    LogHelper.Debug("[AtualizarTraducoesFormulariosAbertos] FormApp_nr12_dist_seg atualizado");
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error($"[AtualizarTraducoesFormulariosAbertos] Erro ao atualizar FormApp_nr12_dist_seg", ex);
                            }
                        }
                    }
                }

                LogHelper.Debug("[AtualizarTraducoesFormulariosAbertos] Traduções atualizadas em todos os formulários abertos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("[AtualizarTraducoesFormulariosAbertos] Erro ao atualizar traduções dos formulários abertos", ex);
            }
        }


        /// <summary>
        /// Atualiza o texto e o ícone do botão de seleção de idioma com o nome do idioma atual
        /// </summary>
        private void AtualizarTextoBotaoIdioma()
        {
            try
            {
                if (btn_idioma != null)
                {
                    // The caption shows Item1 of the entry for the saved language code. If the
                    // lookup throws, the catch logs the error and both caption and icon keep their
                    // previous state, because AtualizarIconeIdioma is only reached after the
                    // caption is set.
                    string idiomaAtual = LanguageManager.CarregarIdiomaSalvo();
                    var nomeIdioma = LanguageManager.IdiomasDisponiveis[idiomaAtual].Item1;

                    // Ícone SVG estático - apenas o nome do idioma
                    btn_idioma.Caption = $"🌐 {nomeIdioma}";

                    // Atualizar ícone do botão com base no idioma selecionado
                    AtualizarIconeIdioma(idiomaAtual);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar texto do botão de idioma", ex);
            }
        }

        /// <summary>
        /// Atualiza o ícone do botão de idioma baseado no idioma selecionado
        /// </summary>
        /// <param name="codigoIdioma">Código do idioma (pt-BR, en-US, es-ES)</param>
        private void AtualizarIconeIdioma(string codigoIdioma)
        {
            try
            {
                if (btn_idioma == null)
                    return;

                // Mapear código de idioma para ícone SVG
                string nomeArquivoIcone;
                // Only these three exact codes get their own icon file. String switch matching is
                // case-sensitive, so "en-us", an unknown code or null all fall to the default and
                // load the Portuguese icon.
                switch (codigoIdioma)
                {
                    case "pt-BR":
                        nomeArquivoIcone = "language-pt.svg";
                        break;
                    case "en-US":
                        nomeArquivoIcone = "language-en.svg";
                        break;
                    case "es-ES":
                        nomeArquivoIcone = "language-es.svg";
                        break;
                    default:
                        nomeArquivoIcone = "language-pt.svg"; // Fallback
                        break;
                }

                // Carregar SVG da pasta Resources
                string caminhoIcone = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", nomeArquivoIcone);

                // The icon is looked up in a Resources folder under AppDomain.BaseDirectory rather
                // than the working directory, so the path does not depend on how the app was
                // started. A missing file only writes a warning and leaves the current image on
                // the button.
                if (File.Exists(caminhoIcone))
                {
                    // The whole file is read as text and re-encoded to UTF-8 bytes in a
                    // MemoryStream for SvgImage.FromStream to parse. A malformed SVG throws inside
                    // the try, is logged, and leaves the old icon in place.
                    string svgContent = File.ReadAllText(caminhoIcone);
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(svgContent)))
                    {
                        var svgImage = DevExpress.Utils.Svg.SvgImage.FromStream(stream);
                        btn_idioma.ImageOptions.SvgImage = svgImage;
                    }
                }
                else
                {
                    LogHelper.Warning($"Arquivo SVG não encontrado: {caminhoIcone}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar ícone do botão de idioma", ex);
            }
        }

        private void btn_verificar_atualizacoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The handler shows its fixed notice as soon as ForceCheckForUpdates returns; any
                // update found is reported through UpdateNotificationManager's footer
                // notification, not by this box.
                UpdateNotificationManager.ForceCheckForUpdates();
                XtraMessageBox.Show("Verificação de atualizações iniciada em background.\n" +
                              "Se houver atualizações disponíveis, uma notificação aparecerá no rodapé.",
                              "Verificação de Atualizações", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao verificar atualizações: {ex.Message}", "Erro",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_teste_flyout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // This form is passed to NotificationTester as the host window for the test
                // notification. Any exception from the test ends in the error box instead of
                // leaving the click handler.
                Gestao.Components.NotificationTester.TestFlyoutPanel(this);
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"❌ Erro no teste FlyoutPanel: {ex.Message}",
                                                          "Erro no Teste",
                                                          System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btn_teste_popup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Same pattern as the flyout test, for the popup variant.
                Gestao.Components.NotificationTester.TestPopupControl(this);
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"❌ Erro no teste PopupControl: {ex.Message}",
                                                          "Erro no Teste",
                                                          System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Toggles developer mode. _modoDesenvolvedorAtivo is the only record of whether the mode
        /// is on, and the button caption is changed to match it after each successful switch.
        /// </summary>
        private void btn_modo_desenvolvedor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The flag is cleared before DesativarModoDesenvolvedor, as AplicarRestricoesLicenca
                // returns at once while it is set.
                if (_modoDesenvolvedorAtivo)
                {
                    // Desativar modo desenvolvedor
                    _modoDesenvolvedorAtivo = false;
                    // Deactivation hands control back to the license rules, which decide again
                    // which tabs and buttons show. If this call throws, the flag is already false,
                    // the caption is not reset, and the catch below shows the error.
                    DesativarModoDesenvolvedor();
                    // A null translation falls back to the literal Portuguese text, so the button
                    // does not lose its caption.
                    btn_modo_desenvolvedor.Caption = Gestao.Utilities.Translations.BtnModoDesenvolvedor ?? "Modo Desenvolvedor";

                    XtraMessageBox.Show(
                        "ℹ️ Modo Desenvolvedor DESATIVADO!\n\n" +
                        "As restrições de licença foram restauradas.",
                        "Modo Desenvolvedor",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    // Solicitar senha para ativar
                    if (Gestao.View.configuracao.FormPasswordDialog.VerifyCustomPasswordHash(
                        "F0WRfiDtug77YMMC/Vc3POWFvfZBIBZncWrbNnd6F3c=",
                        "Modo Desenvolvedor",
                        "🔧 Acesso ao Modo Desenvolvedor\n\nDigite a senha para ativar:"))
                    {
                        // The dialog receives a stored hash, a title and a prompt, and only a true
                        // result enables the mode. A false result, from a wrong entry or a cancel,
                        // leaves the flag false and is only logged. The flag is set before
                        // AtivarModoDesenvolvedor runs, so if that call throws, the mode counts as
                        // active while the caption change and the confirmation box are skipped.
                        _modoDesenvolvedorAtivo = true;

                        // Aplicar configurações de modo desenvolvedor (sem interferir na licença real)
                        AtivarModoDesenvolvedor();

                        // The active caption is a fixed literal rather than a Translations entry.
                        btn_modo_desenvolvedor.Caption = "🔧 Modo Desenvolvedor (ATIVO)";

                        XtraMessageBox.Show(
                            "✅ Modo Desenvolvedor ATIVADO!\n\n" +
                            "Todas as abas e funcionalidades estão agora disponíveis.",
                            "Modo Desenvolvedor",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        LogHelper.Info("🔐 Tentativa de ativar Modo Desenvolvedor - Senha incorreta ou cancelada");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by AtivarModoDesenvolvedor or DesativarModoDesenvolvedor end
                // here after those methods have already logged them, so each such failure is
                // logged twice, once under the step name and once as a toggle error.
                LogHelper.Error("Erro ao alternar Modo Desenvolvedor", ex);
                XtraMessageBox.Show($"Erro ao alternar Modo Desenvolvedor:\n{ex.Message}",
                                  "Erro",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ativa o modo desenvolvedor, exibindo todas as abas e funcionalidades
        /// </summary>
        private void AtivarModoDesenvolvedor()
        {
            try
            {
                // Overrides visibility directly on the ribbon controls without touching the
                // license itself. It shows the nr11, nr12, nr13, bombas, linha_vida, app_nr12,
                // distancias, app_nr13 and plano_rigging pages. It hides the inicial, grd, pmoc
                // and ends pages even in this mode. Each reference is null-checked, so an absent
                // page or group is skipped instead of stopping the sequence.
                LogHelper.Info("🔧 Ativando Modo Desenvolvedor...");

                // Ocultar abas que não devem aparecer para clientes finais
                if (ribbon_inicial != null)
                    ribbon_inicial.Visible = false;

                if (ribbon_grd != null)
                    ribbon_grd.Visible = false;

                if (ribbon_pmoc != null)
                    ribbon_pmoc.Visible = false;

                // Mostrar todas as abas principais
                if (ribbon_nr11 != null)
                    ribbon_nr11.Visible = true;

                if (ribbon_nr12 != null)
                    ribbon_nr12.Visible = true;

                if (ribbon_nr13 != null)
                    ribbon_nr13.Visible = true;

                if (ribbon_bombas != null)
                    ribbon_bombas.Visible = true;

                if (ribbon_linha_vida != null)
                    ribbon_linha_vida.Visible = true;

                if (ribbon_app_nr12 != null)
                    ribbon_app_nr12.Visible = true;

                if (ribbondistancias != null)
                    ribbondistancias.Visible = true;

                if (ribbon_app_nr13 != null)
                    ribbon_app_nr13.Visible = true;

                if (ribbon_ends != null)
                    ribbon_ends.Visible = false;

                if (ribbon_plano_rigging != null)
                    ribbon_plano_rigging.Visible = true;

                // The IA page is kept hidden here. After it, groups 1 through 34 are all set
                // visible, which undoes any group-level hiding done by the license rules.
                if (ribbonPage_IA != null)
                    ribbonPage_IA.Visible = false; // Manter desativada

                // Mostrar RibbonPageGroup específicos
                if (ribbonPageGroup1 != null) ribbonPageGroup1.Visible = true;
                if (ribbonPageGroup2 != null) ribbonPageGroup2.Visible = true;
                if (ribbonPageGroup3 != null) ribbonPageGroup3.Visible = true;
                if (ribbonPageGroup4 != null) ribbonPageGroup4.Visible = true;
                if (ribbonPageGroup5 != null) ribbonPageGroup5.Visible = true;
                if (ribbonPageGroup6 != null) ribbonPageGroup6.Visible = true;
                if (ribbonPageGroup7 != null) ribbonPageGroup7.Visible = true;
                if (ribbonPageGroup8 != null) ribbonPageGroup8.Visible = true;
                if (ribbonPageGroup9 != null) ribbonPageGroup9.Visible = true;
                if (ribbonPageGroup10 != null) ribbonPageGroup10.Visible = true;
                if (ribbonPageGroup11 != null) ribbonPageGroup11.Visible = true;
                if (ribbonPageGroup12 != null) ribbonPageGroup12.Visible = true;
                if (ribbonPageGroup13 != null) ribbonPageGroup13.Visible = true;
                if (ribbonPageGroup14 != null) ribbonPageGroup14.Visible = true;
                if (ribbonPageGroup15 != null) ribbonPageGroup15.Visible = true;
                if (ribbonPageGroup16 != null) ribbonPageGroup16.Visible = true;
                if (ribbonPageGroup17 != null) ribbonPageGroup17.Visible = true;
                if (ribbonPageGroup18 != null) ribbonPageGroup18.Visible = true;
                if (ribbonPageGroup19 != null) ribbonPageGroup19.Visible = true;
                if (ribbonPageGroup20 != null) ribbonPageGroup20.Visible = true;
                if (ribbonPageGroup21 != null) ribbonPageGroup21.Visible = true;
                if (ribbonPageGroup22 != null) ribbonPageGroup22.Visible = true;
                if (ribbonPageGroup23 != null) ribbonPageGroup23.Visible = true;
                if (ribbonPageGroup24 != null) ribbonPageGroup24.Visible = true;
                if (ribbonPageGroup25 != null) ribbonPageGroup25.Visible = true;
                if (ribbonPageGroup26 != null) ribbonPageGroup26.Visible = true;
                if (ribbonPageGroup27 != null) ribbonPageGroup27.Visible = true;
                if (ribbonPageGroup28 != null) ribbonPageGroup28.Visible = true;
                if (ribbonPageGroup29 != null) ribbonPageGroup29.Visible = true;
                if (ribbonPageGroup30 != null) ribbonPageGroup30.Visible = true;
                if (ribbonPageGroup31 != null) ribbonPageGroup31.Visible = true;
                if (ribbonPageGroup32 != null) ribbonPageGroup32.Visible = true;
                if (ribbonPageGroup33 != null) ribbonPageGroup33.Visible = true;
                if (ribbonPageGroup34 != null) ribbonPageGroup34.Visible = true;

                // Habilitar todos os botões que estavam desabilitados
                foreach (BarItem item in ribbonControl1.Items)
                {
                    // Every bar item in the ribbon is enabled and set to Always visible, undoing
                    // item-level restrictions. The ribbon's own ExpandCollapseItem is left out so
                    // its built-in state is not forced.
                    if (item != null && item != ribbonControl1.ExpandCollapseItem)
                    {
                        item.Enabled = true;
                        item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                }

                LogHelper.Info("✅ Modo Desenvolvedor ativado - todas as abas e botões habilitados");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao ativar Modo Desenvolvedor", ex);
                // The error is logged and rethrown so the click handler can show it to the user.
                throw;
            }
        }
        private void DesativarModoDesenvolvedor()
        {
            try
            {
                // Restoration works only by reapplying the license restrictions. The page and item
                // changes made on activation are not reversed one by one, so the final layout is
                // whatever AplicarRestricoesLicenca sets from the current license.
                LogHelper.Info("🔧 Desativando Modo Desenvolvedor...");

                // Aplicar as restrições da licença novamente
                AplicarRestricoesLicenca();

                LogHelper.Info("✅ Modo Desenvolvedor desativado - restrições de licença restauradas");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao desativar Modo Desenvolvedor", ex);
                throw;
            }
        }
        private async void btn_verificar_status_baserow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The lookup is keyed by this machine's code; a null or empty code ends the
                // handler with an error box before any network call is made.
                var machineCode = Gestao.Licensing.LicensingManager.GetMachineCodeString();

                if (string.IsNullOrEmpty(machineCode))
                {
                    XtraMessageBox.Show(Gestao.Utilities.Translations.ErroMachineCodeNaoDisponivel,
                                      Gestao.Utilities.Translations.ErroGenerico,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                    return;
                }

                var baserowService = new Gestao.Services.BaserowAtivacaoService(
                    Gestao.Services.BaserowConfig.BaseUrl,
                    Gestao.Services.BaserowConfig.ApiToken,
                    Gestao.Services.BaserowConfig.TableId
                );

                // The handler is async void, so its try block is what keeps a failed request from
                // escaping unhandled. After the await, the code resumes on the UI thread through
                // the WinForms synchronization context, which lets the message box be shown
                // directly.
                var status = await baserowService.VerificarStatusLicencaAsync(machineCode);

                // The message is built by plain concatenation: header, machine code and raw
                // status, followed by exactly one branch-specific hint.
                string mensagem = "🔍 STATUS ATUAL NO BASEROW:\n\n";
                mensagem += $"Machine Code: {machineCode}\n";
                mensagem += $"Status: {status}\n\n";

                // The status is compared by exact, case-sensitive equality against "DEVOLUCAO",
                // "NAO" and "SIM". Anything else, including null or "sim" in lower case, lands in
                // the unknown branch and is printed as it came. For example, a returned "NAO" adds
                // the inactive-license hint under the machine code and status lines.
                if (status == "DEVOLUCAO")
                {
                    mensagem += "🚨 PROBLEMA IDENTIFICADO!\n";
                    mensagem += "A licença foi marcada como 'DEVOLUCAO' no Baserow.\n";
                    mensagem += "Isso está causando a mensagem de 'Licença Devolvida'.\n\n";
                    mensagem += "💡 SOLUÇÃO:\n";
                    mensagem += "1. Acesse o Baserow\n";
                    mensagem += "2. Encontre o registro com este Machine Code\n";
                    mensagem += "3. Altere o campo 'Status' de 'DEVOLUCAO' para 'SIM'\n";
                    mensagem += "4. Reinicie o aplicativo";
                }
                else if (status == "NAO")
                {
                    mensagem += "⚠️ Licença marcada como inativa no Baserow.\n";
                    mensagem += "Altere o status para 'SIM' para ativar.";
                }
                else if (status == "SIM")
                {
                    mensagem += "✅ Licença ativa e válida no Baserow.";
                }
                else
                {
                    mensagem += $"❓ Status desconhecido: {status}";
                }

                XtraMessageBox.Show(mensagem,
                                  "Status Baserow",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Failures from the service construction, the request or the message building are
                // shown as the translated prefix followed by the exception message.
                XtraMessageBox.Show($"{Gestao.Utilities.Translations.ErroVerificarStatus} " +
                                  $"{ex.Message}",
                                  Gestao.Utilities.Translations.ErroGenerico,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Informa sobre o posicionamento automático do AlertControl
        /// </summary>
        private void btn_reposicionar_notificacao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The message is fixed; this handler moves and changes nothing.
                XtraMessageBox.Show(
                    "ℹ️ O AlertControl gerencia automaticamente seu posicionamento.\n\n" +
                    "A notificação aparecerá no canto inferior direito da tela.",
                    "Informação",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"{Gestao.Utilities.Translations.ErroReposicionarNotificacao} " +
                              $"{ex.Message}",
                              Gestao.Utilities.Translations.ErroGenerico,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
            }
        }

        private void InitializeUpdateManager()
        {
            // Initialize runs synchronously with this form as host before the background task
            // starts, so the manager is set up before any check can use it. A failure here is
            // swallowed, and then no automatic check is scheduled.
            try
            {
                // Inicializar o gerenciador de atualizações
                UpdateNotificationManager.Initialize(this);

                // Agendar verificação inicial automática em background
                _ = Task.Run(async () =>
                {
                    // The startup check runs on a thread-pool task that is discarded rather than
                    // awaited, so the caller is not delayed. After a 5000 ms wait it runs one
                    // ClickOnce check and then starts the hourly chain. Any exception in the task
                    // is swallowed, and if the first check throws, ScheduleNextUpdateCheck is
                    // never reached, so no periodic checks follow.
                    try
                    {
                        // Aguardar 5 segundos para dar tempo da aplicação inicializar completamente
                        await Task.Delay(5000);

                        // Verificar atualizações ClickOnce em background
                        await UpdateNotificationManager.CheckClickOnceUpdatesInBackgroundAsync();

                        // Agendar verificação periódica (a cada 1 hora)
                        ScheduleNextUpdateCheck();
                    }
                    catch (Exception)
                    {
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        private void ShowUpdateNotification(object updateResult)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void ShowStatusBarNotification(VersionInfo versionInfo)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pergunta ao usuário se deseja abrir o gerenciador de atualizações
        /// </summary>
        private void ShowToastNotification(VersionInfo versionInfo)
        {
            try
            {
                // The version text comes from versionInfo.Version; a null versionInfo throws
                // inside the try, the empty catch swallows it, and no box appears. A Yes answer
                // opens the update manager by calling its ribbon handler with null sender and
                // event args, so that handler must not rely on either.
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(
                    $"🔄 Nova versão {versionInfo.Version} está disponível!\n\n" +
                    $"Deseja abrir o gerenciador de atualizações agora?",
                    "Atualização Disponível",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);

                if (result == DialogResult.Yes)
                {
                    btn_atualizacoes_ItemClick(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Agenda a próxima verificação de atualizações
        /// </summary>
        private void ScheduleNextUpdateCheck()
        {
            // Each call starts one fire-and-forget task that waits an hour, checks, and then calls
            // this method again, forming one self-renewing chain per call; calling it twice would
            // run two chains side by side. If the check throws, the empty catch swallows the error
            // and the rescheduling call after it is skipped, which ends the chain.
            _ = Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(TimeSpan.FromHours(1)); // Verificar a cada hora

                    // Verificar se ainda está habilitado antes de continuar
                    if (!IsAutoUpdateNotificationEnabled())
                    {
                        // A disabled result skips this round but keeps the chain alive by
                        // rescheduling, so checks resume on a later hour once the method reports
                        // true.
                        ScheduleNextUpdateCheck(); // Tentar novamente mais tarde
                        return;
                    }

                    await UpdateNotificationManager.CheckClickOnceUpdatesInBackgroundAsync();

                    // Próxima verificação
                    ScheduleNextUpdateCheck();
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Verifica se notificações automáticas estão habilitadas
        /// </summary>
        private bool IsAutoUpdateNotificationEnabled()
        {
            // Both the try body and the catch return true, so callers always see notifications as
            // enabled and the retry branch in ScheduleNextUpdateCheck is not taken.
            try
            {
                // Sempre habilitado
                return true;
            }
            catch
            {
                return true; // Padrão habilitado
            }
        }

        public void SetAutoUpdateNotifications(bool enabled)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void btn_upload_release_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private async void btn_testando_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The whole report is built before anything is shown, so the box appears only
                // after all three requests have finished or hit their 10-second timeout. As an
                // async void handler, it relies on this try block to catch any failure.
                var resultado = await TestarConexaoBaserow();

                DevExpress.XtraEditors.XtraMessageBox.Show(
                    $"═══════════════════════════════════════\n" +
                    $"  TESTE DE CONEXÃO COM BASEROW\n" +
                    $"═══════════════════════════════════════\n\n" +
                    $"{resultado}",
                    "Resultado do Teste Baserow",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    $"Erro durante o teste: {ex.Message}",
                    "Erro no Teste",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Testa a conexão com o Baserow verificando todas as tabelas necessárias
        /// </summary>
        private async Task<string> TestarConexaoBaserow()
        {
            // The three checks share one HttpClient and run strictly in sequence: read the
            // licenses table, write to it, then read the activations table. Each helper catches
            // its own errors and returns text, so a failed step is reported in its own section and
            // the later steps still run. The write step creates a real row in the licenses table
            // every time it succeeds.
            var resultado = new StringBuilder();

            // Configurações do Baserow
            var config = new
            {
                ApiUrl = "https://baserow.example/api",
                Token = "YOUR_BASEROW_API_TOKEN",
                LicensesTableId = 832,
                ActivationsTableId = 831
            };

            using (var client = new HttpClient())
            {
                // The header value is "Token " followed by the token, the scheme Baserow's REST
                // API uses for database tokens.
                client.DefaultRequestHeaders.Add("Authorization", $"Token {config.Token}");
                // A request that runs past this timeout throws a cancellation exception inside the
                // helper and appears as an EXCEÇÃO line for that step instead of stopping the
                // test.
                client.Timeout = TimeSpan.FromSeconds(10);

                // Teste 1: Testar leitura da tabela Licenses
                resultado.AppendLine(await TestarListar(client, config.ApiUrl, config.LicensesTableId, "licenses"));

                // Teste 2: Testar escrita na tabela Licenses
                resultado.AppendLine(await TestarAdicionar(client, config.ApiUrl, config.LicensesTableId));

                // Teste 3: Testar leitura da tabela Activations
                resultado.AppendLine(await TestarListar(client, config.ApiUrl, config.ActivationsTableId, "activations"));

                // The closing banner follows the three sections whatever their outcome.
                resultado.AppendLine("\n═══════════════════════════════════════");
                resultado.AppendLine("  TESTE CONCLUÍDO!");
                resultado.AppendLine("═══════════════════════════════════════");

                return resultado.ToString();
            }
        }

        private async Task<string> TestarListar(System.Net.Http.HttpClient client, string apiUrl, int tableId, string tableName)
        {
            var resultado = new StringBuilder();

            try
            {
                resultado.AppendLine($"\n📋 Testando leitura da tabela '{tableName}'...");

                // Adicionar user_field_names=true para usar nomes em vez de field_XXXX
                var url = $"{apiUrl}/database/rows/table/{tableId}/?user_field_names=true";
                // With user_field_names=true, Baserow keys row fields by their names instead of
                // field ids. The body is read before the status is checked so that an error
                // response's text can be shown as it came.
                var response = await client.GetAsync(url);
                var content = await response.Content.ReadAsStringAsync();

                // The line shows the numeric code and its enum name, for example "200 OK" or "401
                // Unauthorized".
                resultado.AppendLine($"   Status: {(int)response.StatusCode} {response.StatusCode}");

                if (response.IsSuccessStatusCode)
                {
                    var json = System.Text.Json.JsonDocument.Parse(content);
                    // A success body must hold an integer "count"; if it does not, GetProperty or
                    // GetInt32 throws and the step reports an EXCEÇÃO line instead of SUCESSO. For
                    // a count of 3, the line reads "3 registro(s) encontrado(s)" and is followed
                    // by the first row's id.
                    var count = json.RootElement.GetProperty("count").GetInt32();
                    resultado.AppendLine($"   ✅ SUCESSO! {count} registro(s) encontrado(s)");

                    if (count > 0)
                    {
                        resultado.AppendLine($"   Primeiros dados:");
                        var results = json.RootElement.GetProperty("results");
                        // The loop breaks after its first pass, so only the first element of
                        // "results" is printed, and an empty array prints nothing.
                        foreach (var result in results.EnumerateArray())
                        {
                            resultado.AppendLine($"   - ID: {result.GetProperty("id")}");
                            break; // Mostrar apenas o primeiro
                        }
                    }
                }
                else
                {
                    resultado.AppendLine($"   ❌ ERRO! {content}");
                }
            }
            catch (Exception ex)
            {
                resultado.AppendLine($"   ❌ EXCEÇÃO: {ex.Message}");
            }

            return resultado.ToString();
        }

        private async Task<string> TestarAdicionar(System.Net.Http.HttpClient client, string apiUrl, int tableId)
        {
            var resultado = new StringBuilder();

            try
            {
                // Same URL form as the read test but sent as a POST, so a successful run leaves a
                // new row in the table, and the ID shown is read from the created row in the
                // response body.
                resultado.AppendLine($"\n✏️ Testando escrita na tabela {tableId}...");

                var url = $"{apiUrl}/database/rows/table/{tableId}/?user_field_names=true";
                // An empty row: Baserow fills every field with its default.
                var response = await client.PostAsync(url, new StringContent("{}", Encoding.UTF8, "application/json"));
                var content = await response.Content.ReadAsStringAsync();

                resultado.AppendLine($"   Status: {(int)response.StatusCode} {response.StatusCode}");

                // A non-success status prints the raw response body so the server's own error text
                // is visible in the report.
                if (response.IsSuccessStatusCode)
                {
                    var json = System.Text.Json.JsonDocument.Parse(content);
                    resultado.AppendLine($"   ✅ SUCESSO! Registro criado com ID {json.RootElement.GetProperty("id")}");
                }
                else
                {
                    resultado.AppendLine($"   ❌ ERRO! {content}");
                }
            }
            catch (Exception ex)
            {
                resultado.AppendLine($"   ❌ EXCEÇÃO: {ex.Message}");
            }

            return resultado.ToString();
        }
    }
}
