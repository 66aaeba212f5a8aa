/*
 * Routes clicks on the main ribbon's buttons to child windows and fills in the status bar's
 * version label. Most handlers follow the same steps. They look for an open form of the target
 * type in Application.OpenForms and, if one is found, bring it forward and focus it. Otherwise
 * they create the form, attach it to this form as an MDI child, give it normal, centered placement
 * and show it; any exception becomes an error box built from a localized prefix and the exception
 * message. Another group of handlers passes a form type and a caption to
 * FormularioUtils.AbrirFormulario instead. The database button shows a modal dialog and, only on
 * OK, refreshes the status bar and asks for a restart.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Gestao.Utilities;
using Gestao.Utils;
using Gestao.View;
using Gestao.View.apps;
using Gestao.View.apps_nr13;
using Gestao.View.grd;
using Gestao.View.nr_12;
using Gestao.View.nr_13;
using Gestao.View.pmoc;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        /// <summary>
        /// Configura as informações de versão dinamicamente do assembly
        /// </summary>
        private void ConfigurarInformacoesVersao()
        {
            // Reading the assembly version and looking up the localized text both sit inside this
            // try, so a failure in either one still leaves some version text in the label.
            try
            {
                // GetExecutingAssembly returns the assembly that contains this code, so the number
                // shown is the version of the assembly this form is compiled into, not that of a
                // referenced library.
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                var versionString = version != null ? $"{version.Major}.{version.Minor}.{version.Build}" : "1.0.0";

                // The label text is the prefix from LanguageManager, one space, then the version
                // string, for example the prefix followed by " 2.3.7".
                var versaoTexto = LanguageManager.GetString("StatusVersao", "Versão:") + " " + versionString;
                // When the label field is null, nothing is written and the method returns without
                // raising anything.
                if (statusLabelVersao != null)
                {
                    statusLabelVersao.Text = versaoTexto;
                }
            }
            catch (Exception)
            {
                // Em caso de erro, usar versão fixa
                if (statusLabelVersao != null)
                {
                    // Reached on any exception in the try. The prefix comes from
                    // Translations.StatusVersao instead of LanguageManager, and the number is a
                    // fixed four-part value, so this text has a different shape from the
                    // three-part value written on success.
                    statusLabelVersao.Text = Translations.StatusVersao + " 1.0.5.0";
                }
            }
        }
        /// <summary>
        /// Opens the GRD form as a single MDI child, so repeated clicks reuse the window that is
        /// already open instead of stacking copies.
        /// </summary>
        private void btnEmissaoGRD_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions from the lookup, from the form's constructor or from Show all land in the
            // catch below, so a failure to open never leaves the ribbon event handler.
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormGRD>().FirstOrDefault();
                // OfType matches the type and any subclass of it, and FirstOrDefault takes the
                // first match in the order the forms were opened. Null means no instance is open,
                // so a new one is made.
                if (formAberto != null)
                {
                    // BringToFront raises the existing child above its siblings in the MDI area,
                    // and Focus then moves keyboard input to it. The form's fields and data stay
                    // as they were.
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    // A new instance is created only on this branch, which keeps at most one form
                    // of this type (or a subclass) open through this button.
                    var formGRD = new FormGRD();
                    // MdiParent is set before Show, so the form opens inside this main window's
                    // client area rather than as a separate top-level window.
                    formGRD.MdiParent = this;
                    // Normal state opens the child at its own size, not minimized or maximized.
                    formGRD.WindowState = FormWindowState.Normal;
                    formGRD.StartPosition = FormStartPosition.CenterScreen;
                    // Show returns at once because the form is not modal. The handler ends while
                    // the child stays open and keeps running on its own.
                    formGRD.Show();
                }
            }
            catch (Exception ex)
            {
                // The message is the localized text, a line break, then the exception's own
                // message. The caption is the literal "Erro".
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    LanguageManager.GetString("ErroAbrirFormGRD") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same open-or-reuse flow as the GRD handler, applied to FormEmissor, with the error key
        /// ErroAbrirFormEmissor.
        /// </summary>
        private void btnEmissor_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormEmissor>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formEmissor = new FormEmissor();
                    formEmissor.MdiParent = this;
                    formEmissor.WindowState = FormWindowState.Normal;
                    formEmissor.StartPosition = FormStartPosition.CenterScreen;
                    formEmissor.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    LanguageManager.GetString("ErroAbrirFormEmissor") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike the other handlers, this one shows a modal form and does not check OpenForms
        /// first, so each click builds a new dialog.
        /// </summary>
        private void btn_banco_dados_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The catch also covers failures inside ConfigurarStatusBar and in the confirmation
            // box shown after a save.
            try
            {
                // Abrir o formulário de configuração
                using (var formConfig = new FormBancoDados())
                {
                    // ShowDialog blocks until the dialog closes, and the using block disposes the
                    // dialog afterwards. Only DialogResult.OK goes on to refresh the status bar
                    // and show the restart notice; Cancel or closing the window does neither.
                    if (formConfig.ShowDialog() == DialogResult.OK)
                    {
                        // Atualizar a barra de status
                        ConfigurarStatusBar();

                        // Informar que é necessário reiniciar o aplicativo
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            LanguageManager.GetString("ConfigBancoSalvaSucesso", "Configuração do banco de dados salva com sucesso!") + Environment.NewLine + Environment.NewLine +
                            "Reinicie o aplicativo para aplicar as mudanças.",
                            "Configuração Salva",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown for any failure to build or show the dialog, or in the steps that follow
                // OK, with the literal caption "Erro".
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    LanguageManager.GetString("ErroAbrirFormBancoDados") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same single-instance steps for the company data form, with the error text taken from the
        /// key ErroAbrirFormDadosEmpresa.
        /// </summary>
        private void btn_minha_empresa_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormMinhaEmpresa>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formMinhaEmpresa = new FormMinhaEmpresa();
                    formMinhaEmpresa.MdiParent = this;
                    formMinhaEmpresa.WindowState = FormWindowState.Normal;
                    formMinhaEmpresa.StartPosition = FormStartPosition.CenterScreen;
                    formMinhaEmpresa.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    LanguageManager.GetString("ErroAbrirFormDadosEmpresa") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// From here on, several handlers pass this main form and a readable caption to
        /// FormularioUtils.AbrirFormulario, and the generic type argument picks the form class.
        /// These handlers have no try/catch of their own.
        /// </summary>
        private void btn_vasos_pressao_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<FormApp_nr13_vasos_pressao>(this, "vasos de pressão NR-13");
        }

        private void btn_erro_manometro_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The calibration error table opens through the same helper call. Only the type
            // argument and the caption change.
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Erro_Manometro>(this, "Cadastro de Erro Manômetros - Calibração");
        }

        private void btn_cod_projeto_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_Cod_Projeto>(this, "Códigos de Projeto");
        }

        private void btn_componentes_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_Componentes>(this, "Componentes do Vaso de Pressão");
        }

        private void btn_fluidos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The caption is passed to the helper exactly as written, so any change to this text
            // changes what the helper receives.
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_fluidos>(this, "Cadastro de Fluídos");
        }

        private void btn_material_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_Material>(this, "Cadastro de Material");
        }

        private void btn_tipo_vaso_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_Tipo_Vaso>(this, "Cadastro de Tipo de Vaso");
        }

        private void btn_fabricante_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_tab_Nr13_Fab_Vaso>(this, "Fabricantes - Vasos de pressão");
        }

        /// <summary>
        /// The PMOC lookup tables below follow the same one-line call, each with its own form class
        /// from the pmoc namespace.
        /// </summary>
        private void btn_pmoc_tipo_equipamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_pmoc_tipo_equipamento>(this, "Tipos de Equipamento - PMOC");
        }
        private void btn_gas_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_pmoc_Gas>(this, "Gases - PMOC");
        }

        private void btn_pmoc_fabricante_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_pmoc_fabricante>(this, "Fabricantes - PMOC");
        }

        private void btn_pmoc_atividae_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<Form_pmoc_atividade>(this, "Atividades - PMOC");
        }

        /// <summary>
        /// This button opens no form at all; it only shows an information box.
        /// </summary>
        private void btn_form_teste_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both texts come from LanguageManager. For the title, "Informação" is passed as the
            // second argument, and the message key gets no second argument.
            DevExpress.XtraEditors.XtraMessageBox.Show(LanguageManager.GetString("FormTesteNaoDisponivel"), LanguageManager.GetString("TituloInformacao", "Informação"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The label and book form uses the same lookup-then-create steps, with the error key
        /// ErroAbrirFormEtiquetas.
        /// </summary>
        private void btn_etiqueta_livro_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormApp_nr13_etiqueta>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formEtiqueta = new FormApp_nr13_etiqueta();
                    formEtiqueta.MdiParent = this;
                    formEtiqueta.WindowState = FormWindowState.Normal;
                    formEtiqueta.StartPosition = FormStartPosition.CenterScreen;
                    formEtiqueta.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    LanguageManager.GetString("ErroAbrirFormEtiquetas") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The test here is inverted: the null branch creates the form and the else branch reuses
        /// it. The outcome is the same as in the handlers above.
        /// </summary>
        private void btn_caldeira_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormApp_nr13_caldeiras>().FirstOrDefault();
                if (formAberto == null)
                {
                    var formNewCaldeiras = new FormApp_nr13_caldeiras();
                    formNewCaldeiras.MdiParent = this;
                    formNewCaldeiras.WindowState = FormWindowState.Normal;
                    formNewCaldeiras.StartPosition = FormStartPosition.CenterScreen;
                    formNewCaldeiras.Show();
                }
                else
                {
                    // Se já existe, apenas traz para frente
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
            }
            catch (Exception ex)
            {
                // Here the message prefix and the caption come from Translations properties
                // instead of LanguageManager keys or the literal "Erro". Every handler below this
                // one that catches exceptions builds its box the same way.
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormCaldeiras + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The PMOC equipment button opens FormArCondicionado under the same one-instance rule.
        /// </summary>
        private void btn_equip_pmoc_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormArCondicionado>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formArCondicionado = new FormArCondicionado();
                    formArCondicionado.MdiParent = this;
                    formArCondicionado.WindowState = FormWindowState.Normal;
                    formArCondicionado.StartPosition = FormStartPosition.CenterScreen;
                    formArCondicionado.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormEquipPMOC + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The water analysis form opens or is reused the same way, and failures show
        /// Translations.ErroAbrirFormAnaliseAgua.
        /// </summary>
        private void btn_analise_agua_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormAnaliseAgua>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formAnaliseAgua = new FormAnaliseAgua();
                    formAnaliseAgua.MdiParent = this;
                    formAnaliseAgua.WindowState = FormWindowState.Normal;
                    formAnaliseAgua.StartPosition = FormStartPosition.CenterScreen;
                    formAnaliseAgua.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormAnaliseAgua + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The air analysis form follows the same steps, and failures show
        /// Translations.ErroAbrirFormAnaliseAr.
        /// </summary>
        private void btn_analise_ar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormAnaliseAr>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formAnaliseAr = new FormAnaliseAr();
                    formAnaliseAr.MdiParent = this;
                    formAnaliseAr.WindowState = FormWindowState.Normal;
                    formAnaliseAr.StartPosition = FormStartPosition.CenterScreen;
                    formAnaliseAr.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormAnaliseAr + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The meters form is a single MDI child here too, with its own Translations error text.
        /// </summary>
        private void btn_medidores_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormMedidores>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formMedidores = new FormMedidores();
                    formMedidores.MdiParent = this;
                    formMedidores.WindowState = FormWindowState.Normal;
                    formMedidores.StartPosition = FormStartPosition.CenterScreen;
                    formMedidores.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormMedidores + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The maintenance plans button opens FormPlanoInspecao. The lookup uses that type, so an
        /// inspection plan form opened from any other place is also reused here.
        /// </summary>
        private void btn_planos_manutencao_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormPlanoInspecao>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formPlanoInspecao = new FormPlanoInspecao();
                    formPlanoInspecao.MdiParent = this;
                    formPlanoInspecao.WindowState = FormWindowState.Normal;
                    formPlanoInspecao.StartPosition = FormStartPosition.CenterScreen;
                    formPlanoInspecao.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormPlanosManutencao + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The maintenance records form uses the same find, focus or create sequence.
        /// </summary>
        private void btn_manutencoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormManutencoes>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formManutencoes = new FormManutencoes();
                    formManutencoes.MdiParent = this;
                    formManutencoes.WindowState = FormWindowState.Normal;
                    formManutencoes.StartPosition = FormStartPosition.CenterScreen;
                    formManutencoes.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormManutencoes + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The inspections form follows the same sequence, and errors show
        /// Translations.ErroAbrirFormInspecoes.
        /// </summary>
        private void btn_inspecoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormInspecoes>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formInspecoes = new FormInspecoes();
                    formInspecoes.MdiParent = this;
                    formInspecoes.WindowState = FormWindowState.Normal;
                    formInspecoes.StartPosition = FormStartPosition.CenterScreen;
                    formInspecoes.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormInspecoes + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Like the boiler handler, this checks for null first, and the result is the same as in
        /// the other handlers.
        /// </summary>
        private void btn_nr13_tanques_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verifica se já existe uma instância aberta
                var formAberto = Application.OpenForms.OfType<FormApp_nr13_tanques>().FirstOrDefault();
                if (formAberto == null)
                {
                    var formTanques = new FormApp_nr13_tanques();
                    formTanques.MdiParent = this;
                    formTanques.WindowState = FormWindowState.Normal;
                    formTanques.StartPosition = FormStartPosition.CenterScreen;
                    formTanques.Show();
                }
                else
                {
                    // Se já existe, apenas traz para frente
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormTanques + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The NR-12 general equipment list goes through the shared helper like the cadastro
        /// handlers above, so no local exception handling applies.
        /// </summary>
        private void btnEquipamentosGeralNR12_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utils.FormularioUtils.AbrirFormulario<FormEquipamentosNR12>(this, "Equipamentos NR-12");
        }

        /// <summary>
        /// From here down the inline lookup comment is absent, but each handler runs the same find,
        /// focus or create steps with Translations-based error boxes.
        /// </summary>
        private void btn_correia_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Any open FormCorreiasTransportadoras, including one of a subclass, counts as the
                // existing instance.
                var formAberto = Application.OpenForms.OfType<FormCorreiasTransportadoras>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formCorreias = new FormCorreiasTransportadoras();
                    formCorreias.MdiParent = this;
                    formCorreias.WindowState = FormWindowState.Normal;
                    formCorreias.StartPosition = FormStartPosition.CenterScreen;
                    formCorreias.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormCorreias + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The machine tool form keeps one open instance, and errors show
        /// Translations.ErroAbrirFormMaquinaFerramenta.
        /// </summary>
        private void btn_maquina_ferramenta_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormMaquinaFerramenta>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formMaquinaFerramenta = new FormMaquinaFerramenta();
                    formMaquinaFerramenta.MdiParent = this;
                    formMaquinaFerramenta.WindowState = FormWindowState.Normal;
                    formMaquinaFerramenta.StartPosition = FormStartPosition.CenterScreen;
                    formMaquinaFerramenta.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormMaquinaFerramenta + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The risk assessment form follows the same steps. The new instance is centered and set to
        /// normal state before Show.
        /// </summary>
        private void btn_apreciacao_risco_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormApreciacaoRisco>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formApreciacaoRisco = new FormApreciacaoRisco();
                    formApreciacaoRisco.MdiParent = this;
                    formApreciacaoRisco.WindowState = FormWindowState.Normal;
                    formApreciacaoRisco.StartPosition = FormStartPosition.CenterScreen;
                    formApreciacaoRisco.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormApreciacaoRisco + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The technical report form uses the same single-instance steps, and errors show
        /// Translations.ErroAbrirFormLaudoTecnico with the generic caption.
        /// </summary>
        private void btn_laudo_tecnico_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var formAberto = Application.OpenForms.OfType<FormLaudoTecnico>().FirstOrDefault();
                if (formAberto != null)
                {
                    formAberto.BringToFront();
                    formAberto.Focus();
                }
                else
                {
                    var formLaudoTecnico = new FormLaudoTecnico();
                    formLaudoTecnico.MdiParent = this;
                    formLaudoTecnico.WindowState = FormWindowState.Normal;
                    formLaudoTecnico.StartPosition = FormStartPosition.CenterScreen;
                    formLaudoTecnico.Show();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Translations.ErroAbrirFormLaudoTecnico + Environment.NewLine + ex.Message, Translations.ErroGenerico,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
