/*
 * A WinForms dialog that edits the update and license server settings. On opening it fills the
 * editors, first from a company record built in code and then from the server URL read through
 * ClickOnceConfigurationService. Salvar validates the main URL, copies every editor value into
 * that in-memory record and sends only the ClickOnce server URL to the service. Testar issues one
 * HTTP GET against the typed URL, and Carregar repeats the initial load. Each asynchronous handler
 * brackets its work with SetUIState so the buttons cannot be pressed while a call is running.
 */
using DevExpress.XtraEditors;
using Gestao.Services;
using Gestao.Models;
using Gestao.DesignSystem;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gestao.View.configuracao
{
    public class FormClickOnceConfig : XtraFormBase
    {
        /// <summary>
        /// Created once per form and reused by the load and save paths.
        /// </summary>
        private readonly ClickOnceConfigurationService _configService;
        /// <summary>
        /// Filled by LoadFromDatabaseAsync and changed by Salvar; the null checks let the other
        /// handlers skip it when it is not set.
        /// </summary>
        private MinhaEmpresa? _empresaConfig;

        /// <summary>
        /// InitializeComponent must come first, because InitializeForm wires button events and
        /// LoadConfiguration writes into the editors it creates.
        /// </summary>
        public FormClickOnceConfig()
        {
            InitializeComponent();
            _configService = new ClickOnceConfigurationService(null);
            InitializeForm();
            // With KeyPreview the form receives KeyDown before the focused editor does, so Escape
            // closes the dialog from any field.
            this.KeyPreview = true;
            this.KeyDown += FormClickOnceConfig_KeyDown;
        }

        private void InitializeForm()
        {
            this.Text = "Configuração ClickOnce";
            this.StartPosition = FormStartPosition.CenterParent;
            
            // Configurar eventos dos botões
            btnSalvar.Click += BtnSalvar_Click;
            btnTestar.Click += BtnTestar_Click;
            btnCarregar.Click += BtnCarregar_Click;
            
            // Carregar configuração atual
            LoadConfiguration();
        }

        /// <summary>
        /// Only Escape is handled; every other key passes through to the focused control unchanged.
        /// </summary>
        private void FormClickOnceConfig_KeyDown(object? sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs in two steps, and their order matters: the record values are written first, then
        /// the service's ServerUrl overwrites the ClickOnce field only when it is non-empty. For
        /// example, an empty ServerUrl from the service leaves the value from the record in the
        /// box.
        /// </summary>
        private async void LoadConfiguration()
        {
            try
            {
                SetUIState(true);

                // Carregar do banco de dados
                await LoadFromDatabaseAsync();

                // Carregar configuração atual do ClickOnce
                var clickOnceConfig = await _configService.GetClickOnceConfigurationAsync();
                if (!string.IsNullOrEmpty(clickOnceConfig.ServerUrl))
                {
                    txtClickOnceServerUrl.Text = clickOnceConfig.ServerUrl;
                }

                // LastUpdated is shown as day/month/year and 24-hour time, with no seconds.
                lblStatus.Text = $"Configuração carregada - Última atualização: {clickOnceConfig.LastUpdated:dd/MM/yyyy HH:mm}";
                lblStatus.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // On failure the status label keeps whatever text it had before.
                XtraMessageBox.Show($"Erro ao carregar configuração: {ex.Message}", 
                    "Erro", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                SetUIState(false);
            }
        }

        /// <summary>
        /// Builds the record from fixed values in code and copies each property into its editor;
        /// null URLs become empty strings so the text boxes never receive null.
        /// </summary>
        private async Task LoadFromDatabaseAsync()
        {
            try
            {
                _empresaConfig = new MinhaEmpresa
                {
                    Id = 1,
                    RazaoSocial = "Sua Empresa",
                    ClickOnceServerUrl = "https://clickonce.updates.example/",
                    UpdateServerUrl = "https://clickonce.updates.example/",
                    LicenseServerUrl = "https://licensing.updates.example/license_service_simple.php",
                    UpdateCheckEnabled = true,
                    UpdateCheckIntervalHours = 24,
                    LicenseValidationEnabled = true
                };

                if (_empresaConfig != null)
                {
                    txtClickOnceServerUrl.Text = _empresaConfig.ClickOnceServerUrl ?? "";
                    txtUpdateServerUrl.Text = _empresaConfig.UpdateServerUrl ?? "";
                    txtLicenseServerUrl.Text = _empresaConfig.LicenseServerUrl ?? "";
                    
                    chkUpdateCheckEnabled.Checked = _empresaConfig.UpdateCheckEnabled;
                    // The designer limits this spin editor to 1 through 168, with 24 as the
                    // starting value.
                    spnUpdateInterval.Value = _empresaConfig.UpdateCheckIntervalHours;
                    chkLicenseValidation.Checked = _empresaConfig.LicenseValidationEnabled;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar dados do banco: {ex.Message}", 
                    "Erro", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validation runs before the busy state is set, so an invalid URL returns early; the
        /// finally block still runs and re-enables the buttons.
        /// </summary>
        private async void BtnSalvar_Click(object? sender, EventArgs e)
        {
            try
            {
                if (!ValidateInput())
                    return;

                SetUIState(true);

                // Trimmed before both the in-memory update and the service call, so padding typed
                // around the URL is not stored.
                var serverUrl = txtClickOnceServerUrl.Text.Trim();
                
                // Atualizar configuração na memória
                if (_empresaConfig != null)
                {
                    _empresaConfig.ClickOnceServerUrl = serverUrl;
                    _empresaConfig.UpdateServerUrl = txtUpdateServerUrl.Text.Trim();
                    _empresaConfig.LicenseServerUrl = txtLicenseServerUrl.Text.Trim();
                    _empresaConfig.UpdateCheckEnabled = chkUpdateCheckEnabled.Checked;
                    // The spin value is a decimal; the cast to int drops any fraction, so 24.7
                    // would be stored as 24.
                    _empresaConfig.UpdateCheckIntervalHours = (int)spnUpdateInterval.Value;
                    _empresaConfig.LicenseValidationEnabled = chkLicenseValidation.Checked;
                }

                // Salvar usando o serviço
                var success = await _configService.UpdateClickOnceServerUrlAsync(serverUrl);

                // A false result and an exception give separate error messages, and only success
                // updates the status label.
                if (success)
                {
                    XtraMessageBox.Show("Configuração salva com sucesso!", 
                        "Sucesso", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Information);
                    lblStatus.Text = $"Configuração salva - {DateTime.Now:dd/MM/yyyy HH:mm}";
                    lblStatus.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    XtraMessageBox.Show("Erro ao salvar configuração.", 
                        "Erro", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao salvar: {ex.Message}", 
                    "Erro", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                SetUIState(false);
            }
        }

        /// <summary>
        /// Checks only that the URL is not empty, not that it is well formed; a malformed URL makes
        /// GetAsync throw, and the catch below reports it.
        /// </summary>
        private async void BtnTestar_Click(object? sender, EventArgs e)
        {
            try
            {
                var url = txtClickOnceServerUrl.Text.Trim();
                if (string.IsNullOrEmpty(url))
                {
                    XtraMessageBox.Show("Digite uma URL para testar.", 
                        "Aviso", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                SetUIState(true);
                lblStatus.Text = "Testando conexão...";
                lblStatus.ForeColor = System.Drawing.Color.Blue;

                // Teste simples de conectividade
                using var httpClient = new System.Net.Http.HttpClient();
                // A server that does not answer within 10 seconds makes GetAsync throw, which ends
                // in the catch block rather than the status-code branch.
                httpClient.Timeout = TimeSpan.FromSeconds(10);
                
                var response = await httpClient.GetAsync(url);
                
                // Any 2xx status counts as success; a 404 would show its StatusCode name,
                // NotFound, both in the label and in the message box.
                if (response.IsSuccessStatusCode)
                {
                    lblStatus.Text = "Conexão bem-sucedida!";
                    lblStatus.ForeColor = System.Drawing.Color.Green;
                    XtraMessageBox.Show($"Conexão com {url} bem-sucedida!", 
                        "Teste", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    lblStatus.Text = $"Erro na conexão: {response.StatusCode}";
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    XtraMessageBox.Show($"Erro na conexão: {response.StatusCode}", 
                        "Teste", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = $"Erro no teste: {ex.Message}";
                lblStatus.ForeColor = System.Drawing.Color.Red;
                XtraMessageBox.Show($"Erro no teste: {ex.Message}", 
                    "Erro", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                SetUIState(false);
            }
        }

        /// <summary>
        /// Reloading overwrites any unsaved edits in the editors with the record values and the
        /// service's URL.
        /// </summary>
        private void BtnCarregar_Click(object? sender, EventArgs e)
        {
            LoadConfiguration();
        }

        /// <summary>
        /// The blank check runs first, so an empty field gets the "required" message rather than
        /// "invalid". UriKind.Absolute rejects relative text such as a bare path. In both cases
        /// focus returns to the URL field.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(txtClickOnceServerUrl.Text))
            {
                XtraMessageBox.Show("URL do servidor ClickOnce é obrigatória.", 
                    "Validação", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning);
                txtClickOnceServerUrl.Focus();
                return false;
            }

            if (!Uri.TryCreate(txtClickOnceServerUrl.Text, UriKind.Absolute, out _))
            {
                XtraMessageBox.Show("URL do servidor ClickOnce inválida.", 
                    "Validação", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning);
                txtClickOnceServerUrl.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disables all three action buttons together, so a load, save or test cannot start while
        /// another is running; callers pass false in a finally block to undo it.
        /// </summary>
        private void SetUIState(bool busy)
        {
            btnSalvar.Enabled = !busy;
            btnTestar.Enabled = !busy;
            btnCarregar.Enabled = !busy;
            this.Cursor = busy ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Disposes the component container, when one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. Layout and ISupportInitialize updates are suspended
        /// at the start and resumed at the end so the properties are applied as one batch. NullText
        /// only shows the hint text while an editor is empty; it is not read back as a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxClickOnce = new DevExpress.XtraEditors.GroupControl();
            this.txtClickOnceServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelClickOnceUrl = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxUpdate = new DevExpress.XtraEditors.GroupControl();
            this.chkUpdateCheckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.spnUpdateInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelUpdateInterval = new DevExpress.XtraEditors.LabelControl();
            this.txtUpdateServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelUpdateUrl = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxLicense = new DevExpress.XtraEditors.GroupControl();
            this.chkLicenseValidation = new DevExpress.XtraEditors.CheckEdit();
            this.txtLicenseServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelLicenseUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnSalvar = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCarregar = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxClickOnce)).BeginInit();
            this.groupBoxClickOnce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClickOnceServerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpdate)).BeginInit();
            this.groupBoxUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateCheckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnUpdateInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLicense)).BeginInit();
            this.groupBoxLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLicenseValidation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseServerUrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxClickOnce
            // 
            this.groupBoxClickOnce.Controls.Add(this.txtClickOnceServerUrl);
            this.groupBoxClickOnce.Controls.Add(this.labelClickOnceUrl);
            this.groupBoxClickOnce.Location = new System.Drawing.Point(12, 12);
            this.groupBoxClickOnce.Name = "groupBoxClickOnce";
            this.groupBoxClickOnce.Size = new System.Drawing.Size(560, 80);
            this.groupBoxClickOnce.TabIndex = 0;
            this.groupBoxClickOnce.Text = "Configuração ClickOnce";
            // 
            // txtClickOnceServerUrl
            // 
            this.txtClickOnceServerUrl.Location = new System.Drawing.Point(15, 35);
            this.txtClickOnceServerUrl.Name = "txtClickOnceServerUrl";
            this.txtClickOnceServerUrl.Properties.NullText = "https://clickonce.updates.example/";
            this.txtClickOnceServerUrl.Size = new System.Drawing.Size(530, 20);
            this.txtClickOnceServerUrl.TabIndex = 1;
            // 
            // labelClickOnceUrl
            // 
            this.labelClickOnceUrl.Location = new System.Drawing.Point(15, 20);
            this.labelClickOnceUrl.Name = "labelClickOnceUrl";
            this.labelClickOnceUrl.Size = new System.Drawing.Size(95, 13);
            this.labelClickOnceUrl.TabIndex = 0;
            this.labelClickOnceUrl.Text = "URL do Servidor:";
            // 
            // groupBoxUpdate
            // 
            this.groupBoxUpdate.Controls.Add(this.chkUpdateCheckEnabled);
            this.groupBoxUpdate.Controls.Add(this.spnUpdateInterval);
            this.groupBoxUpdate.Controls.Add(this.labelUpdateInterval);
            this.groupBoxUpdate.Controls.Add(this.txtUpdateServerUrl);
            this.groupBoxUpdate.Controls.Add(this.labelUpdateUrl);
            this.groupBoxUpdate.Location = new System.Drawing.Point(12, 108);
            this.groupBoxUpdate.Name = "groupBoxUpdate";
            this.groupBoxUpdate.Size = new System.Drawing.Size(560, 120);
            this.groupBoxUpdate.TabIndex = 1;
            this.groupBoxUpdate.Text = "Configuração de Atualizações";
            // 
            // chkUpdateCheckEnabled
            // 
            this.chkUpdateCheckEnabled.Location = new System.Drawing.Point(15, 20);
            this.chkUpdateCheckEnabled.Name = "chkUpdateCheckEnabled";
            this.chkUpdateCheckEnabled.Properties.Caption = "Habilitar verificação automática de atualizações";
            this.chkUpdateCheckEnabled.Size = new System.Drawing.Size(300, 19);
            this.chkUpdateCheckEnabled.TabIndex = 0;
            // 
            // spnUpdateInterval
            // 
            this.spnUpdateInterval.EditValue = new decimal(new int[] {24, 0, 0, 0});
            this.spnUpdateInterval.Location = new System.Drawing.Point(200, 45);
            this.spnUpdateInterval.Name = "spnUpdateInterval";
            this.spnUpdateInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnUpdateInterval.Properties.MaxValue = new decimal(new int[] {168, 0, 0, 0});
            this.spnUpdateInterval.Properties.MinValue = new decimal(new int[] {1, 0, 0, 0});
            this.spnUpdateInterval.Size = new System.Drawing.Size(100, 20);
            this.spnUpdateInterval.TabIndex = 2;
            // 
            // labelUpdateInterval
            // 
            this.labelUpdateInterval.Location = new System.Drawing.Point(15, 48);
            this.labelUpdateInterval.Name = "labelUpdateInterval";
            this.labelUpdateInterval.Size = new System.Drawing.Size(179, 13);
            this.labelUpdateInterval.TabIndex = 1;
            this.labelUpdateInterval.Text = "Intervalo de verificação (horas):";
            // 
            // txtUpdateServerUrl
            // 
            this.txtUpdateServerUrl.Location = new System.Drawing.Point(15, 85);
            this.txtUpdateServerUrl.Name = "txtUpdateServerUrl";
            this.txtUpdateServerUrl.Properties.NullText = "https://clickonce.updates.example/";
            this.txtUpdateServerUrl.Size = new System.Drawing.Size(530, 20);
            this.txtUpdateServerUrl.TabIndex = 4;
            // 
            // labelUpdateUrl
            // 
            this.labelUpdateUrl.Location = new System.Drawing.Point(15, 70);
            this.labelUpdateUrl.Name = "labelUpdateUrl";
            this.labelUpdateUrl.Size = new System.Drawing.Size(95, 13);
            this.labelUpdateUrl.TabIndex = 3;
            this.labelUpdateUrl.Text = "URL do Servidor:";
            // 
            // groupBoxLicense
            // 
            this.groupBoxLicense.Controls.Add(this.chkLicenseValidation);
            this.groupBoxLicense.Controls.Add(this.txtLicenseServerUrl);
            this.groupBoxLicense.Controls.Add(this.labelLicenseUrl);
            this.groupBoxLicense.Location = new System.Drawing.Point(12, 244);
            this.groupBoxLicense.Name = "groupBoxLicense";
            this.groupBoxLicense.Size = new System.Drawing.Size(560, 100);
            this.groupBoxLicense.TabIndex = 2;
            this.groupBoxLicense.Text = "Configuração de Licenças";
            // 
            // chkLicenseValidation
            // 
            this.chkLicenseValidation.Location = new System.Drawing.Point(15, 20);
            this.chkLicenseValidation.Name = "chkLicenseValidation";
            this.chkLicenseValidation.Properties.Caption = "Habilitar validação automática de licenças";
            this.chkLicenseValidation.Size = new System.Drawing.Size(300, 19);
            this.chkLicenseValidation.TabIndex = 0;
            // 
            // txtLicenseServerUrl
            // 
            this.txtLicenseServerUrl.Location = new System.Drawing.Point(15, 65);
            this.txtLicenseServerUrl.Name = "txtLicenseServerUrl";
            this.txtLicenseServerUrl.Properties.NullText = "https://licensing.updates.example/license_service_simple.php";
            this.txtLicenseServerUrl.Size = new System.Drawing.Size(530, 20);
            this.txtLicenseServerUrl.TabIndex = 2;
            // 
            // labelLicenseUrl
            // 
            this.labelLicenseUrl.Location = new System.Drawing.Point(15, 50);
            this.labelLicenseUrl.Name = "labelLicenseUrl";
            this.labelLicenseUrl.Size = new System.Drawing.Size(95, 13);
            this.labelLicenseUrl.TabIndex = 1;
            this.labelLicenseUrl.Text = "URL do Servidor:";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(12, 360);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(100, 30);
            this.btnSalvar.TabIndex = 3;
            this.btnSalvar.Text = "Salvar";
            // 
            // btnTestar
            // 
            this.btnTestar.Location = new System.Drawing.Point(130, 360);
            this.btnTestar.Name = "btnTestar";
            this.btnTestar.Size = new System.Drawing.Size(100, 30);
            this.btnTestar.TabIndex = 4;
            this.btnTestar.Text = "Testar";
            // 
            // btnCarregar
            // 
            this.btnCarregar.Location = new System.Drawing.Point(248, 360);
            this.btnCarregar.Name = "btnCarregar";
            this.btnCarregar.Size = new System.Drawing.Size(100, 30);
            this.btnCarregar.TabIndex = 5;
            this.btnCarregar.Text = "Carregar";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 410);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status:";
            // 
            // FormClickOnceConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 441);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCarregar);
            this.Controls.Add(this.btnTestar);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.groupBoxLicense);
            this.Controls.Add(this.groupBoxUpdate);
            this.Controls.Add(this.groupBoxClickOnce);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClickOnceConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuração ClickOnce";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxClickOnce)).EndInit();
            this.groupBoxClickOnce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtClickOnceServerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpdate)).EndInit();
            this.groupBoxUpdate.ResumeLayout(false);
            this.groupBoxUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateCheckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnUpdateInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLicense)).EndInit();
            this.groupBoxLicense.ResumeLayout(false);
            this.groupBoxLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLicenseValidation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseServerUrl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Campo para o container de componentes
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Editor and layout controls created by InitializeComponent; the handlers above read and
        /// write only the text boxes, check boxes, spin editor, buttons and status label.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupBoxClickOnce;
        private DevExpress.XtraEditors.TextEdit txtClickOnceServerUrl;
        private DevExpress.XtraEditors.LabelControl labelClickOnceUrl;
        private DevExpress.XtraEditors.GroupControl groupBoxUpdate;
        private DevExpress.XtraEditors.CheckEdit chkUpdateCheckEnabled;
        private DevExpress.XtraEditors.SpinEdit spnUpdateInterval;
        private DevExpress.XtraEditors.LabelControl labelUpdateInterval;
        private DevExpress.XtraEditors.TextEdit txtUpdateServerUrl;
        private DevExpress.XtraEditors.LabelControl labelUpdateUrl;
        private DevExpress.XtraEditors.GroupControl groupBoxLicense;
        private DevExpress.XtraEditors.CheckEdit chkLicenseValidation;
        private DevExpress.XtraEditors.TextEdit txtLicenseServerUrl;
        private DevExpress.XtraEditors.LabelControl labelLicenseUrl;
        private DevExpress.XtraEditors.SimpleButton btnSalvar;
        private DevExpress.XtraEditors.SimpleButton btnTestar;
        private DevExpress.XtraEditors.SimpleButton btnCarregar;
        private DevExpress.XtraEditors.LabelControl lblStatus;
    }
}
