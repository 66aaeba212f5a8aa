/*
 * Handles the "Abertura regular" tab of the safety-distance form, plus telemetry and debug logging
 * for several of its controls. Small change handlers record what the user did, and
 * CapturarEstadoAtual builds a text snapshot of the same controls. CriarAbaAberturaRegular
 * prepares the tab: it loads the table-4 mapping into _mapa14, fills the opening-type combo,
 * attaches handlers and leaves the combo with no selection. Picking a type then shows the picture,
 * refreshes the checkbox, shows the additional-protection notice and recalculates. A separate path
 * copies the Sh value into nudDistanciaD, highlights that field and sets
 * _destaqueAplicadoPorCopia; RemoverDestaqueVisualDistanciaD undoes the highlight and clears the
 * flag.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gestao.Logging;
using Gestao.Utilities;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário da aplicação de distâncias de segurança conforme ISO 13857.
    /// Implementa cálculos de distância de segurança (Sr) baseados na posição do membro superior
    /// em relação aos riscos, utilizando as Tabelas 1 a 5 da ISO 13857.
    /// </summary>
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Telemetry-only handler: it records the combo's current text and changes no state. Like
        /// the other monitoring handlers here, any exception goes to RegisterFormError instead of
        /// escaping the UI event.
        /// </summary>
        private void CmbAberturaTipo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbAberturaTipo != null)
                {
                    FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "cmbAberturaTipo", "Texto Alterado", 
                        "Texto: '" + cmbAberturaTipo.Text + "'");
                    LogHelper.Debug($"cmbAberturaTipo texto alterado para: '{cmbAberturaTipo.Text}'", "CmbAberturaTipo_TextChanged", 
                        "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1333);
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao monitorar texto cmbAberturaTipo", ex);
            }
        }

        /// <summary>
        /// Captura mudanças no conteúdo do memo_fenda (fenda regular)
        /// </summary>
        private void Memo_fenda_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (memo_fenda != null)
                {
                    // Null text is treated as empty, so the counts below are 0 characters and 1
                    // line rather than a NullReferenceException.
                    string texto = memo_fenda.Text ?? "";
                    // Lines are counted by splitting on '\n' only, so an empty memo counts as 1
                    // line and "a\nb" as 2. A trailing newline adds one more.
                    int numLinhas = texto.Split('\n').Length;
                    int numCaracteres = texto.Length;
                    
                    FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "memo_fenda", "Conteúdo Alterado", 
                        $"Linhas: {numLinhas}, Caracteres: {numCaracteres}, Preview: '{texto.Substring(0, Math.Min(50, numCaracteres))}...'");
                    LogHelper.Debug($"memo_fenda conteúdo alterado - Linhas: {numLinhas}, Caracteres: {numCaracteres}", 
                        "Memo_fenda_TextChanged", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1355);
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao monitorar memo_fenda", ex);
            }
        }

        /// <summary>
        /// Captura teclas pressionadas no memo_fenda
        /// </summary>
        private void Memo_fenda_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Runs on every keystroke and logs both the character and its numeric code, for
                // example 'A' (65). e.Handled is not touched, so the key still reaches the memo.
                FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "memo_fenda", "Tecla Pressionada", 
                    $"Tecla: '{e.KeyChar}' ({((int)e.KeyChar)})");
                LogHelper.Debug($"memo_fenda tecla pressionada: '{e.KeyChar}'", "Memo_fenda_KeyPress", 
                    "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1369);
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao monitorar tecla memo_fenda", ex);
            }
        }

        /// <summary>
        /// Captura quando pictureBox1 exibe uma imagem
        /// </summary>
        private void PictureBox1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Paint fires on every repaint, not only when a new image is assigned, so this can
                // record the same image many times. Nothing is logged while Image is null.
                if (pictureBox1 != null && pictureBox1.Image != null)
                {
                    FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "pictureBox1", "Imagem Exibida", 
                        $"Tamanho: {pictureBox1.Image.Width}x{pictureBox1.Image.Height}, Formato: {pictureBox1.Image.GetType().Name}");
                    LogHelper.Debug($"pictureBox1 imagem exibida - Tamanho: {pictureBox1.Image.Width}x{pictureBox1.Image.Height}", 
                        "PictureBox1_Paint", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1386);
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao monitorar pictureBox1", ex);
            }
        }


        /// <summary>
        /// Captura mudanças no checkbox chkNotaAFenda (Considerando trava variável)
        /// </summary>
        private void ChkNotaAFenda_CheckedChanged_Monitorado(object sender, EventArgs e)
        {
            try
            {
                // The entry includes Visible as well as Checked, so a change on a hidden checkbox
                // can be told apart in the log.
                if (chkNotaAFenda != null)
                {
                    FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "chkNotaAFenda", "Checkbox Alterado", 
                        $"Marcado: {chkNotaAFenda.Checked}, Visível: {chkNotaAFenda.Visible}");
                    LogHelper.Debug($"chkNotaAFenda alterado - Marcado: {chkNotaAFenda.Checked}, Visível: {chkNotaAFenda.Visible}", 
                        "ChkNotaAFenda_CheckedChanged_Monitorado", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1404);
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao monitorar chkNotaAFenda", ex);
            }
        }

        /// <summary>
        /// Captura estado atual de todos os controles monitorados
        /// </summary>
        private string CapturarEstadoAtual()
        {
            // Each control is checked for null on its own, so a missing control only drops its
            // line from the snapshot. Any exception is turned into an error string, so callers
            // always get a string back and never an exception.
            try
            {
                var estado = new System.Text.StringBuilder();
                estado.AppendLine("=== ESTADO ATUAL DOS CONTROLES ===");
                
                if (nudDistanciaD != null)
                {
                    // Value and Text are both written because the editor's displayed text can
                    // differ from its committed Value while the user is typing.
                    estado.AppendLine($"nudDistanciaD: Valor={nudDistanciaD.Value}, Texto='{nudDistanciaD.Text}', Habilitado={nudDistanciaD.Enabled}");
                }
                
                if (cmbAberturaTipo != null)
                {
                    estado.AppendLine($"cmbAberturaTipo: Índice={cmbAberturaTipo.SelectedIndex}, Texto='{cmbAberturaTipo.Text}', Habilitado={cmbAberturaTipo.Enabled}");
                }
                
                if (memo_fenda != null)
                {
                    string texto = memo_fenda.Text ?? "";
                    // Uses the same '\n' line count as Memo_fenda_TextChanged, so an empty memo
                    // reports Linhas=1.
                    estado.AppendLine($"memo_fenda: Linhas={texto.Split('\n').Length}, Caracteres={texto.Length}, Habilitado={memo_fenda.Enabled}");
                }
                
                if (pictureBox1 != null)
                {
                    // Without an image, "Sem imagem" is written instead of dimensions, so reading
                    // Width and Height never touches a null Image.
                    string imgInfo = pictureBox1.Image != null 
                        ? $"Imagem: {pictureBox1.Image.Width}x{pictureBox1.Image.Height}" 
                        : "Sem imagem";
                    estado.AppendLine($"pictureBox1: {imgInfo}, Visível={pictureBox1.Visible}");
                }
                
                if (chkNotaAFenda != null)
                {
                    estado.AppendLine($"chkNotaAFenda: Marcado={chkNotaAFenda.Checked}, Visível={chkNotaAFenda.Visible}, Habilitado={chkNotaAFenda.Enabled}");
                }
                
                if (label1 != null)
                {
                    estado.AppendLine($"label1 (intervalo): '{label1.Text}'");
                }
                
                if (label3 != null)
                {
                    estado.AppendLine($"label3 (e_max): '{label3.Text}'");
                }
                
                if (label5 != null)
                {
                    estado.AppendLine($"label5 (parte corpo): '{label5.Text}'");
                }
                
                return estado.ToString();
            }
            catch (Exception ex)
            {
                return $"Erro ao capturar estado: {ex.Message}";
            }
        }

        /// <summary>
        /// Configura a visibilidade inicial do botão btnProtecaoFixa
        /// </summary>
        private void CriarBotaoProtecaoFixa()
        {
            // Called during setup. The button is hidden first, then
            // AtualizarVisibilidadeBotaoProtecaoFixa recomputes it, so it only ends up visible if
            // Sh is already above zero and the "Abertura regular" tab is active.
            try
            {
                if (btnProtecaoFixa != null)
                {
                    // Inicialmente oculto até que SH seja calculado
                    btnProtecaoFixa.Visible = false;
                    
                    // Aplicar visibilidade condicional (será atualizada quando SH for calculado)
                    AtualizarVisibilidadeBotaoProtecaoFixa();
                    
                    LogHelper.Debug("Botão btnProtecaoFixa configurado", "CriarBotaoProtecaoFixa", 
                        "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1487);
                }
            }
            catch (Exception ex)
            {
                // Failures here only go to LogHelper, not FormTelemetryManager, unlike the
                // monitoring handlers above.
                LogHelper.Error($"Erro ao configurar botão btnProtecaoFixa", ex, "CriarBotaoProtecaoFixa", 
                    "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1492);
            }
        }

        /// <summary>
        /// Atualiza a visibilidade do botão btnProtecaoFixa baseado no updown.Value e aba atual
        /// Mostra quando Sh está preenchido E a aba "Abertura regular" está selecionada
        /// </summary>
        private void AtualizarVisibilidadeBotaoProtecaoFixa()
        {
            // Called on setup and on every tab change. If the button or nudSh is null it returns
            // early and leaves the current visibility as it was.
            try
            {
                // nudSh is read just below, so this guard must come before that read.
                if (btnProtecaoFixa == null || nudSh == null)
                    return;

                // Mostrar o botão se updown (SH) tiver valor preenchido (> 0)
                bool shPreenchido = nudSh.Value > 0;
                
                // Verificar se a aba "Abertura regular" está selecionada
                bool abaAberturaRegular = tabDistSeg != null && 
                                      tabDistSeg.SelectedTab == tabAberturaRegular;
                
                // Mostrar quando SH está preenchido E está na aba "Abertura regular"
                btnProtecaoFixa.Visible = shPreenchido & abaAberturaRegular;
                
                // Only the visible case is logged. Hiding the button leaves no debug entry.
                if (btnProtecaoFixa.Visible)
                {
                    LogHelper.Debug($"Botão btnProtecaoFixa visível - SH = {nudSh.Value} mm", 
                        "AtualizarVisibilidadeBotaoProtecaoFixa", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1515);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro ao atualizar visibilidade do botão btnProtecaoFixa", ex, 
                    "AtualizarVisibilidadeBotaoProtecaoFixa", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1520);
            }
        }

        /// <summary>
        /// Aplica destaque visual (fundo amarelo) no campo nudDistanciaD
        /// </summary>
        private void AplicarDestaqueVisualDistanciaD()
        {
            // Called by BtnProtecaoFixa_Click after the copy. It restyles nudDistanciaD and
            // attaches an explanatory tooltip, but it does not set _destaqueAplicadoPorCopia; the
            // caller sets that afterwards.
            try
            {
                if (nudDistanciaD == null)
                    return;

                // Aplicar fundo amarelo
                nudDistanciaD.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 200);
                // The Use* option flags make the editor actually use each appearance value
                // assigned just before them. Without them the colours and font would not show.
                nudDistanciaD.Properties.Appearance.Options.UseBackColor = true;
                
                // Garantir que a fonte seja negrito seguindo o projeto
                // Preservar configurações existentes de fonte do campo
                nudDistanciaD.Properties.Appearance.Font = new Font(
                    nudDistanciaD.Properties.Appearance.Font ?? SystemFonts.DefaultFont, 
                    FontStyle.Bold);
                nudDistanciaD.Properties.Appearance.Options.UseFont = true;
                
                // Garantir que a cor do texto seja preta
                nudDistanciaD.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 0);
                nudDistanciaD.Properties.Appearance.Options.UseForeColor = true;
                
                // Criar aviso em negrito seguindo o projeto
                decimal valorSh = nudSh != null ? nudSh.Value : 0;
                string mensagemAviso = $"Este valor ({valorSh} mm) foi copiado do SH calculado na aba 'Proteção Fixa'.\n\n" +
                                      "O campo está destacado em amarelo para indicar que o valor foi copiado.\n" +
                                      "Você pode editar manualmente se necessário.";
                
                // Configurar ToolTipController (se ainda não configurado)
                if (_tooltipControllerDistanciaD == null)
                {
                    // The controller is created only on the first call and reused afterwards, so
                    // repeated copies do not pile up controllers. RemoverDestaqueVisualDistanciaD
                    // also relies on this field to restore the tooltip.
                    _tooltipControllerDistanciaD = new DevExpress.Utils.ToolTipController();
                    _tooltipControllerDistanciaD.AllowHtmlText = true;
                    _tooltipControllerDistanciaD.ShowBeak = true;
                    // An AutoPopDelay of int.MaxValue, together with CloseOnClick False, keeps the
                    // tip open until the pointer leaves instead of letting it vanish on a timer.
                    _tooltipControllerDistanciaD.AutoPopDelay = int.MaxValue;
                    _tooltipControllerDistanciaD.InitialDelay = 300;
                    _tooltipControllerDistanciaD.ReshowDelay = 100;
                    _tooltipControllerDistanciaD.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
                    _tooltipControllerDistanciaD.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
                }
                
                // Aplicar superTip formatado com negrito
                nudDistanciaD.ToolTipController = _tooltipControllerDistanciaD;
                
                // A new SuperToolTip is built on every call, so SetSuperTip replaces the previous
                // tip instead of adding to it. The text always carries the Sh value at the moment
                // of the latest copy.
                DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.ToolTipTitleItem titleItem = new DevExpress.Utils.ToolTipTitleItem();
                titleItem.Text = "Valor copiado da Proteção Fixa";
                
                DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
                toolTipItem.Text = mensagemAviso;
                
                superTip.Items.Add(titleItem);
                superTip.Items.Add(toolTipItem);
                // MaxWidth 400 makes the long three-sentence message wrap instead of stretching
                // into one wide line.
                superTip.MaxWidth = 400;
                
                _tooltipControllerDistanciaD.SetSuperTip(nudDistanciaD, superTip);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao aplicar destaque visual ao nudDistanciaD", ex, 
                    "AplicarDestaqueVisualDistanciaD", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1577);
            }
        }

        /// <summary>
        /// Remove destaque visual (fundo amarelo) do campo nudDistanciaD
        /// </summary>
        private void RemoverDestaqueVisualDistanciaD()
        {
            // Undoes AplicarDestaqueVisualDistanciaD: white background, regular weight built from
            // the current font, and the flag reset to false.
            try
            {
                if (nudDistanciaD == null)
                    return;

                // Restaurar aparência padrão
                nudDistanciaD.Properties.Appearance.BackColor = Color.White;
                nudDistanciaD.Properties.Appearance.Options.UseBackColor = true;
                nudDistanciaD.Properties.Appearance.Font = new Font(
                    nudDistanciaD.Properties.Appearance.Font ?? SystemFonts.DefaultFont, 
                    FontStyle.Regular);
                nudDistanciaD.Properties.Appearance.Options.UseFont = true;
                nudDistanciaD.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 0);
                // UseForeColor is switched off, so the black set on the line above is not applied
                // and the editor's default text colour returns.
                nudDistanciaD.Properties.Appearance.Options.UseForeColor = false;
                
                // Restaurar tooltip original
                if (_tooltipControllerDistanciaD != null && nudDistanciaD != null)
                {
                    DevExpress.Utils.SuperToolTip superTipOriginal = new DevExpress.Utils.SuperToolTip();
                    DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
                    toolTipItem.Text = "Medir na normal até o 1º ponto perigoso";
                    superTipOriginal.Items.Add(toolTipItem);
                    _tooltipControllerDistanciaD.SetSuperTip(nudDistanciaD, superTipOriginal);
                }
                
                // The flag is cleared even when the controller was null, so after this call the
                // field is never marked as copied.
                _destaqueAplicadoPorCopia = false;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao remover destaque visual do nudDistanciaD", ex, 
                    "RemoverDestaqueVisualDistanciaD", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1611);
            }
        }

        /// <summary>
        /// Evento disparado quando a aba é trocada - atualiza visibilidade do botão
        /// </summary>
        private void TabDistSeg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs each time the tab changes. Button visibility is refreshed first, then the
            // dimension plot and the notice follow the newly selected tab.
            try
            {
                // Atualizar visibilidade do botão quando troca de aba
                AtualizarVisibilidadeBotaoProtecaoFixa();
                
                // Atualizar visibilidade dos valores utilizados no PlotCotas
                if (plotCotas1 != null)
                {
                    // The plot shows the values used only on the "Sobre proteção" tab and hides
                    // them on every other tab.
                    bool mostrarValores = tabDistSeg.SelectedTab == tabPageSobreProtecao;
                    plotCotas1.SetMostrarValoresUtilizados(mostrarValores);
                }
                
                // Remover toast de aviso quando usuário troca para aba "Abertura regular"
                if (tabDistSeg.SelectedTab == tabAberturaRegular)
                {
                    RemoverAvisoProtecaoAdicional();
                }
                // Mostrar aviso quando usuário troca para aba "Proteção adicional" (sobre proteção)
                else if (tabDistSeg.SelectedTab == tabPageSobreProtecao)
                {
                    MostrarAvisoProtecaoAdicional();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar visibilidade do botão ao trocar aba", ex, 
                    "TabDistSeg_SelectedIndexChanged", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1647);
            }
        }

        /// <summary>
        /// Copia o valor do Sh (updown) e cola no nudDistanciaD
        /// </summary>
        private void BtnProtecaoFixa_Click(object sender, EventArgs e)
        {
            // Copies Sh into nudDistanciaD, clamped to that editor's range, then highlights the
            // field and marks it as copied.
            try
            {
                if (nudSh == null || nudDistanciaD == null)
                {
                    LogHelper.Warning("nudSh ou nudDistanciaD é null no evento BtnProtecaoFixa_Click", 
                        "BtnProtecaoFixa_Click", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1660);
                    return;
                }

                // A zero or negative Sh counts as "not calculated yet". The user gets an
                // information message and nudDistanciaD is left unchanged.
                if (nudSh.Value <= 0)
                {
                    XtraMessageBox.Show("SH não foi determinado ainda.\n\nCalcule o SH na aba 'Proteção fixa' primeiro.", 
                        "SH não disponível", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Copiar valor do Sh
                decimal valorSh = nudSh.Value;
                
                // Resetar flag de edição manual ao copiar
                _usuarioEditandoManual = false;
                
                // Colar no campo Distância D
                nudDistanciaD.Value = Math.Min(nudDistanciaD.Properties.MaxValue, 
                    Math.Max(nudDistanciaD.Properties.MinValue, valorSh));
                
                // Aplicar destaque visual no campo nudDistanciaD
                AplicarDestaqueVisualDistanciaD();
                // The flag is set after AplicarDestaqueVisualDistanciaD returns, because that
                // method does not set it itself. It stays true until
                // RemoverDestaqueVisualDistanciaD clears it.
                _destaqueAplicadoPorCopia = true;
                
                // Log
                FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "btnProtecaoFixa", 
                    "SH copiado para Distância D", $"SH = {valorSh} mm");
                LogHelper.Info($"SH ({valorSh} mm) copiado para nudDistanciaD com destaque visual", 
                    "BtnProtecaoFixa_Click", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1691);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao copiar SH para nudDistanciaD", ex, 
                    "BtnProtecaoFixa_Click", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1698);
                // Unlike most handlers in this file, a failure here is also shown to the user,
                // because the click was a direct request.
                XtraMessageBox.Show("Erro ao copiar valor: " + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Configura a aba "Abertura regular": carrega a tabela 4 inversa e prepara
        /// o tipo de abertura, o checkbox e a imagem
        /// </summary>
        private void CriarAbaAberturaRegular()
        {
            // Sets up the "Abertura regular" tab. It does nothing unless the form's direct
            // Controls contain a WinForms TabControl with a page whose Text is exactly "Abertura
            // regular". Any exception is only logged.
            try
            {
                // Only direct children of the form are searched, and only the first TabControl
                // found is used.
                TabControl tabControl = Controls.OfType<TabControl>().FirstOrDefault();
                if (tabControl == null)
                    return;

                // Verificar se a aba existe
                var abaExistente = tabControl.TabPages.Cast<TabPage>()
                    .FirstOrDefault(p => p.Text == "Abertura regular");
                if (abaExistente == null)
                    return;

                // Carregar tabela 4 inversa
                // PRIORIDADE 1: Tentar carregar do JSON dos recursos primeiro
                try
                {
                    // The embedded resource is tried first. Any exception is swallowed so the
                    // external-file attempt below still runs.
                    _mapa14 = NR12.Iso13857.Domain.Tabela4Repo.LoadFromJson(Gestao.Properties.Resources.tabelas_iso13857_json);
                }
                catch
                {
                    // Falha silenciosa - tentará arquivo externo
                }

                // PRIORIDADE 2: Se o recurso não funcionou, tentar arquivo JSON externo
                try
                {
                    // The external file is read only if the resource gave no mapping or a mapping
                    // with no tipos. If both sources fail, _mapa14 keeps whatever value it had
                    // before.
                    if (_mapa14 == null || _mapa14.tipos == null || _mapa14.tipos.Count == 0)
                    {
                        string caminhoJson = EncontrarArquivoJsonTabela4Inversa();
                        // The helper may return null, so the path is checked for null and for an
                        // existing file before it is read.
                        if (caminhoJson != null && System.IO.File.Exists(caminhoJson))
                        {
                            string json = System.IO.File.ReadAllText(caminhoJson);
                            _mapa14 = NR12.Iso13857.Domain.Tabela4Repo.LoadFromJson(json);
                        }
                    }
                }
                catch
                {
                    // Falha silenciosa
                }

                // Configurar ComboBox com tipos de abertura (ComboBoxEdit do DevExpress)
                if (cmbAberturaTipo != null)
                {
                    // Adicionar itens se não existirem
                    if (cmbAberturaTipo.Properties.Items.Count == 0)
                    {
                        // Items are added only when the list is empty, so calling this method
                        // again does not duplicate "fenda", "quadrada" and "circular".
                        cmbAberturaTipo.Properties.Items.AddRange(new object[] { "fenda", "quadrada", "circular" });
                    }
                    
                    // Selecionar o primeiro item se não houver seleção
                    if (cmbAberturaTipo.SelectedIndex < 0 && cmbAberturaTipo.Properties.Items.Count > 0)
                    {
                        // This first-item selection does not last: the combo is reset to no
                        // selection further down in the same method.
                        cmbAberturaTipo.SelectedIndex = 0;
                        LogHelper.Debug("Tipo de abertura inicializado - selecionando primeiro item (fenda)", 
                            "CriarAbaAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1751);
                    }
                    
                    // Conectar eventos
                    cmbAberturaTipo.SelectedIndexChanged -= CmbAberturaTipo_SelectedIndexChanged;
                    // Removing the handler before adding it keeps exactly one subscription, even
                    // if this setup runs more than once. The checkbox handler below is attached
                    // the same way.
                    cmbAberturaTipo.SelectedIndexChanged += CmbAberturaTipo_SelectedIndexChanged;
                    
                    // Configurar checkbox "Considerar uma fenda" (trava na aba Abertura regular)
                    if (chkNotaAFenda != null)
                    {
                        // Remover eventos antigos e adicionar novos
                        chkNotaAFenda.CheckedChanged -= ChkNotaAFenda_CheckedChanged;
                        chkNotaAFenda.CheckedChanged += ChkNotaAFenda_CheckedChanged;
                    }
                }

                // Aplicar visibilidade condicional do checkbox baseada no tipo de abertura
                AtualizarVisibilidadeNotaAFenda();

                // Inicializar picAberturaTipo como oculto
                if (picAberturaTipo != null)
                {
                    picAberturaTipo.Visible = false;
                    picAberturaTipo.Image = null;
                    LogHelper.Debug("picAberturaTipo inicializado como oculto e sem imagem", 
                        "CriarAbaAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1774);
                }

                // Inicializar ComboBox sem seleção - forçar seleção consciente do usuário
                if (cmbAberturaTipo != null)
                {
                    // Both SelectedIndex and Text are cleared. After setup the combo shows nothing
                    // and the user must pick a type before any picture or calculation appears.
                    cmbAberturaTipo.SelectedIndex = -1;
                    cmbAberturaTipo.Text = ""; // Limpar texto também
                    LogHelper.Debug("Tipo de abertura inicializado sem seleção - aguardando escolha do usuário", 
                        "CriarAbaAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1783);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao criar aba Abertura Regular", ex, 
                    "CriarAbaAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1788);
            }
        }

        /// <summary>
        /// Manipula mudança no tipo de abertura (DevExpress)
        /// </summary>
        private void CmbAberturaTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every change of the opening type. A real selection (index 0 or above) shows
            // the picture, refreshes the view, shows the notice and recalculates. No selection
            // hides the picture and clears its image.
            try
            {
                FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "cmbAberturaTipo", 
                    "Mudança de Tipo de Abertura", "Tipo selecionado: " + cmbAberturaTipo.Text);
                
                // Só mostrar conteúdo quando um tipo estiver realmente selecionado
                if (cmbAberturaTipo != null && cmbAberturaTipo.SelectedIndex >= 0)
                {
                    // Revelar picAberturaTipo quando tipo válido estiver selecionado
                    if (picAberturaTipo != null)
                    {
                        picAberturaTipo.Visible = true;
                        LogHelper.Debug("picAberturaTipo revelado - tipo de abertura selecionado", 
                            "CmbAberturaTipo_SelectedIndexChanged", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1807);
                    }
                    
                    // The picture is made visible before this call, so the refresh works on a
                    // visible control.
                    AtualizarVisualizacaoAberturaTipo();
                }
                else
                {
                    // Se nenhum tipo selecionado, ocultar picAberturaTipo
                    if (picAberturaTipo != null)
                    {
                        picAberturaTipo.Visible = false;
                        picAberturaTipo.Image = null;
                        LogHelper.Debug("picAberturaTipo ocultado - nenhum tipo selecionado", 
                            "CmbAberturaTipo_SelectedIndexChanged", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1820);
                    }
                }
                
                // Atualizar visibilidade do checkbox "Considerar uma fenda" baseado no tipo de abertura
                AtualizarVisibilidadeNotaAFenda();
                
                // Quando o tipo de abertura muda, mostrar aviso de proteção adicional
                if (cmbAberturaTipo != null && cmbAberturaTipo.SelectedIndex >= 0)
                {
                    // The notice is shown before CalcularProtecao runs, so it appears even if the
                    // calculation later throws into the catch below.
                    MostrarAvisoProtecaoAdicional();
                }
                
                if (cmbAberturaTipo != null && cmbAberturaTipo.SelectedIndex >= 0)
                {
                    CalcularProtecao();
                }
            }
            catch (Exception ex)
            {
                // Errors go to both telemetry and the log, and the user sees no message.
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao mudar tipo de abertura", ex);
                LogHelper.Error("Erro ao mudar tipo de abertura", ex, 
                    "CmbAberturaTipo_SelectedIndexChanged", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 1842);
            }
        }
    }
}
