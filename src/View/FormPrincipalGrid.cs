/*
 * A small launcher window that opens a single FormClientesGrid and forwards filter, clear, export
 * and report commands to it. The constructor runs designer setup first, then builds the label and
 * buttons, then applies ConfigureLayout, so the later title and size settings win. Only the
 * open-grid button starts enabled, and opening the grid enables the other four. Each command
 * handler re-checks that the child exists and is not disposed, so after the child is closed those
 * clicks do nothing. Closing this window also closes the child if it is still open.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Gestao.View;
using System;
using System.Windows.Forms;

namespace Gestao.View
{
    public class FormPrincipalGrid : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The one child grid window, reused across clicks; it is null until the first open and is
        /// replaced only once it has been disposed.
        /// </summary>
        private FormClientesGrid formClientes;
        private SimpleButton btnAbrirGrid, btnFiltrarAtivos, btnLimparFiltros, btnExportarExcel, btnRelatorios;
        private LabelControl lblTitulo;

        public FormPrincipalGrid()
        {
            InitializeComponent();
            InitializeControls();
            ConfigureLayout();
        }

        private void InitializeControls()
        {
            lblTitulo = new LabelControl
            {
                Text = "Demonstração XtraGrid - DevExpress",
                Font = new System.Drawing.Font("Segoe UI", 16, System.Drawing.FontStyle.Bold),
                Location = new System.Drawing.Point(20, 20),
                Size = new System.Drawing.Size(400, 30)
            };

            btnAbrirGrid = new SimpleButton { Text = "Abrir Grid de Clientes", Location = new System.Drawing.Point(20, 70), Size = new System.Drawing.Size(150, 40) };
            btnAbrirGrid.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            // Commands that act on the child grid start disabled and are enabled by
            // BtnAbrirGrid_Click.
            btnFiltrarAtivos = new SimpleButton { Text = "Filtrar Ativos", Location = new System.Drawing.Point(190, 70), Size = new System.Drawing.Size(120, 40), Enabled = false };
            btnLimparFiltros = new SimpleButton { Text = "Limpar Filtros", Location = new System.Drawing.Point(330, 70), Size = new System.Drawing.Size(120, 40), Enabled = false };
            btnExportarExcel = new SimpleButton { Text = "Exportar Excel", Location = new System.Drawing.Point(470, 70), Size = new System.Drawing.Size(120, 40), Enabled = false };
            btnRelatorios = new SimpleButton { Text = "Relatórios", Location = new System.Drawing.Point(20, 130), Size = new System.Drawing.Size(120, 40), Enabled = false };

            // Eventos
            btnAbrirGrid.Click += BtnAbrirGrid_Click;
            btnFiltrarAtivos.Click += BtnFiltrarAtivos_Click;
            btnLimparFiltros.Click += BtnLimparFiltros_Click;
            btnExportarExcel.Click += BtnExportarExcel_Click;
            btnRelatorios.Click += BtnRelatorios_Click;

            // All controls use fixed pixel positions, so moving or resizing one means adjusting
            // its neighbours by hand.
            this.Controls.AddRange(new Control[] {
                lblTitulo, btnAbrirGrid, btnFiltrarAtivos, btnLimparFiltros, btnExportarExcel, btnRelatorios
            });
        }

        private void ConfigureLayout()
        {
            this.Text = "Demonstração XtraGrid + Reports";
            // Sets the outer window size, overriding the client size from InitializeComponent
            // because ConfigureLayout runs after it.
            this.Size = new System.Drawing.Size(650, 220);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
        }

        private void BtnAbrirGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // A modeless form closed by the user is disposed and cannot be shown again, so a
                // new instance is created in that case.
                if (formClientes == null || formClientes.IsDisposed)
                {
                    formClientes = new FormClientesGrid();
                }
                // For an already open child, Show plus BringToFront raises the existing window
                // instead of opening a second one.
                formClientes.Show();
                formClientes.BringToFront();
                // The buttons are enabled only after Show succeeds; if construction or Show
                // throws, they stay disabled and the error message is shown.
                btnFiltrarAtivos.Enabled = true;
                btnLimparFiltros.Enabled = true;
                btnExportarExcel.Enabled = true;
                btnRelatorios.Enabled = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao abrir grid: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnFiltrarAtivos_Click(object sender, EventArgs e)
        {
            // With no live child the click is ignored silently, with no message.
            if (formClientes != null && !formClientes.IsDisposed)
            {
                formClientes.ApplyFilters();
                // The confirmation appears only after ApplyFilters returns; an exception from it
                // is not caught in this handler, unlike export and reports.
                XtraMessageBox.Show("Filtro aplicado: apenas clientes ativos", "Filtro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BtnLimparFiltros_Click(object sender, EventArgs e)
        {
            if (formClientes != null && !formClientes.IsDisposed)
            {
                formClientes.ClearFilters();
                XtraMessageBox.Show("Filtros removidos", "Filtro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BtnExportarExcel_Click(object sender, EventArgs e)
        {
            if (formClientes != null && !formClientes.IsDisposed)
            {
                try
                {
                    // Export failures are reported in a message box instead of propagating out of
                    // the click handler.
                    formClientes.ExportToExcel();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show($"Erro ao exportar: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BtnRelatorios_Click(object sender, EventArgs e)
        {
            if (formClientes != null && !formClientes.IsDisposed)
            {
                try
                {
                    formClientes.ShowReports();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show($"Erro ao abrir relatórios: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // Limpeza em fechamento
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The disposed check keeps Close from being called on a child the user already closed.
            if (formClientes != null && !formClientes.IsDisposed)
            {
                formClientes.Close();
            }
            base.OnFormClosed(e);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The container is disposed only on explicit disposal; InitializeComponent adds nothing to
        /// it, so it stays null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(634, 161);
            Name = "FormPrincipalGrid";
            Text = "Demonstração XtraGrid";
            ResumeLayout(false);
        }
    }
}
