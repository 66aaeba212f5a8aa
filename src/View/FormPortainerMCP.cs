/*
 * Builds a DevExpress form in code that connects to a Portainer service and shows its
 * environments, users, teams, stacks and tags in five grids. The constructor runs in a set order:
 * the designer setup, then the controls, then it resolves IPortainerMCPService, then it reads the
 * "PortainerMCP" configuration section. Configuration comes last because it writes into the URL
 * and key text boxes. Connect copies those boxes into the shared _config, validates it, runs a
 * connection test and, on success, fills every grid through LoadAllDataAsync. Status text, status
 * colour and the progress bar show each stage, and closing the form disposes the service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Gestao.Core.Interfaces;
using Gestao.Core.Results;
using Gestao.Models;
using Gestao.Services;

namespace Gestao.View
{
    /// <summary>
    /// Formulário para gerenciamento do Portainer via MCP - Portainer MCP Interface
    /// </summary>
    public class FormPortainerMCP : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The container from which the Portainer service and IConfiguration are both looked up
        /// during construction.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;
        private readonly ILogger<FormPortainerMCP> _logger;
        /// <summary>
        /// Stays null if InitializePortainerService failed to resolve the service. The connect and
        /// test handlers check for null before use, and LoadAllDataAsync returns early when it is
        /// null.
        /// </summary>
        private IPortainerMCPService _portainerService;
        /// <summary>
        /// Assigned on both paths of LoadConfiguration. Connect later overwrites its URL and key
        /// with the trimmed text box values.
        /// </summary>
        private PortainerMCPConfig _config;

        // Controles principais
        private GridControl gridEnvironments;
        /// <summary>
        /// Each grid has a GridView whose columns are bound by property name in the matching
        /// Configure...Grid method.
        /// </summary>
        private GridView viewEnvironments;
        private GridControl gridUsers;
        private GridView viewUsers;
        private GridControl gridTeams;
        private GridView viewTeams;
        private GridControl gridStacks;
        private GridView viewStacks;
        private GridControl gridTags;
        private GridView viewTags;

        // Controles de configuração
        private TextEdit txtPortainerUrl;
        /// <summary>
        /// Holds the real key text. PasswordChar below only masks how it is displayed.
        /// </summary>
        private TextEdit txtApiKey;
        private SimpleButton btnConnect;
        /// <summary>
        /// Starts disabled. It is enabled only after a successful Connect and disabled again when a
        /// Connect test fails.
        /// </summary>
        private SimpleButton btnRefresh;
        private SimpleButton btnTestConnection;
        /// <summary>
        /// Colour follows the state: red for disconnected or error, orange while working, green
        /// after success.
        /// </summary>
        private LabelControl lblStatus;
        /// <summary>
        /// Hidden except between the ShowProgress(true) and ShowProgress(false) calls that bracket
        /// each operation.
        /// </summary>
        private ProgressBarControl progressBar;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeControls must run before LoadConfiguration, which writes into txtPortainerUrl
        /// and txtApiKey. A failure to resolve the service shows a message box but does not stop
        /// construction, so the form still opens with a null service.
        /// </summary>
        public FormPortainerMCP(IServiceProvider serviceProvider, ILogger<FormPortainerMCP> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
            // Sets ClientSize to 1200x800. InitializeControls then sets the outer Size to
            // 1200x800, which wins, so the client area ends up smaller by the window border.
            InitializeComponent();
            InitializeControls();
            InitializePortainerService();
            LoadConfiguration();
        }

        /// <summary>
        /// Builds the whole layout: a configuration group with URL, key, three buttons, status and
        /// progress items, and a tab control with five docked grids. Each control is added both to
        /// layoutControl.Controls and to a LayoutControlItem that positions it.
        /// </summary>
        private void InitializeControls()
        {
            // Paired with ResumeLayout(false) at the end, so adding many controls does not trigger
            // a layout pass for each one.
            SuspendLayout();
            
            // Configurações do formulário
            Text = "Portainer MCP - Gerenciamento de Containers";
            Size = new System.Drawing.Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            // The relative path resolves against the process's current directory. If the file is
            // missing, the Icon constructor throws, and nothing here catches it, so the form
            // constructor fails.
            Icon = new System.Drawing.Icon("icones/engenharia.ico");

            // Controle principal
            var layoutControl = new LayoutControl();
            layoutControl.Dock = DockStyle.Fill;
            Controls.Add(layoutControl);

            // Grupo de configuração
            var configGroup = new LayoutControlGroup();
            configGroup.Text = "Configuração do Portainer";
            configGroup.Name = "groupConfig";

            // URL do Portainer
            txtPortainerUrl = new TextEdit();
            // NullText is only a placeholder shown while the box is empty and is not its value.
            // LoadConfiguration fills in the real URL.
            txtPortainerUrl.Properties.NullText = "http://localhost:9000";
            layoutControl.Controls.Add(txtPortainerUrl);
            var urlItem = new LayoutControlItem();
            urlItem.Control = txtPortainerUrl;
            urlItem.Text = "URL do Portainer:";
            urlItem.Name = "itemUrl";
            configGroup.AddItem(urlItem);

            // API Key
            txtApiKey = new TextEdit();
            // Masks the key on screen. BtnConnect_Click reads the unmasked value from Text.
            txtApiKey.Properties.PasswordChar = '*';
            txtApiKey.Properties.NullText = "Digite sua chave de API";
            layoutControl.Controls.Add(txtApiKey);
            var apiKeyItem = new LayoutControlItem();
            apiKeyItem.Control = txtApiKey;
            apiKeyItem.Text = "Chave de API:";
            apiKeyItem.Name = "itemApiKey";
            configGroup.AddItem(apiKeyItem);

            // Botão de conectar
            btnConnect = new SimpleButton();
            btnConnect.Text = "Conectar";
            // Each button's Click is wired here. The handlers are async void, so each one catches
            // its own errors.
            btnConnect.Click += BtnConnect_Click;
            layoutControl.Controls.Add(btnConnect);
            var btnItem = new LayoutControlItem();
            btnItem.Control = btnConnect;
            btnItem.Name = "itemConnect";
            configGroup.AddItem(btnItem);

            // Botão de teste
            btnTestConnection = new SimpleButton();
            btnTestConnection.Text = "Testar Conexão";
            btnTestConnection.Click += BtnTestConnection_Click;
            layoutControl.Controls.Add(btnTestConnection);
            var testBtnItem = new LayoutControlItem();
            testBtnItem.Control = btnTestConnection;
            testBtnItem.Name = "itemTest";
            configGroup.AddItem(testBtnItem);

            // Botão de atualizar
            btnRefresh = new SimpleButton();
            btnRefresh.Text = "Atualizar";
            btnRefresh.Click += BtnRefresh_Click;
            // Refresh stays unusable until a successful Connect, so the grids are never loaded
            // before a connection test has passed.
            btnRefresh.Enabled = false;
            layoutControl.Controls.Add(btnRefresh);
            var refreshBtnItem = new LayoutControlItem();
            refreshBtnItem.Control = btnRefresh;
            refreshBtnItem.Name = "itemRefresh";
            configGroup.AddItem(refreshBtnItem);

            // Status
            lblStatus = new LabelControl();
            lblStatus.Text = "Desconectado";
            lblStatus.ForeColor = System.Drawing.Color.Red;
            layoutControl.Controls.Add(lblStatus);
            var statusItem = new LayoutControlItem();
            statusItem.Control = lblStatus;
            statusItem.Text = "Status:";
            statusItem.Name = "itemStatus";
            configGroup.AddItem(statusItem);

            // Progress bar
            progressBar = new ProgressBarControl();
            progressBar.Visible = false;
            layoutControl.Controls.Add(progressBar);
            var progressItem = new LayoutControlItem();
            progressItem.Control = progressBar;
            progressItem.Name = "itemProgress";
            configGroup.AddItem(progressItem);

            // Tab control
            var tabControl = new XtraTabControl();
            tabControl.Dock = DockStyle.Fill;
            // The tab control is placed through tabItem below. Its Dock setting is not what sizes
            // it inside the layout.
            layoutControl.Controls.Add(tabControl);

            // Tab 1: Ambientes
            var tabPageEnvironments = new XtraTabPage();
            tabPageEnvironments.Text = "Ambientes";
            tabControl.TabPages.Add(tabPageEnvironments);

            gridEnvironments = new GridControl();
            gridEnvironments.Dock = DockStyle.Fill;
            tabPageEnvironments.Controls.Add(gridEnvironments);

            // Only the environments view allows selecting several rows.
            viewEnvironments = new GridView(gridEnvironments);
            viewEnvironments.OptionsView.ShowGroupPanel = false;
            // Multi-selection applies to viewEnvironments only; the other views keep their
            // default.
            viewEnvironments.OptionsSelection.MultiSelect = true;
            
            ConfigureEnvironmentGrid();

            // Tab 2: Usuários
            var tabPageUsers = new XtraTabPage();
            tabPageUsers.Text = "Usuários";
            tabControl.TabPages.Add(tabPageUsers);

            gridUsers = new GridControl();
            gridUsers.Dock = DockStyle.Fill;
            tabPageUsers.Controls.Add(gridUsers);

            viewUsers = new GridView(gridUsers);
            viewUsers.OptionsView.ShowGroupPanel = false;
            
            ConfigureUsersGrid();

            // Tab 3: Equipes
            var tabPageTeams = new XtraTabPage();
            tabPageTeams.Text = "Equipes";
            tabControl.TabPages.Add(tabPageTeams);

            gridTeams = new GridControl();
            gridTeams.Dock = DockStyle.Fill;
            tabPageTeams.Controls.Add(gridTeams);

            viewTeams = new GridView(gridTeams);
            viewTeams.OptionsView.ShowGroupPanel = false;
            
            ConfigureTeamsGrid();

            // Tab 4: Stacks
            var tabPageStacks = new XtraTabPage();
            tabPageStacks.Text = "Stacks";
            tabControl.TabPages.Add(tabPageStacks);

            gridStacks = new GridControl();
            gridStacks.Dock = DockStyle.Fill;
            tabPageStacks.Controls.Add(gridStacks);

            viewStacks = new GridView(gridStacks);
            viewStacks.OptionsView.ShowGroupPanel = false;
            
            ConfigureStacksGrid();

            // Tab 5: Tags
            var tabPageTags = new XtraTabPage();
            tabPageTags.Text = "Tags";
            tabControl.TabPages.Add(tabPageTags);

            gridTags = new GridControl();
            gridTags.Dock = DockStyle.Fill;
            tabPageTags.Controls.Add(gridTags);

            viewTags = new GridView(gridTags);
            viewTags.OptionsView.ShowGroupPanel = false;
            
            ConfigureTagsGrid();

            // Layout
            var tabItem = new LayoutControlItem();
            tabItem.Control = tabControl;
            tabItem.Text = "Dados do Portainer";
            tabItem.Name = "itemTabs";

            // Only these two items are added to the root. Every configuration item reaches the
            // layout through configGroup.
            layoutControl.Root.Items.AddRange(new BaseLayoutItem[] { configGroup, tabItem });

            ResumeLayout(false);
        }

        /// <summary>
        /// Field names must match property names on the items in result.Data from
        /// ListEnvironmentsAsync; a column whose field has no matching property shows nothing.
        /// </summary>
        private void ConfigureEnvironmentGrid()
        {
            viewEnvironments.Columns.AddField("Id").Caption = "ID";
            viewEnvironments.Columns.AddField("Name").Caption = "Nome";
            viewEnvironments.Columns.AddField("Type").Caption = "Tipo";
            viewEnvironments.Columns.AddField("Url").Caption = "URL";
            viewEnvironments.Columns.AddField("Status").Caption = "Status";
            viewEnvironments.Columns.AddField("GroupId").Caption = "Grupo ID";
            var tagsColumn = viewEnvironments.Columns.AddField("Tags");
            tagsColumn.Caption = "Tags";
            // Tags holds more than one value per row, so its column is given a custom format type
            // instead of the default.
            tagsColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        }

        /// <summary>
        /// Binds the user fields by property name, like the other Configure...Grid methods.
        /// </summary>
        private void ConfigureUsersGrid()
        {
            viewUsers.Columns.AddField("Id").Caption = "ID";
            viewUsers.Columns.AddField("Username").Caption = "Usuário";
            viewUsers.Columns.AddField("Role").Caption = "Função";
            viewUsers.Columns.AddField("AuthenticationMethod").Caption = "Método de Autenticação";
        }

        private void ConfigureTeamsGrid()
        {
            viewTeams.Columns.AddField("Id").Caption = "ID";
            viewTeams.Columns.AddField("Name").Caption = "Nome";
            viewTeams.Columns.AddField("Description").Caption = "Descrição";
            // Members is a per-team collection, handled like the Tags column in the environments
            // grid.
            var membersColumn = viewTeams.Columns.AddField("Members");
            membersColumn.Caption = "Membros";
            membersColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        }

        private void ConfigureStacksGrid()
        {
            viewStacks.Columns.AddField("Id").Caption = "ID";
            viewStacks.Columns.AddField("Name").Caption = "Nome";
            viewStacks.Columns.AddField("Type").Caption = "Tipo";
            viewStacks.Columns.AddField("EndpointId").Caption = "Endpoint ID";
            viewStacks.Columns.AddField("Status").Caption = "Status";
            viewStacks.Columns.AddField("Created").Caption = "Criado";
            viewStacks.Columns.AddField("CreatedBy").Caption = "Criado Por";
        }

        /// <summary>
        /// Column captions are Portuguese UI text. Field names must match the properties of the tag
        /// objects.
        /// </summary>
        private void ConfigureTagsGrid()
        {
            viewTags.Columns.AddField("Id").Caption = "ID";
            viewTags.Columns.AddField("Name").Caption = "Nome";
            viewTags.Columns.AddField("Color").Caption = "Cor";
            viewTags.Columns.AddField("Description").Caption = "Descrição";
        }

        /// <summary>
        /// GetRequiredService throws when the interface is not registered. The catch logs the
        /// error, shows it, and leaves _portainerService null, so the connect and test handlers
        /// later report that the service is not initialized.
        /// </summary>
        private void InitializePortainerService()
        {
            try
            {
                _portainerService = _serviceProvider.GetRequiredService<IPortainerMCPService>();
                _logger.LogInformation("Serviço Portainer MCP inicializado com sucesso");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inicializar serviço Portainer MCP");
                XtraMessageBox.Show($"Erro ao inicializar serviço Portainer: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the "PortainerMCP" section, falling back for each key that is missing or
        /// unparsable. A TimeoutSeconds of "abc" fails int.TryParse and becomes 30. If anything
        /// throws, PortainerMCPConfig.GetDefault() is used and the text boxes keep their empty
        /// state.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                // Throws if IConfiguration is not registered, which sends control to the
                // GetDefault fallback.
                var configuration = _serviceProvider.GetRequiredService<IConfiguration>();
                var portainerConfig = configuration.GetSection("PortainerMCP");
                
                // The boolean keys use two patterns. DisableVersionCheck and EnableVerboseLogging
                // are true only when the value parses as true. EnableResponseCache is negated, so
                // a missing or unparsable value gives true and only a parsed "false" turns it off.
                _config = new PortainerMCPConfig
                {
                    PortainerUrl = portainerConfig["PortainerUrl"] ?? "http://localhost:9000",
                    ApiKey = portainerConfig["ApiKey"] ?? "",
                    TimeoutSeconds = int.TryParse(portainerConfig["TimeoutSeconds"], out var timeout) ? timeout : 30,
                    MinSupportedVersion = portainerConfig["MinSupportedVersion"] ?? "2.28.1",
                    DisableVersionCheck = bool.TryParse(portainerConfig["DisableVersionCheck"], out var disableVersion) && disableVersion,
                    EnableVerboseLogging = bool.TryParse(portainerConfig["EnableVerboseLogging"], out var verboseLogging) && verboseLogging,
                    HeartbeatIntervalSeconds = int.TryParse(portainerConfig["HeartbeatIntervalSeconds"], out var heartbeat) ? heartbeat : 60,
                    EnableResponseCache = !bool.TryParse(portainerConfig["EnableResponseCache"], out var enableCache) || enableCache,
                    CacheLifetimeMinutes = int.TryParse(portainerConfig["CacheLifetimeMinutes"], out var cacheMinutes) ? cacheMinutes : 5
                };

                // Shows the effective values so the user can edit them before pressing Connect.
                txtPortainerUrl.Text = _config.PortainerUrl;
                txtApiKey.Text = _config.ApiKey;

                _logger.LogInformation("Configuração do Portainer carregada");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar configuração do Portainer");
                _config = PortainerMCPConfig.GetDefault();
            }
        }

        /// <summary>
        /// Runs as async void on the UI thread, so every exception must be caught here. The finally
        /// block hides the progress bar on every path, including the early returns that happen
        /// before it was shown.
        /// </summary>
        private async void BtnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (_portainerService == null)
                {
                    XtraMessageBox.Show("Serviço Portainer não inicializado", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Trims the text box values and stores them in the shared _config before
                // validation. What counts as valid is decided by PortainerMCPConfig.IsValid.
                _config.PortainerUrl = txtPortainerUrl.Text.Trim();
                _config.ApiKey = txtApiKey.Text.Trim();

                if (!_config.IsValid())
                {
                    XtraMessageBox.Show("Configuração inválida. Verifique a URL e a chave de API.", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ShowProgress(true);
                lblStatus.Text = "Conectando...";
                lblStatus.ForeColor = System.Drawing.Color.Orange;

                // The test call takes no arguments. Its IsSuccess and Message fields pick the
                // branch and the text shown.
                var result = await _portainerService.TestConnectionAsync();
                if (result.IsSuccess)
                {
                    lblStatus.Text = "Conectado";
                    lblStatus.ForeColor = System.Drawing.Color.Green;
                    btnRefresh.Enabled = true;
                    // Each loader logs and swallows its own errors, so this success box still
                    // appears when some grids stayed empty. LoadAllDataAsync hides the progress
                    // bar itself before this handler's finally hides it again.
                    await LoadAllDataAsync();
                    XtraMessageBox.Show("Conectado ao Portainer com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    lblStatus.Text = "Erro de Conexão";
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    // Turns Refresh off again if an earlier Connect had enabled it.
                    btnRefresh.Enabled = false;
                    XtraMessageBox.Show($"Erro ao conectar: {result.Message}", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao conectar ao Portainer");
                // The exception path leaves btnRefresh as it was.
                lblStatus.Text = "Erro";
                lblStatus.ForeColor = System.Drawing.Color.Red;
                XtraMessageBox.Show($"Erro ao conectar: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ShowProgress(false);
            }
        }

        /// <summary>
        /// Unlike Connect, this does not copy the text boxes into _config, does not validate, does
        /// not change btnRefresh, and loads no data. It only updates the status and shows the
        /// result.
        /// </summary>
        private async void BtnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                if (_portainerService == null)
                {
                    XtraMessageBox.Show("Serviço Portainer não inicializado", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ShowProgress(true);
                lblStatus.Text = "Testando...";
                lblStatus.ForeColor = System.Drawing.Color.Orange;

                var result = await _portainerService.TestConnectionAsync();
                if (result.IsSuccess)
                {
                    lblStatus.Text = "Conexão OK";
                    lblStatus.ForeColor = System.Drawing.Color.Green;
                    XtraMessageBox.Show("Conexão com Portainer testada com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    lblStatus.Text = "Falha na Conexão";
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    XtraMessageBox.Show($"Falha na conexão: {result.Message}", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao testar conexão com Portainer");
                lblStatus.Text = "Erro";
                lblStatus.ForeColor = System.Drawing.Color.Red;
                XtraMessageBox.Show($"Erro ao testar conexão: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ShowProgress(false);
            }
        }

        /// <summary>
        /// Awaits LoadAllDataAsync, which catches its own exceptions, so none escapes this async
        /// void handler.
        /// </summary>
        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            await LoadAllDataAsync();
        }

        /// <summary>
        /// Starts all five loaders at once and waits for all of them with Task.WhenAll. Each
        /// loader's await resumes on the UI thread that called it, so the DataSource assignments
        /// happen on that thread.
        /// </summary>
        private async Task LoadAllDataAsync()
        {
            if (_portainerService == null) return;

            try
            {
                ShowProgress(true);
                lblStatus.Text = "Carregando dados...";
                lblStatus.ForeColor = System.Drawing.Color.Orange;

                // Each loader catches its exceptions, so WhenAll normally completes. The status
                // then reads as loaded even when a loader failed or got an unsuccessful result.
                await Task.WhenAll(
                    LoadEnvironmentsAsync(),
                    LoadUsersAsync(),
                    LoadTeamsAsync(),
                    LoadStacksAsync(),
                    LoadTagsAsync()
                );

                lblStatus.Text = "Dados carregados";
                lblStatus.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar dados do Portainer");
                lblStatus.Text = "Erro ao carregar";
                lblStatus.ForeColor = System.Drawing.Color.Red;
                XtraMessageBox.Show($"Erro ao carregar dados: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ShowProgress(false);
            }
        }

        /// <summary>
        /// A failed result leaves the grid's previous DataSource in place and logs nothing. Only
        /// exceptions are logged.
        /// </summary>
        private async Task LoadEnvironmentsAsync()
        {
            try
            {
                var result = await _portainerService.ListEnvironmentsAsync();
                if (result.IsSuccess)
                {
                    // A successful result with null Data clears the grid. The count below then
                    // logs 0 through the ?. and ?? operators.
                    gridEnvironments.DataSource = result.Data;
                    _logger.LogInformation("Ambientes carregados: {Count}", result.Data?.Count ?? 0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar ambientes");
            }
        }

        private async Task LoadUsersAsync()
        {
            try
            {
                var result = await _portainerService.ListUsersAsync();
                if (result.IsSuccess)
                {
                    // Same pattern as LoadEnvironmentsAsync: only a successful result replaces the
                    // users grid's data.
                    gridUsers.DataSource = result.Data;
                    _logger.LogInformation("Usuários carregados: {Count}", result.Data?.Count ?? 0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar usuários");
            }
        }

        private async Task LoadTeamsAsync()
        {
            try
            {
                var result = await _portainerService.ListTeamsAsync();
                if (result.IsSuccess)
                {
                    // Replaces the teams grid's data only when the result succeeds.
                    gridTeams.DataSource = result.Data;
                    _logger.LogInformation("Equipes carregadas: {Count}", result.Data?.Count ?? 0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar equipes");
            }
        }

        private async Task LoadStacksAsync()
        {
            try
            {
                var result = await _portainerService.ListStacksAsync();
                if (result.IsSuccess)
                {
                    // Only a successful result rebinds the stacks grid. The count logged is that
                    // of the returned list.
                    gridStacks.DataSource = result.Data;
                    _logger.LogInformation("Stacks carregadas: {Count}", result.Data?.Count ?? 0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar stacks");
            }
        }

        private async Task LoadTagsAsync()
        {
            try
            {
                var result = await _portainerService.ListTagsAsync();
                if (result.IsSuccess)
                {
                    // Replaces the tags grid's data on success. An exception leaves the previous
                    // rows visible.
                    gridTags.DataSource = result.Data;
                    _logger.LogInformation("Tags carregadas: {Count}", result.Data?.Count ?? 0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar tags");
            }
        }

        /// <summary>
        /// Shows or hides the bar. ShowTitle is turned on when the bar is shown and is left on
        /// after it is hidden.
        /// </summary>
        private void ShowProgress(bool show)
        {
            progressBar.Visible = show;
            if (show)
            {
                progressBar.Properties.ShowTitle = true;
            }
        }

        /// <summary>
        /// Disposes the service, then calls base, which raises the FormClosing event, so
        /// FormClosing subscribers run after disposal. An exception from Dispose is logged and
        /// closing continues.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                _portainerService?.Dispose();
                _logger.LogInformation("Formulário Portainer MCP fechado");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao fechar formulário Portainer MCP");
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Disposes the components container when there is one. The base call handles the controls
        /// added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Runs first in the constructor. The title and size it sets are set again by
        /// InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1200, 800);
            Name = "FormPortainerMCP";
            Text = "Portainer MCP - Gerenciamento de Containers";
            ResumeLayout(false);
        }

        #endregion
    }
}
