/*
 * Builds notification prototypes on demand and logs each step through NLog. There are four: a
 * library alert, a panel inside the host form, a modal popup and a borderless top-most window.
 * Each public method takes the host form and creates all its controls on every call. The methods
 * share no state except the logger and the bell bitmap helper, which returns a fresh image each
 * time. The popup first awaits a message from BaserowMensagensService and falls back to built-in
 * text, while the borderless window is driven by two WinForms timers. Setup failures are logged
 * with their message and swallowed, so callers never see an exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Alerter;
using Gestao.Services;
using NLog;

namespace Gestao.Components
{
    public static class NotificationTester
    {
        /// <summary>
        /// Class-scoped NLog logger shared by every method and event handler here; entries carry
        /// this class's full name as the logger name.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Teste 1: AlertControl (estilo Outlook)
        /// </summary>
        public static void TestAlertControl(Form parentForm)
        {
            // Any failure while building or showing the alert is logged with its message only and
            // swallowed, so the caller gets no signal that nothing appeared.
            try
            {
                _logger.Info("🔔 Testando AlertControl...");

                // A new AlertControl is created per call and kept in no field, so these settings
                // apply only to this one alert.
                var alertControl = new AlertControl();
                // AutoFormDelay is in milliseconds: 10000 keeps the alert window up for 10 seconds
                // before it closes by itself.
                alertControl.AutoFormDelay = 10000;
                alertControl.ShowCloseButton = true;
                alertControl.ShowPinButton = true;
                alertControl.AllowHotTrack = true;
                // Together with the close and pin buttons enabled above, the alert appears in the
                // bottom-right corner and can be dismissed early by the user.
                alertControl.FormLocation = AlertFormLocation.BottomRight;

                // Caption and body are fixed text; each embedded pair of line breaks produces a
                // blank line between the intro and the bullet list.
                var alertInfo = new AlertInfo(
                    "🔔 AlertControl",
                    "Esta é uma notificação AlertControl (estilo Outlook).\n\n" +
                    "Características:\n" +
                    "• Aparece no canto da tela\n" +
                    "• Auto-fechamento em 10 segundos\n" +
                    "• Botões de ação\n" +
                    "• Estilo elegante"
                );

                // Adicionar ícone
                alertInfo.Image = CreateBellIcon();

                // Show uses parentForm as owner and returns at once, so the success entry below
                // means only that the alert was requested, not that the user saw it.
                alertControl.Show(parentForm, alertInfo);

                _logger.Info("✅ AlertControl testado com sucesso");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao testar AlertControl: {ex.Message}");
            }
        }

        /// <summary>
        /// Teste 2: FlyoutPanel (simulado) - mensagens originais
        /// </summary>
        public static void TestFlyoutPanel(Form parentForm)
        {
            try
            {
                _logger.Info("🪟 Testando FlyoutPanel (simulado) com mensagens originais...");

                // Usar mensagens originais, não do Baserow
                string titulo = "Nova Versão Disponível";
                // Title and body are hard-coded here, unlike the popup test, which asks
                // BaserowMensagensService first.
                string mensagem = "Versão 2.0.0.0 está disponível e será aplicada ao reiniciar.\n\nClique para abrir o gerenciador de atualizações.";

                _logger.Info($"📝 Usando mensagem original: '{titulo}'");

                // Criar um painel flutuante simulado
                var panel = new PanelControl();
                // Setting Parent adds the panel to the host form's controls immediately; its child
                // controls are attached only at the end of the method.
                panel.Parent = parentForm;
                panel.Size = new Size(350, 140);
                // Position comes from the form's outer Width and Height: for a 1024x768 form the
                // 350x140 panel lands at (654, 588), 20 px from the right and 40 px from the
                // bottom of the outer bounds.
                panel.Location = new Point(parentForm.Width - 370, parentForm.Height - 180);
                panel.Appearance.BackColor = Color.FromArgb(240, 248, 255);
                panel.Appearance.BorderColor = Color.FromArgb(70, 130, 180);
                // BringToFront moves the panel to the top of the form's z-order so controls
                // already on the form don't cover it.
                panel.BringToFront();

                // Ícone
                var iconPicture = new PictureEdit();
                iconPicture.Location = new Point(15, 15);
                iconPicture.Size = new Size(32, 32);
                iconPicture.Image = CreateBellIcon();
                // Stretch fits the 32x32 bell bitmap to the 32x32 editor, and ReadOnly keeps the
                // user from replacing or clearing the picture.
                iconPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
                iconPicture.Properties.ReadOnly = true;

                // Título
                var labelTitle = new LabelControl();
                labelTitle.Text = titulo;
                labelTitle.Location = new Point(60, 15);
                labelTitle.Size = new Size(200, 20);
                labelTitle.Appearance.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                labelTitle.Appearance.ForeColor = Color.FromArgb(25, 25, 25);

                // Mensagem
                var labelMessage = new LabelControl();
                labelMessage.Text = mensagem;
                labelMessage.Location = new Point(60, 40);
                labelMessage.Size = new Size(270, 50);
                // Wrapping lets the two-paragraph message break inside the 270x50 label instead of
                // running off to the right.
                labelMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                labelMessage.Appearance.ForeColor = Color.FromArgb(50, 50, 50);

                // Botão "Atualizar Agora"
                var btnUpdate = new SimpleButton();
                btnUpdate.Text = "Atualizar Agora";
                btnUpdate.Location = new Point(60, 100);
                btnUpdate.Size = new Size(110, 30);
                btnUpdate.Appearance.BackColor = Color.FromArgb(46, 204, 113);
                btnUpdate.Appearance.ForeColor = Color.White;
                btnUpdate.Appearance.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                // The handler closes over panel, so it hides the same instance this call built.
                btnUpdate.Click += (s, e) =>
                {
                    _logger.Info("🔄 ===== INÍCIO CLIQUE ATUALIZAR AGORA =====");
                    _logger.Info($"🔄 Usuário clicou em '{btnUpdate.Text}' no FlyoutPanel");
                    // The fff specifier adds milliseconds to the logged click time.
                    _logger.Info($"🔄 Timestamp: {DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}");

                    try
                    {
                        _logger.Info("🏗️ Criando FormUpdateManager...");
                        var formUpdateManager = new Gestao.View.configuracao.FormUpdateManager();
                        _logger.Info("🏗️ FormUpdateManager criado com sucesso");

                        _logger.Info("🚀 Abrindo FormUpdateManager.ShowDialog()...");
                        // ShowDialog is called without an owner; the click handler blocks here
                        // until the update manager closes.
                        formUpdateManager.ShowDialog();
                        _logger.Info("🚀 FormUpdateManager.ShowDialog() finalizado");

                        _logger.Info("✅ Ação executada com sucesso");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("❌ ===== ERRO NO ATUALIZAR AGORA =====");
                        _logger.Error($"❌ Erro ao executar ação: {ex.Message}");
                        _logger.Error($"❌ StackTrace: {ex.StackTrace}");

                        // After logging the message and stack trace, the user sees the exception
                        // message in a message box.
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            $"❌ Erro ao executar ação:\n\n{ex.Message}",
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                    }
                    finally
                    {
                        _logger.Info("🧹 Escondendo painel...");
                        // This runs in finally, so the panel is hidden both after the update
                        // manager closes and after an error. Hiding leaves the panel in the host
                        // form's Controls.
                        panel.Visible = false;
                        _logger.Info("🧹 Painel escondido");
                        _logger.Info("🔄 ===== FIM CLIQUE ATUALIZAR AGORA =====");
                    }
                };

                // Botão "Adiar"
                var btnLater = new SimpleButton();
                btnLater.Text = "Adiar";
                btnLater.Location = new Point(180, 100);
                btnLater.Size = new Size(70, 30);
                btnLater.Appearance.BackColor = Color.FromArgb(149, 165, 166);
                btnLater.Appearance.ForeColor = Color.White;
                btnLater.Appearance.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                btnLater.Click += (s, e) =>
                {
                    _logger.Info($"⏰ Usuário clicou em 'Adiar' no FlyoutPanel");
                    // Postponing only hides the panel; nothing here shows it again.
                    panel.Visible = false;
                };

                // Botão de fechar (X)
                var btnClose = new SimpleButton();
                btnClose.Text = "✕";
                // At x 320 with width 25, the close button's right edge is at 345, 5 px inside the
                // 350 px panel.
                btnClose.Location = new Point(320, 10);
                btnClose.Size = new Size(25, 25);
                btnClose.Appearance.BackColor = Color.FromArgb(231, 76, 60);
                btnClose.Appearance.ForeColor = Color.White;
                btnClose.Appearance.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                btnClose.Click += (s, e) =>
                {
                    _logger.Info($"❌ Usuário fechou o FlyoutPanel");
                    panel.Visible = false;
                };

                // Adicionar controles
                panel.Controls.Add(iconPicture);
                panel.Controls.Add(labelTitle);
                panel.Controls.Add(labelMessage);
                panel.Controls.Add(btnUpdate);
                panel.Controls.Add(btnLater);
                panel.Controls.Add(btnClose);

                _logger.Info("✅ FlyoutPanel (simulado) testado com sucesso usando mensagens originais");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao testar FlyoutPanel: {ex.Message}");
            }
        }

        /// <summary>
        /// Teste 3: PopupControl (popup customizado)
        /// </summary>
        public static async void TestPopupControl(Form parentForm)
        {
            // The method is async void: the caller regains control at the first await and cannot
            // observe completion or errors. Failures after the await are therefore handled only by
            // this try block.
            try
            {
                _logger.Info("📦 ===== INÍCIO TESTE POPUPCONTROL =====");
                _logger.Info("📦 Testando PopupControl (simulado) com dados do Baserow...");
                // parentForm may be null; its name is then logged as "null".
                _logger.Info($"📦 ParentForm: {parentForm?.Name ?? "null"}");

                // Buscar dados do Baserow com fallback automático
                _logger.Info("🔍 Iniciando busca no Baserow...");
                // When called from the UI thread, the code after this await resumes there through
                // the WinForms synchronization context, where the form and controls below must be
                // created.
                var mensagem = await Gestao.Services.BaserowMensagensService.BuscarMensagemComFallbackAsync();

                _logger.Info($"🔍 Resultado da busca: {mensagem != null}");
                // A null result from the service, fallback included, is replaced by this fixed
                // message, whose empty Link keeps the action button from being created.
                if (mensagem == null)
                {
                    // Se não encontrar, usar dados padrão
                    _logger.Warn("⚠️ Mensagem não encontrada, usando dados padrão");
                    mensagem = new Gestao.Services.BaserowMensagensService.MensagemBaserow
                    {
                        TituloMensagem = "Informação do Sistema",
                        Mensagem = "Esta é uma simulação de PopupControl.\n\nCaracterísticas:\n• Popup customizado\n• Posição controlável\n• Totalmente personalizável\n• Flexível",
                        Link = ""
                    };
                }

                _logger.Info($"📝 Usando mensagem do Baserow: '{mensagem.TituloMensagem}'");
                _logger.Info($"📝 Mensagem: '{mensagem.Mensagem}'");
                _logger.Info($"🔗 Link: '{mensagem.Link}'");

                _logger.Info("🏗️ Criando formulário popup...");

                // Criar um popup customizado como PopupControl
                var popupForm = new Form();
                popupForm.Text = mensagem.TituloMensagem;
                // ClientSize 300x180 is the layout area: the label spans y 10 to 130 and the
                // buttons y 140 to 170.
                popupForm.ClientSize = new Size(300, 180);
                // CenterParent centres the popup on the owner passed to ShowDialog below.
                popupForm.StartPosition = FormStartPosition.CenterParent;
                popupForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                popupForm.MaximizeBox = false;
                popupForm.MinimizeBox = false;
                popupForm.BackColor = Color.LightGreen;
                popupForm.ShowInTaskbar = false;

                _logger.Info("🏗️ Formulário popup criado com sucesso");

                // Label da mensagem
                var label = new Label();
                _logger.Info($"📝 Definindo texto do label: '{mensagem.Mensagem}'");
                label.Text = mensagem.Mensagem;
                label.Location = new Point(10, 10);
                label.Size = new Size(280, 120);
                // With AutoSize off the label stays 280x120, so long text wraps inside that box
                // instead of growing over the buttons.
                label.AutoSize = false;
                _logger.Info($"📝 Label configurado - Text: '{label.Text}', Size: {label.Size}");

                // Botão de fechar
                var btnClose = new Button();
                btnClose.Text = "Fechar";
                btnClose.Location = new Point(230, 140);
                btnClose.Size = new Size(60, 30);
                // Closing a form shown with ShowDialog ends the modal loop at the ShowDialog call
                // below.
                btnClose.Click += (s, e) =>
                {
                    _logger.Info($"❌ Usuário fechou o PopupControl");
                    popupForm.Close();
                };

                // Botão de ação (se tiver link)
                if (!string.IsNullOrEmpty(mensagem.Link))
                {
                    var btnAction = new Button();
                    btnAction.Text = "Abrir Link";
                    btnAction.Location = new Point(10, 140);
                    btnAction.Size = new Size(100, 30);
                    btnAction.BackColor = Color.FromArgb(46, 204, 113);
                    btnAction.ForeColor = Color.White;
                    btnAction.Click += (s, e) =>
                    {
                        _logger.Info($"🔗 Abrindo link: {mensagem.Link}");
                        try
                        {
                            // Only absolute http or https addresses reach the shell. Anything
                            // else, such as relative text or a file address, is logged and
                            // ignored.
                            if (Uri.TryCreate(mensagem.Link, UriKind.Absolute, out var linkUri) &&
                                (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
                            {
                                // UseShellExecute true hands the address to the shell, which opens
                                // it with the default handler for the scheme.
                                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                                {
                                    FileName = linkUri.AbsoluteUri,
                                    UseShellExecute = true
                                });
                            }
                            else
                            {
                                _logger.Error($"❌ Erro ao abrir link: endereço não é http(s): {mensagem.Link}");
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error($"❌ Erro ao abrir link: {ex.Message}");
                        }
                        // This runs after the try/catch, so the popup closes whether or not the
                        // link opened.
                        popupForm.Close();
                    };
                    popupForm.Controls.Add(btnAction);
                }

                // Adicionar controles
                popupForm.Controls.Add(label);
                popupForm.Controls.Add(btnClose);

                // Mostrar popup
                _logger.Info("🎭 Exibindo popup...");
                // Modal and owned by parentForm; execution waits here until the popup closes, so
                // the entries below follow its closing.
                popupForm.ShowDialog(parentForm);
                _logger.Info("🎭 Popup fechado");

                _logger.Info("✅ PopupControl (simulado) testado com sucesso usando dados do Baserow");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao testar PopupControl: {ex.Message}");
            }
        }

        /// <summary>
        /// Teste 4: Notificação estilo Cursor (estilo branco elegante)
        /// </summary>
        public static void TestCursorStyleNotification(Form parentForm)
        {
            // Builds a borderless, top-most window that fades in, sits in the primary screen's
            // bottom-right corner and closes itself after 10 seconds; setup failures are only
            // logged.
            try
            {
                _logger.Info("🎨 Testando notificação estilo Cursor...");

                var notificationForm = new Form();
                notificationForm.Text = "";
                // Without a border the form has no title bar, so the panel and buttons below stand
                // in for one.
                notificationForm.FormBorderStyle = FormBorderStyle.None;
                notificationForm.Size = new Size(380, 120);
                // Manual start position makes the form use the Location computed below.
                notificationForm.StartPosition = FormStartPosition.Manual;
                notificationForm.ShowInTaskbar = false;
                notificationForm.TopMost = true;
                notificationForm.BackColor = Color.White;

                // Posicionar no canto inferior direito
                var screen = Screen.PrimaryScreen.WorkingArea;
                notificationForm.Location = new Point(
                    screen.Right - notificationForm.Width - 20,
                    screen.Bottom - notificationForm.Height - 20
                );

                // Adicionar bordas arredondadas
                var path = new System.Drawing.Drawing2D.GraphicsPath();
                // Each corner arc sits in a 24x24 box, twice the 12 px radius. The arcs run
                // clockwise: top-left from 180°, top-right from 270°, bottom-right from 0°,
                // bottom-left from 90°. CloseAllFigures joins them with straight sides.
                int radius = 12;
                path.AddArc(0, 0, radius * 2, radius * 2, 180, 90);
                path.AddArc(notificationForm.Width - radius * 2, 0, radius * 2, radius * 2, 270, 90);
                path.AddArc(notificationForm.Width - radius * 2, notificationForm.Height - radius * 2, radius * 2, radius * 2, 0, 90);
                path.AddArc(0, notificationForm.Height - radius * 2, radius * 2, radius * 2, 90, 90);
                path.CloseAllFigures();
                // The Region clips the window to the rounded shape; it is computed once from the
                // 380x120 size and matches only while the form keeps that size.
                notificationForm.Region = new Region(path);

                // Adicionar sombra sutil
                notificationForm.Paint += (s, e) =>
                {
                    // On every repaint a 1 px black pen at alpha 100 of 255 outlines the same
                    // rounded path, giving a faint edge.
                    using (var shadowPen = new Pen(Color.FromArgb(100, 0, 0, 0), 1))
                    {
                        e.Graphics.DrawPath(shadowPen, path);
                    }
                };

                // Criar painel de título
                var titlePanel = new Panel();
                // Top docking stretches the 35 px title bar across the full form width.
                titlePanel.Dock = DockStyle.Top;
                titlePanel.Height = 35;
                titlePanel.BackColor = Color.FromArgb(240, 240, 240);

                // Adicionar bordas arredondadas ao painel de título
                titlePanel.Paint += (s, e) =>
                {
                    // Rebuilt on each paint from the panel's current size: the top corners use the
                    // same 12 px arcs, while the right, bottom and left sides are straight, so
                    // only the top is rounded.
                    var titlePath = new System.Drawing.Drawing2D.GraphicsPath();
                    titlePath.AddArc(0, 0, radius * 2, radius * 2, 180, 90);
                    titlePath.AddArc(titlePanel.Width - radius * 2, 0, radius * 2, radius * 2, 270, 90);
                    titlePath.AddLine(titlePanel.Width, radius, titlePanel.Width, titlePanel.Height);
                    titlePath.AddLine(titlePanel.Width, titlePanel.Height, 0, titlePanel.Height);
                    titlePath.AddLine(0, titlePanel.Height, 0, radius);
                    titlePath.CloseAllFigures();
                    titlePanel.Region = new Region(titlePath);
                };

                // Ícone no título
                var iconPicture = new DevExpress.XtraEditors.PictureEdit();
                iconPicture.Location = new Point(10, 8);
                iconPicture.Size = new Size(20, 20);
                iconPicture.Image = CreateBellIcon();
                iconPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
                iconPicture.Properties.ReadOnly = true;

                // Título
                var titleLabel = new LabelControl();
                titleLabel.Text = "Nova Versão Disponível";
                titleLabel.Location = new Point(40, 10);
                titleLabel.Size = new Size(200, 20);
                titleLabel.Appearance.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                titleLabel.Appearance.ForeColor = Color.FromArgb(25, 25, 25);

                // Botão minimizar (−)
                var minimizeBtn = new SimpleButton();
                minimizeBtn.Text = "−";
                // At x 320 and 350, each 25 wide, the minimize and close buttons end at 345 and
                // 375, inside the 380 px form width.
                minimizeBtn.Location = new Point(320, 5);
                minimizeBtn.Size = new Size(25, 25);
                minimizeBtn.Appearance.BackColor = Color.Transparent;
                minimizeBtn.Appearance.ForeColor = Color.Gray;
                minimizeBtn.Appearance.Font = new Font("Segoe UI", 12, FontStyle.Bold);
                minimizeBtn.Click += (s, e) =>
                {
                    _logger.Info($"🔽 Usuário minimizou notificação estilo Cursor");
                    // Only WindowState changes; the timers keep running, so the auto-close still
                    // fires after 10 seconds.
                    notificationForm.WindowState = FormWindowState.Minimized;
                };

                // Botão fechar (×)
                var closeBtn = new SimpleButton();
                closeBtn.Text = "×";
                closeBtn.Location = new Point(350, 5);
                closeBtn.Size = new Size(25, 25);
                closeBtn.Appearance.BackColor = Color.Transparent;
                closeBtn.Appearance.ForeColor = Color.Gray;
                closeBtn.Appearance.Font = new Font("Segoe UI", 14, FontStyle.Bold);
                closeBtn.Click += (s, e) =>
                {
                    _logger.Info($"❌ Usuário fechou notificação estilo Cursor");
                    notificationForm.Close();
                };

                // Mensagem
                var messageLabel = new LabelControl();
                messageLabel.Text = "Versão 2.0.0.0 está disponível e será aplicada ao reiniciar.\n\nClique para abrir o gerenciador de atualizações.";
                messageLabel.Location = new Point(15, 45);
                messageLabel.Size = new Size(350, 50);
                messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                messageLabel.Appearance.ForeColor = Color.FromArgb(50, 50, 50);
                messageLabel.Appearance.Font = new Font("Segoe UI", 9);

                // Botão de ação
                var actionBtn = new SimpleButton();
                actionBtn.Text = "Abrir Gerenciador";
                actionBtn.Location = new Point(15, 100);
                actionBtn.Size = new Size(120, 25);
                actionBtn.Appearance.BackColor = Color.FromArgb(0, 120, 215);
                actionBtn.Appearance.ForeColor = Color.White;
                actionBtn.Appearance.Font = new Font("Segoe UI", 8, FontStyle.Bold);
                actionBtn.Click += (s, e) =>
                {
                    _logger.Info($"🚀 Usuário clicou em 'Abrir Gerenciador' na notificação estilo Cursor");
                    try
                    {
                        // The update manager opens modally. The notification closes only after it
                        // returns, and also after a logged failure.
                        var formUpdateManager = new Gestao.View.configuracao.FormUpdateManager();
                        formUpdateManager.ShowDialog();
                        _logger.Info("✅ Gerenciador de atualizações aberto com sucesso");
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"❌ Erro ao abrir gerenciador: {ex.Message}");
                    }
                    notificationForm.Close();
                };

                // Adicionar controles ao formulário
                titlePanel.Controls.Add(iconPicture);
                titlePanel.Controls.Add(titleLabel);
                titlePanel.Controls.Add(minimizeBtn);
                titlePanel.Controls.Add(closeBtn);

                // The message label and action button use fixed positions starting at y 45, below
                // the 35 px docked title panel, so docking does not move them.
                notificationForm.Controls.Add(titlePanel);
                notificationForm.Controls.Add(messageLabel);
                notificationForm.Controls.Add(actionBtn);

                // Animação de entrada
                notificationForm.Opacity = 0;
                var fadeTimer = new System.Windows.Forms.Timer();
                // Each 20 ms tick on the UI thread adds 0.1 opacity, so the form reaches full
                // opacity in roughly ten ticks, about 200 ms.
                fadeTimer.Interval = 20;
                fadeTimer.Tick += (s, e) =>
                {
                    if (notificationForm.Opacity < 1)
                    {
                        notificationForm.Opacity += 0.1;
                    }
                    else
                    {
                        // Once opacity reaches 1, the timer stops and disposes itself from inside
                        // its own Tick handler.
                        fadeTimer.Stop();
                        fadeTimer.Dispose();
                    }
                };
                fadeTimer.Start();

                // Auto-fechamento em 10 segundos
                var autoCloseTimer = new System.Windows.Forms.Timer();
                // 10000 ms gives the notification a 10-second lifetime unless the user closes it
                // first.
                autoCloseTimer.Interval = 10000;
                autoCloseTimer.Tick += (s, e) =>
                {
                    // Stopping before anything else keeps this one-shot timer from ticking again.
                    autoCloseTimer.Stop();
                    autoCloseTimer.Dispose();
                    // The form may already be gone: closing a form shown with Show disposes it,
                    // which the close or action button may have done earlier.
                    if (!notificationForm.IsDisposed)
                    {
                        notificationForm.Close();
                    }
                };
                autoCloseTimer.Start();

                // Show is modeless and returns immediately; the two timers started above drive the
                // rest of the window's life.
                notificationForm.Show();

                _logger.Info("✅ Notificação estilo Cursor exibida com sucesso");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao criar notificação estilo Cursor: {ex.Message}");
            }
        }

        /// <summary>
        /// Cria um ícone de sino simples
        /// </summary>
        private static Image CreateBellIcon()
        {
            // Each call returns a new 32x32 bitmap that the caller takes over; here it is assigned
            // to an alert or picture editor.
            var bitmap = new Bitmap(32, 32);
            // The using block disposes only the Graphics object; the bitmap it drew on stays alive
            // and is returned.
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // Desenhar um sino simples
                graphics.FillEllipse(Brushes.Gold, 4, 4, 24, 24);
                graphics.FillRectangle(Brushes.Gold, 12, 0, 8, 8);
                graphics.FillRectangle(Brushes.Gold, 10, 28, 12, 4);

                // The bell emoji is drawn last, at (-2,-2) in an 18 pt emoji font, so it overlays
                // the gold shapes and partly extends past the bitmap's top-left edge.
                graphics.DrawString("🔔", new Font("Segoe UI Emoji", 18), Brushes.Black, new PointF(-2, -2));
            }

            return bitmap;
        }
    }
}
