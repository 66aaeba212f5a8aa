using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Services;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Update manager: shows the running version, checks the update server for a newer one and
    /// lists the versions it serves (HttpClientService); the chosen version can be downloaded.
    /// </summary>
    public class FormUpdateManager : XtraForm
    {
        private readonly HttpClientService _http = new HttpClientService(new UpdateApiConfig());
        private readonly string _versaoAtual = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "1.0.0";

        private LabelControl lblVersaoAtual;
        private LabelControl lblStatus;
        private SimpleButton btnVerificar;
        private SimpleButton btnBaixar;
        private GridControl gridVersoes;
        private GridView gridViewVersoes;
        private MemoEdit memoNotas;
        private ProgressBarControl progressDownload;

        public FormUpdateManager()
        {
            InitializeComponent();
            lblVersaoAtual.Text = $"Versão atual: {_versaoAtual}";
            btnVerificar.Click += async (_, __) => await VerificarAsync();
            btnBaixar.Click += async (_, __) => await BaixarAsync();
            gridViewVersoes.FocusedRowChanged += (_, __) => MostrarNotas();
            Shown += async (_, __) => await VerificarAsync();
            Disposed += (_, __) => _http.Dispose();
        }

        internal async Task VerificarAsync()
        {
            btnVerificar.Enabled = false;
            btnBaixar.Enabled = false;
            lblStatus.Text = "Verificando atualizações...";
            try
            {
                var check = await _http.CheckForUpdatesAsync(_versaoAtual);
                lblStatus.Text = check != null && check.UpdateAvailable
                    ? $"Nova versão disponível: {check.LatestVersion}" + (check.IsMandatory ? " (obrigatória)" : "")
                    : "Você está usando a versão mais recente.";

                var lista = await _http.ListVersionsAsync();
                gridVersoes.DataSource = lista?.Versions ?? new System.Collections.Generic.List<VersionInfo>();
                MostrarNotas();
                btnBaixar.Enabled = gridViewVersoes.RowCount > 0;
            }
            catch (Exception ex)
            {
                lblStatus.Text = $"Erro ao verificar atualizações: {ex.Message}";
            }
            finally
            {
                btnVerificar.Enabled = true;
            }
        }

        private void MostrarNotas()
        {
            memoNotas.Text = gridViewVersoes.GetFocusedRow() is VersionInfo versao
                ? string.Join(Environment.NewLine, versao.Notes)
                : "";
        }

        internal async Task BaixarAsync()
        {
            if (!(gridViewVersoes.GetFocusedRow() is VersionInfo versao) || string.IsNullOrEmpty(versao.DownloadUrl))
                return;

            btnBaixar.Enabled = false;
            progressDownload.Position = 0;
            lblStatus.Text = $"Baixando versão {versao.Version}...";
            var progresso = new Progress<int>(p => progressDownload.Position = p);
            var resultado = await _http.DownloadFileAsync(versao.DownloadUrl, $"Gestao-{versao.Version}.msi", progresso);
            btnBaixar.Enabled = true;

            if (resultado.Success)
            {
                lblStatus.Text = $"Versão {versao.Version} baixada.";
                XtraMessageBox.Show($"Download concluído:\n{resultado.FilePath}", "Atualizações", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lblStatus.Text = $"Falha no download da versão {versao.Version}.";
                XtraMessageBox.Show($"Erro ao baixar a versão {versao.Version}:\n{resultado.ErrorMessage}", "Atualizações", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            lblVersaoAtual = new LabelControl();
            lblStatus = new LabelControl();
            btnVerificar = new SimpleButton();
            btnBaixar = new SimpleButton();
            gridVersoes = new GridControl();
            gridViewVersoes = new GridView(gridVersoes);
            memoNotas = new MemoEdit();
            progressDownload = new ProgressBarControl();
            // The size comes first: the anchored controls keep their distances from this client area.
            ClientSize = new Size(730, 474);

            lblVersaoAtual.Location = new Point(12, 14);
            lblVersaoAtual.AutoSize = true;
            lblStatus.Location = new Point(12, 40);
            lblStatus.AutoSize = true;
            btnVerificar.Text = "Verificar";
            btnVerificar.Location = new Point(512, 10);
            btnVerificar.Size = new Size(100, 26);
            btnBaixar.Text = "Baixar";
            btnBaixar.Location = new Point(618, 10);
            btnBaixar.Size = new Size(100, 26);
            btnBaixar.Enabled = false;

            gridVersoes.Location = new Point(12, 68);
            gridVersoes.Size = new Size(706, 250);
            gridVersoes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            gridVersoes.MainView = gridViewVersoes;
            gridViewVersoes.OptionsBehavior.Editable = false;
            gridViewVersoes.OptionsView.ShowGroupPanel = false;
            gridViewVersoes.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Version", Caption = "Versão", Visible = true, Width = 90 },
                new GridColumn { FieldName = "ReleaseDate", Caption = "Data", Visible = true, Width = 140 },
                new GridColumn { FieldName = "Description", Caption = "Descrição", Visible = true, Width = 250 },
                new GridColumn { FieldName = "IsPreRelease", Caption = "Pré-release", Visible = true, Width = 80 },
                new GridColumn { FieldName = "FileSizeBytes", Caption = "Tamanho (bytes)", Visible = true, Width = 110 }
            });

            memoNotas.Location = new Point(12, 326);
            memoNotas.Size = new Size(706, 110);
            memoNotas.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            memoNotas.Properties.ReadOnly = true;
            progressDownload.Location = new Point(12, 444);
            progressDownload.Size = new Size(706, 18);
            progressDownload.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;

            Controls.AddRange(new Control[] { lblVersaoAtual, lblStatus, btnVerificar, btnBaixar, gridVersoes, memoNotas, progressDownload });
            Text = "Gerenciador de Atualizações";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
