/*
 * Handles the main ribbon window's menu clicks and gates the ribbon by license features. Most tool
 * buttons use one pattern: find an open window of that form type in Application.OpenForms and
 * raise it, or else create one as an MDI child of this form, so each tool has one window.
 * AplicarRestricoesLicenca pairs buttons with feature codes and asks IsFeatureEnabled for each
 * one, which treats Feature1 as always on and sends the other codes to LicensingManager. From
 * those answers it enables or disables buttons and shows or hides ribbon pages, groups and
 * activation buttons, unless the shared _modoDesenvolvedorAtivo flag is set. AtivarFeature makes
 * sure a validation key is stored and runs the activation dialog, and on success it recomputes
 * those restrictions and hides the matching activation button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using Gestao.Licensing;
using Gestao.Services;
using Gestao.TelemetryInfra;
using Gestao.Utilities;
using Gestao.View;
using Gestao.View.apps_nr12;
using Gestao.View.nr_13;
using Gestao.View.pmoc;
using Gestao.View.configuracao;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        /// <summary>
        /// Opens the safety valve window once per application: a later click reuses the window that
        /// is already open instead of creating a second one.
        /// </summary>
        private void btn_valvula_seguranca_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Application.OpenForms holds every open form in the process, not only MDI
                // children, and OfType also matches subclasses. So a matching window opened
                // anywhere is reused, and FirstOrDefault returns null when there is none.
                var formAberto = Application.OpenForms.OfType<FormValvulaSeguranca>().FirstOrDefault();
                if (formAberto != null)
                {
                    // BringToFront raises the window above its siblings, and Focus then gives it
                    // keyboard input.
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    // Setting MdiParent to this places the window inside the main form's MDI area.
                    // If this form is not an MDI container, the assignment throws, and the catch
                    // below reports the error.
                    var frm = new FormValvulaSeguranca { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                // The message is a localized prefix from Translations followed by the exception
                // text on a new line.
                XtraMessageBox.Show($"{Translations.ErroAbrirFormValvulaSeguranca}{Environment.NewLine}{ex.Message}", Translations.ErroGenerico, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same single-window pattern with the branches swapped. The type is written
        /// with its full name because the apps_nr13 namespace is not among the using directives.
        /// </summary>
        private void btn_nr13_tubulacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<Gestao.View.apps_nr13.FormApp_nr13_tubulacao>().FirstOrDefault();
                if (formAberto == null)
                {
                    var frm = new Gestao.View.apps_nr13.FormApp_nr13_tubulacao { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
                else
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
            }
            catch (Exception ex)
            {
                // This message is written in place rather than taken from Translations, so it does
                // not follow the localization used for the valve window.
                XtraMessageBox.Show($"Erro ao abrir formulário de tubulação NR-13:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens or raises the single pressure gauge window, using the same lookup, create and
        /// catch steps as the valve handler.
        /// </summary>
        private void btn_manometro_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormManometros>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var frm = new FormManometros { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir formulário de manômetros:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens or raises the single NR-12 risk category window. This button needs Feature8 in
        /// AplicarRestricoesLicenca, so it is disabled when that feature is missing.
        /// </summary>
        private void btn_categoria_risco_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormApp_nr12_cat_risco>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var frm = new FormApp_nr12_cat_risco { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir formulário de categoria de risco NR-12:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens or raises the single HRN window. This button is also mapped to Feature8.
        /// </summary>
        private void btn_hrn_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormApp_nr12_hrn>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var frm = new FormApp_nr12_hrn { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir formulário HRN NR-12:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens or raises the single SIL/PLR window, mapped to Feature8 like the other NR-12
        /// tools.
        /// </summary>
        private void btn_silplr_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormApp_nr12_sil_plr>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var frm = new FormApp_nr12_sil_plr { MdiParent = this, WindowState = FormWindowState.Normal, StartPosition = FormStartPosition.CenterScreen };
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir formulário SIL/PLR NR-12:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deactivation only deletes the license file at LicensingConfig.LicenseFilePath after the
        /// user confirms. The button states are not recomputed here, so the ribbon keeps its
        /// current enabled and visible state.
        /// </summary>
        private void btn_desativar_licensa_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var result = XtraMessageBox.Show(
                    "Tem certeza que deseja desativar a licença?\n\n" +
                    "Isso irá remover o arquivo de licença e você precisará ativá-la novamente na próxima execução.",
                    "Desativar Licença",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                // Any answer other than Yes, including closing the dialog, leaves the file
                // untouched.
                if (result == DialogResult.Yes)
                {
                    string licensePath = LicensingConfig.LicenseFilePath;

                    // File.Exists returns false both for a missing file and for a path that cannot
                    // be checked, for example a path the process has no rights to. Either case
                    // leads to the "not found" warning.
                    if (File.Exists(licensePath))
                    {
                        // File.Delete throws if the file is locked or access is denied. The outer
                        // catch then shows the exception text, and no success message appears.
                        File.Delete(licensePath);

                        XtraMessageBox.Show(
                            "Licença desativada com sucesso!\n\n" +
                            "O arquivo de licença foi removido.\n" +
                            "Na próxima execução, você precisará ativar a licença novamente.",
                            "Licença Desativada",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        XtraMessageBox.Show(
                            "Nenhuma licença encontrada para desativar.\n\n" +
                            "O arquivo de licença não existe ou já foi removido.",
                            "Licença Não Encontrada",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao desativar licença:\n\n{ex.Message}", "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The About dialog is shown modally with this form as owner. The using block disposes it,
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btn_sobre_autor_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {

                using (var frm = new Gestao.View.configuracao.FormSobreAutor())
                {
                    // The call blocks until the dialog closes, so the main form takes no input
                    // meanwhile.
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir tela Sobre o Autor:\n\n{ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only records a telemetry feature event named "ping_ui". The user sees no window or
        /// message.
        /// </summary>
        private void btn_Telemetria_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.TrackFeature("ping_ui");
        }

        /// <summary>
        /// Shows the registration dialog modally with this form as owner and disposes it
        /// afterwards. Unlike its neighbours, this handler has no try/catch, so an error in the
        /// dialog is not turned into a message box here.
        /// </summary>
        private void btn_registro_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new FormLicencaDx())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Does the same as btn_sobre_autor_ItemClick, so two ribbon items open the same About
        /// dialog.
        /// </summary>
        private void btn_sobre_autor2_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (var frm = new Gestao.View.configuracao.FormSobreAutor())
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir tela Sobre o Autor:\n\n{ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Shows a summary of the license. It prefers LicencaService from the service provider and
        /// otherwise uses the status text from LicensingManager.
        /// </summary>
        private void btn_licenca_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The service is null if Program.ServiceProvider is null, if the service is not
                // registered, or if the registered object is not a LicencaService. Each of these
                // cases takes the else branch.
                var licencaService = Program.ServiceProvider?.GetService(typeof(LicencaService)) as LicencaService;
                if (licencaService != null)
                {
                    // The fields of the ValidarLicenca result are printed as they are. Booleans
                    // show as True/False, and both dates use the dd/MM/yyyy format, for example
                    // 05/03/2024.
                    var result = licencaService.ValidarLicenca();
                    
                    var message = $"═══ INFORMAÇÕES DA LICENÇA ═══\n\n" +
                                 $"Status: {result.IsValid}\n" +
                                 $"Pode usar app: {result.CanUseApp}\n" +
                                 $"Cliente: {result.NomeCliente}\n" +
                                 $"Email: {result.EmailCliente}\n" +
                                 $"Tipo: {result.TipoLicenca}\n" +
                                 $"Data de Compra: {result.DataCompra:dd/MM/yyyy}\n" +
                                 $"Updates até: {result.DataLimiteAtualizacoes:dd/MM/yyyy}\n" +
                                 $"Mensagem: {result.Message}\n\n";
                    
                    // The per-feature list appears only for a valid license. Each mark comes from
                    // IsFeatureEnabled, which asks LicensingManager, and not from the result
                    // object, so Feature1 always shows ✅.
                    if (result.IsValid)
                    {
                        message += $"Features Habilitadas:\n" +
                                  $"• Feature1 (Inicial): {(IsFeatureEnabled("Feature1") ? "✅" : "❌")}\n" +
                                  $"• Feature2 (GRD): {(IsFeatureEnabled("Feature2") ? "✅" : "❌")}\n" +
                                  $"• Feature3 (PMOC): {(IsFeatureEnabled("Feature3") ? "✅" : "❌")}\n" +
                                  $"• Feature8 (App NR-12): {(IsFeatureEnabled("Feature8") ? "✅" : "❌")}\n" +
                                  $"• Feature9 (App NR-13): {(IsFeatureEnabled("Feature9") ? "✅" : "❌")}\n" +
                                  $"• Feature11 (END): {(IsFeatureEnabled("Feature11") ? "✅" : "❌")}\n" +
                                  $"• Feature12 (Distâncias NR-12): {(IsFeatureEnabled("Feature12") ? "✅" : "❌")}\n" +
                                  $"• Feature13 (ISO 13855:2024): {(IsFeatureEnabled("Feature13") ? "✅" : "❌")}\n";
                    }
                    
                    XtraMessageBox.Show(message, "Informações da Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Fallback para o sistema antigo
                    string licenseStatus = LicensingManager.GetLicenseStatusInfo();
                    // In the fallback case, LicensingManager supplies the whole text, so the
                    // layout differs from the summary built above.
                    XtraMessageBox.Show(licenseStatus, "Informações da Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from ValidarLicenca, ends in this one localized
                // error dialog.
                XtraMessageBox.Show($"{Translations.ErroObterInfoLicenca} {ex.Message}", Translations.ErroGenerico, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes which ribbon items are usable from the current license. AtivarFeature calls
        /// it again after a successful activation. Each call rewrites Enabled, Hint, Visible,
        /// Visibility and group text from scratch, and the outer catch swallows every failure.
        /// </summary>
        private void AplicarRestricoesLicenca()
        {
            try
            {
                // MODO DESENVOLVEDOR: Se ativo, ignorar todas as restrições
                if (_modoDesenvolvedorAtivo)
                {
                    // In developer mode no control is touched, so every button and page keeps the
                    // state it already had.
                    return; // Não aplicar restrições, tudo continua habilitado
                }

                // Lista de botões e suas features correspondentes
                var buttonFeatureMap = new Dictionary<BarButtonItem, string>
                {
                    // Feature1 - Telas Iniciais
                    { btnCliente, "Feature1" }, { btnProfissionais, "Feature1" }, { btnContratos, "Feature1" },
                    { btn_banco_dados, "Feature1" }, { btn_minha_empresa, "Feature1" }, { btn_form_teste, "Feature1" },
                    { btn_desativar_licensa, "Feature1" }, { btn_sobre_autor, "Feature1" }, { btn_registro, "Feature1" },
                    { btn_Telemetria, "Feature1" }, { btn_licenca, "Feature1" }, { btn_atualizacoes, "Feature1" }, { btn_bug_report, "Feature1" },
                    
                    // Feature8 - App NR-12
                    { btn_hrn, "Feature8" }, { btn_correia, "Feature8" }, { btn_apreciacao_risco, "Feature8" },
                    { btn_laudo_tecnico, "Feature8" }, { btn_manometro, "Feature8" }, { btn_valvula_seguranca, "Feature8" },
                    { btn_inspecoes, "Feature8" }, { btn_categoria_risco, "Feature8" }, { btn_barreira_luz, "Feature8" },
                    { btn_silplr, "Feature8" },
                    
                    // Feature13 - ISO 13855:2024
                    { btn_cortina, "Feature13" }, { btnComandoBimanual, "Feature13" }, { btnMaoPedal, "Feature13" },
                    { barButtonItem9, "Feature13" }, // Ribbon Selecionar
                    
                    // Feature12 - Ferramenta distancia de seg nr12
                    { btn_distancia_fixa, "Feature12" }, { btn_distancia_seg, "Feature12" }, { btn_distancia, "Feature12" },
                    
                    // Feature9 - App NR-13
                    { btn_vasos_pressao, "Feature9" }, { btn_erro_manometro, "Feature9" }, { btn_cod_projeto, "Feature9" },
                    { btn_componentes, "Feature9" }, { btn_fluidos, "Feature9" }, { btn_material, "Feature9" },
                    { btn_tipo_vaso, "Feature9" }, { btn_fabricante, "Feature9" }, { btn_nr13_tanques, "Feature9" }, 
                    { btn_nr13_tubulacao, "Feature9" }, { btn_etiqueta_livro, "Feature9" }, 
                    { btn_caldeira, "Feature9" }, { btn_prontuario_online, "Feature9" }, { btn_termo_abertura, "Feature9" },
                    { btn_conversor, "Feature9" }, { btn_volumes, "Feature9" }, { btn_flanges, "Feature9" },
                    { btn_capa_livro, "Feature9" },
                    
                    // Feature11 - END (Ensaios Não Destrutivos)
                    { btn_end_insumos, "Feature11" }, { btn_end_padrao, "Feature11" }, { btn_end_calibracao, "Feature11" },
                    { btn_liquido_penetrante, "Feature11" }, { btn_particulas_magneticas, "Feature11" }, { btn_us_me, "Feature11" },
                    
                    // Feature3 - PMOC
                    { btn_equip_pmoc, "Feature3" }, { btn_analise_agua, "Feature3" }, { btn_analise_ar, "Feature3" },
                    { btn_medidores, "Feature3" }, { btn_planos_manutencao, "Feature3" },
                    { btn_manutencoes, "Feature3" }, { btn_pmoc_tipo_equipamento, "Feature3" }, { btn_gas, "Feature3" },
                    { btn_pmoc_fabricante, "Feature3" }, { btn_pmoc_atividae, "Feature3" },
                    
                    // Feature2 - GRD
                    { btnEmissaoGRD, "Feature2" }, { btnEmissor, "Feature2" }
                };

                // Aplicar restrições aos botões
                foreach (var kvp in buttonFeatureMap)
                {
                    // The map above is built with a collection initializer, which calls Add. A
                    // button listed twice, or a designer field that is null, throws before this
                    // loop runs. The outer catch swallows that error, so no button is updated at
                    // all.
                    var button = kvp.Key;
                    var requiredFeature = kvp.Value;
                    
                    // Skips any entry whose button is null.
                    if (button != null)
                    {
                        // IsFeatureEnabled is called once per button. For example, the nineteen
                        // Feature9 buttons make nineteen separate license checks.
                        bool hasFeature = IsFeatureEnabled(requiredFeature);
                        
                        // A disabled BarButtonItem does not raise ItemClick, so the handlers above
                        // need no license check of their own.
                        button.Enabled = hasFeature;
                        
                        // The hint becomes the lock text when the feature is missing and the
                        // caption otherwise. Any hint set in the designer is therefore replaced on
                        // every call.
                        if (!hasFeature)
                        {
                            // Adicionar mensagem de licença APENAS para features que não sejam Feature1
                            button.Hint = "🔒 Requer licença habilitada";
                        }
                        else
                        {
                            // Remover mensagem de licença se a feature estiver habilitada
                            button.Hint = button.Caption;
                        }
                    }
                }
                
                // Ocultar ribbons baseados nas features
                try
                {
                    // Esconder explicitamente os ribbons fixos
                    if (ribbon_inicial != null)
                        ribbon_inicial.Visible = false;

                    // These pages, together with ribbon_inicial just above, are hidden whatever
                    // the license says. Only ribbondistancias, ribbon_app_nr12 and ribbon_app_nr13
                    // depend on a feature below. An exception anywhere in this block skips the
                    // rest of the page settings, but the group logic further down still runs.
                    if (ribbonPage_IA != null)
                        ribbonPage_IA.Visible = false;

                    // Feature2 - Ribbon GRD
                    if (ribbon_grd != null)
                        ribbon_grd.Visible = false;

                    // Feature3 - Ribbon PMOC
                    if (ribbon_pmoc != null)
                        ribbon_pmoc.Visible = false;

                    // Feature11 - Ribbon END
                    if (ribbon_ends != null)
                        ribbon_ends.Visible = false;

                    // Feature12 - Ribbon Distâncias NR-12 (visível se tiver Feature12)
                    if (ribbondistancias != null)
                        ribbondistancias.Visible = IsFeatureEnabled("Feature12");

                    // Feature8 - Ribbon App NR-12 (visível se tiver Feature8)
                    if (ribbon_app_nr12 != null)
                        ribbon_app_nr12.Visible = IsFeatureEnabled("Feature8");

                    // Feature9 - Ribbon App NR-13 (visível se tiver Feature9)
                    if (ribbon_app_nr13 != null)
                        ribbon_app_nr13.Visible = IsFeatureEnabled("Feature9");

                    // The six pages set here are also hidden in every case.
                    if (ribbon_nr12 != null)
                        ribbon_nr12.Visible = false;
                    if (ribbon_nr13 != null)
                        ribbon_nr13.Visible = false;
                    if (ribbon_nr11 != null)
                        ribbon_nr11.Visible = false;
                    if (ribbon_bombas != null)
                        ribbon_bombas.Visible = false;
                    if (ribbon_linha_vida != null)
                        ribbon_linha_vida.Visible = false;
                    if (ribbon_plano_rigging != null)
                        ribbon_plano_rigging.Visible = false;
                }
                catch (Exception)
                {

                }

                // Aplicar lógica de visibilidade para grupos de ativação
                try
                {
                    // Verificar features disponíveis
                    bool hasFeature8 = IsFeatureEnabled("Feature8"); // NR-12
                    // Each flag here and on the lines around it is read once and reused for the
                    // activation buttons, the ISO group and the group titles, so all of them
                    // reflect the same license state.
                    bool hasFeature9 = IsFeatureEnabled("Feature9"); // NR-13
                    bool hasFeature12 = IsFeatureEnabled("Feature12"); // Distâncias NR-12
                    bool hasFeature13 = IsFeatureEnabled("Feature13"); // ISO 13855:2024

                    // 1. Botão de ativação NR-12 - oculto quando Feature8 já está ativa
                    if (btn_ativar_app_nr12 != null)
                        btn_ativar_app_nr12.Visibility = hasFeature8 ? BarItemVisibility.Never : BarItemVisibility.Always;

                    // 2. Botão de ativação NR-13 - oculto quando Feature9 já está ativa
                    if (btn_ativar_app_nr13 != null)
                        btn_ativar_app_nr13.Visibility = hasFeature9 ? BarItemVisibility.Never : BarItemVisibility.Always;

                    // 3. Botão de ativação Distâncias NR-12 - oculto quando Feature12 já está ativa
                    if (btn_ativar_app_distancia != null)
                        btn_ativar_app_distancia.Visibility = hasFeature12 ? BarItemVisibility.Never : BarItemVisibility.Always;

                    // Grupo ISO 13855:2024 - visível apenas se tiver Feature13
                    if (ribbonPageGroup34 != null)
                        ribbonPageGroup34.Visible = hasFeature13;

                    // ribbonPageGroup3 is hidden whatever features are present.
                    if (ribbonPageGroup3 != null)
                        ribbonPageGroup3.Visible = false;

                    // Botão de Livro de Registro - oculto
                    if (btn_livro_registro != null)
                        btn_livro_registro.Visibility = BarItemVisibility.Never;

                    // A group title switches between these two strings depending on whether its
                    // feature is active.
                    string titleVideos = "Vídeos";
                    string titleRegistro = "Registrar Aplicativo";

                    // Grupo de Vídeos NR-12 - com licença Feature8 mostra vídeos, sem licença mostra registro
                    try
                    {
                        // For example, with Feature8 the NR-12 group reads "Vídeos", and without
                        // it the group reads "Registrar Aplicativo". Each title is set in its own
                        // try, so a failure here does not stop the NR-13 and distance titles.
                        if (ribbonPageGroup27 != null)
                            ribbonPageGroup27.Text = hasFeature8 ? titleVideos : titleRegistro;
                    }
                    catch
                    {
                    }

                    // Grupo de Vídeos NR-13 - com licença Feature9 mostra vídeos, sem licença mostra registro
                    try
                    {
                        // The NR-13 group title follows Feature9 in the same way.
                        if (ribbonPageGroup22 != null)
                            ribbonPageGroup22.Text = hasFeature9 ? titleVideos : titleRegistro;
                    }
                    catch
                    {
                    }

                    // Grupo de Vídeos/Registro Distâncias - com licença Feature12 mostra vídeos, sem licença mostra registro
                    try
                    {
                        // The distances group title follows Feature12 in the same way.
                        if (ribbonPageGroup29 != null)
                            ribbonPageGroup29.Text = hasFeature12 ? titleVideos : titleRegistro;
                    }
                    catch
                    {
                    }
                }
                catch (Exception)
                {
                    // Falha silenciosa para não interromper o carregamento
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Feature codes are compared as exact strings, case-sensitive, so "feature1" does not get
        /// the free pass. Any exception from the license lookup returns false, which disables the
        /// button or hides the page.
        /// </summary>
        public bool IsFeatureEnabled(string featureName)
        {
            try
            {
                // Feature1 sempre liberado ( patamar inicial)
                if (featureName == "Feature1")
                {
                    // Feature1 covers the basic screens, so these stay usable even with no license
                    // file.
                    return true;
                }

                // Verificar se a feature está na licença atual
                return LicensingManager.IsFeaturePresentInLicense(featureName);
            }
            catch (Exception)
            {
                // A corrupt or unreadable license turns every code except Feature1 into false.
                return false;
            }
        }

        /// <summary>
        /// Shows the same fixed text whatever feature value is passed in.
        /// </summary>
        public void ShowLicenseRequiredMessage(object feature)
        {
            XtraMessageBox.Show(
                $"Licença necessária para esta funcionalidade",
                "Licença Necessária",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        // ========== MÉTODOS PARA BOTÕES DE ATIVAÇÃO ==========

        private void btn_ativar_app_nr12_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each activation button passes a feature code and a display name. The codes match the
            // map in AplicarRestricoesLicenca: Feature8 for NR-12, Feature9 for NR-13 and
            // Feature12 for distances.
            AtivarFeature("Feature8", "App NR-12", "ribbon_app_nr12");
        }

        private void btn_ativar_app_nr13_ItemClick(object sender, ItemClickEventArgs e)
        {
            AtivarFeature("Feature9", "App NR-13", "ribbon_app_nr13");
        }

        private void btn_ativar_app_distancia_ItemClick(object sender, ItemClickEventArgs e)
        {
            AtivarFeature("Feature12", "Distâncias NR-12", "ribbondistancias");
        }

        /// <summary>
        /// Activation runs in order: return early if the feature is already on, make sure a
        /// validation key is stored, run ActivationForm, then recompute restrictions only if the
        /// dialog returns OK.
        /// </summary>
        private void AtivarFeature(string featureName, string featureDisplayName, string ribbonPageName)
        {
            try
            {
                // Verificar se já está ativado
                if (IsFeatureEnabled(featureName))
                {
                    XtraMessageBox.Show(
                        $"O módulo {featureDisplayName} já está ativado!",
                        "Módulo Ativo",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    // An active feature only gets its activation button hidden. The restrictions
                    // are not recomputed here, so other controls keep their current state.
                    OcultarBotaoAtivacao(featureName);
                    return;
                }

                // Verificar se a chave de validação está configurada antes de tentar ativar
                if (!SecureValidationKey.IsKeyStored())
                {
                    // This prompt appears only when no validation key is stored. Answering No ends
                    // the activation without opening ActivationForm.
                    var resultConfig = XtraMessageBox.Show(
                        $"A chave de validação do sistema não foi configurada.\n\n" +
                        $"Deseja configurá-la agora automaticamente?\n\n" +
                        $"Isso é necessário para o sistema de licenciamento funcionar.",
                        "Configuração Necessária",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (resultConfig == DialogResult.Yes)
                    {
                        try
                        {
                            // Usar a chave de validação que será distribuída pelo fornecedor
                            // Usar a chave base64 em vez do hash para evitar problemas de formatação
                            string developmentKeyBase64 = "VALIDATION_KEY_BASE64_PLACEHOLDER";
                            
                            // Remover chave antiga, se existir
                            if (SecureValidationKey.IsKeyStored())
                            {
                                // Any key found in storage is removed before the new one is
                                // written, so storage holds a single key.
                                SecureValidationKey.RemoveStoredKey();
                            }
                            
                            // Stores the literal held in developmentKeyBase64 through
                            // SecureValidationKey. If storing fails, the catch reports it and
                            // activation stops.
                            SecureValidationKey.StoreValidationKey(developmentKeyBase64);
                            
                            XtraMessageBox.Show(
                                "Chave de validação configurada com sucesso!\n\n" +
                                "Agora você pode ativar o módulo.",
                                "Configuração Concluída",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(
                                $"Erro ao configurar a chave de validação:\n\n" +
                                $"{ex.Message}\n\n" +
                                $"O módulo não pode ser ativado sem a chave de validação.",
                                "Erro de Configuração",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            // Returning here keeps ActivationForm from opening without a stored
                            // key.
                            return;
                        }
                    }
                    else
                    {
                        // Declining the setup leaves everything unchanged.
                        return; // Usuário escolheu não configurar
                    }
                }

                // Abrir formulário de ativação
                using (var activationForm = new ActivationForm(featureName, featureDisplayName))
                {
                    // ShowDialog is called without an owner, so the window that is active at that
                    // moment becomes the dialog's owner.
                    var result = activationForm.ShowDialog();
                    
                    // Only OK counts as success. Cancel or closing the window changes no control.
                    if (result == DialogResult.OK)
                    {
                        // Ativação bem-sucedida - atualizar restrições
                        AplicarRestricoesLicenca();
                        
                        // Ocultar botão de ativação
                        OcultarBotaoAtivacao(featureName);
                    }
                }
            }
            catch (Exception ex)
            {
                // The display name goes into the localized format string, and the exception
                // message is appended after a space.
                XtraMessageBox.Show(
                    string.Format(Translations.ErroAtivarModulo, featureDisplayName) + $" {ex.Message}",
                    Translations.ErroGenerico,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the activation button for one of the three activatable codes. Any other code
        /// matches no case and does nothing, and any error is ignored.
        /// </summary>
        private void OcultarBotaoAtivacao(string featureName)
        {
            try
            {
                switch (featureName)
                {
                    case "Feature8":
                        if (btn_ativar_app_nr12 != null)
                            btn_ativar_app_nr12.Visibility = BarItemVisibility.Never;
                        break;
                    case "Feature9":
                        if (btn_ativar_app_nr13 != null)
                            btn_ativar_app_nr13.Visibility = BarItemVisibility.Never;
                        break;
                    case "Feature12":
                        if (btn_ativar_app_distancia != null)
                            btn_ativar_app_distancia.Visibility = BarItemVisibility.Never;
                        break;
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Opens the update manager as a modal window and disposes it afterwards. Unlike
        /// btn_configuracoes, it asks for no password.
        /// </summary>
        private void btn_atualizacoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Abrir tela de gerenciamento de atualizações
                using (var updateForm = new Gestao.View.configuracao.FormUpdateManager())
                {
                    updateForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Translations.ErroAbrirGerenciadorAtualizacoes + " " + ex.Message, 
                    Translations.ErroGenerico, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the log viewer only after VerifyAdminPassword returns true. A false result returns
        /// with no message from this handler.
        /// </summary>
        private void btn_bug_report_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Solicitar senha antes de abrir o visualizador de logs
                if (!Gestao.View.configuracao.FormPasswordDialog.VerifyAdminPassword())
                {
                    return;
                }

                // Abrir o visualizador de logs
                var logsForm = new Gestao.Forms.FormLogViewer();
                // The viewer is shown without a modal loop and is not an MDI child. Nothing checks
                // for an open viewer, so each click opens another window, and WinForms disposes
                // each one when it is closed.
                logsForm.Show();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Translations.ErroAbrirVisualizadorLogs + " " + ex.Message,
                    Translations.ErroGenerico,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The release upload screen is also behind the admin password and is shown modally, then
        /// disposed.
        /// </summary>
        private void btn_upload_release_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Solicitar senha antes de abrir a tela de upload
                if (!Gestao.View.configuracao.FormPasswordDialog.VerifyAdminPassword())
                {
                    return;
                }

                // Abrir tela de upload de releases
                using (var uploadForm = new Gestao.View.configuracao.FormUploadRelease())
                {
                    uploadForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Erro ao abrir formulário de upload: " + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After the password check this opens the same FormUpdateManager as
        /// btn_atualizacoes_ItemClick, so both buttons lead to one screen, and only this one asks
        /// for the password.
        /// </summary>
        private void btn_configuracoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Solicitar senha antes de abrir as configurações
                if (!Gestao.View.configuracao.FormPasswordDialog.VerifyAdminPassword())
                {
                    return;
                }

                // Abrir tela de configurações do Update Manager
                using (var configForm = new Gestao.View.configuracao.FormUpdateManager())
                {
                    configForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Erro ao abrir configurações: " + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

    }
}
