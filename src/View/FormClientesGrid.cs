/*
 * Builds a maximized form that shows a fixed list of sample clients in a DevExpress grid, with
 * grouping, sorting, filtering, footer summaries, Excel and PDF export and print preview. The
 * constructor runs a fixed sequence. InitializeComponent sets up the window, and InitializeGrid
 * creates the grid control and its view and docks them. ConfigureGridAppearance sets view options.
 * LoadSampleData then creates the columns, binds an in-memory list, and applies sort, grouping and
 * summaries. After construction, the public methods switch an active-only filter on and off,
 * export to xlsx, or open a menu that leads to print preview, PDF export, Excel export or a
 * printing hint. Most methods use the two grid fields, so they rely on InitializeGrid having run
 * first.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.View
{
    public class FormClientesGrid : XtraForm
    {
        /// <summary>
        /// Created in InitializeGrid and null before it; it owns the repository editors and does
        /// the exports and print preview.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlClientes;
        /// <summary>
        /// The grid's only view, registered as its MainView; columns, options, filters and
        /// summaries all live here.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewClientes;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The order matters: InitializeGrid must come before ConfigureGridAppearance and
        /// LoadSampleData, because both use gridViewClientes, which is null until it runs.
        /// </summary>
        public FormClientesGrid()
        {
            InitializeComponent();
            InitializeGrid();
            ConfigureGridAppearance();
            LoadSampleData();
        }

        private void InitializeGrid()
        {
            // Criar o GridControl
            this.gridControlClientes = new DevExpress.XtraGrid.GridControl();
            this.gridControlClientes.Name = "gridControlClientes";
            this.gridControlClientes.Dock = DockStyle.Fill;
            // With Dock set to Fill, the layout sizes the grid to the form's client area, so this
            // location and size only matter before docking takes effect.
            this.gridControlClientes.Location = new Point(12, 12);
            this.gridControlClientes.Size = new Size(760, 437);

            // Criar a GridView
            this.gridViewClientes = new DevExpress.XtraGrid.Views.Grid.GridView(this.gridControlClientes);
            this.gridViewClientes.Name = "gridViewClientes";
            this.gridViewClientes.GridControl = this.gridControlClientes;

            // Configurar o grid
            this.gridControlClientes.MainView = this.gridViewClientes;
            this.gridControlClientes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewClientes });

            // Adicionar ao form
            this.Controls.Add(this.gridControlClientes);
        }

        private void ConfigureGridAppearance()
        {
            // Configurar aparência do grid
            this.gridViewClientes.OptionsView.ShowGroupPanel = true;
            this.gridViewClientes.OptionsView.ShowFooter = true;
            this.gridViewClientes.OptionsView.ShowAutoFilterRow = true;
            // Together with AllowAddRows, this shows an empty row at the bottom of the list where
            // a new client can be typed.
            this.gridViewClientes.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;

            // Configurar seleção
            this.gridViewClientes.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewClientes.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewClientes.OptionsSelection.MultiSelect = true;
            // CheckBoxRowSelect adds a check box column, so a row is selected by ticking it;
            // MultiSelect must be true for this mode to apply.
            this.gridViewClientes.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;

            // Configurar filtros
            this.gridViewClientes.OptionsFilter.AllowFilterEditor = true;
            // The filter popup lists values from every row, not only from rows that pass the
            // current filter.
            this.gridViewClientes.OptionsFilter.ShowAllTableValuesInFilterPopup = true;

            // Configurar customização
            this.gridViewClientes.OptionsCustomization.AllowSort = true;
            this.gridViewClientes.OptionsCustomization.AllowColumnMoving = true;
            this.gridViewClientes.OptionsCustomization.AllowColumnResizing = true;

            // Aparência das linhas
            this.gridViewClientes.Appearance.Row.BackColor = Color.White;
            this.gridViewClientes.Appearance.EvenRow.BackColor = Color.FromArgb(240, 240, 240);
            this.gridViewClientes.Appearance.HeaderPanel.BackColor = Color.FromArgb(64, 64, 64);
            this.gridViewClientes.Appearance.HeaderPanel.ForeColor = Color.White;
            this.gridViewClientes.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

        }

        /// <summary>
        /// Each FieldName must match a ClienteExemplo property name exactly.
        /// ConfigureColumnEditors, LoadSampleData and ConfigureSummaries look columns up by field
        /// name, and a name with no column returns no column, so the assignment on it would throw.
        /// The columns are added before LoadSampleData sets DataSource, so the grid uses these
        /// captions and widths.
        /// </summary>
        private void CreateColumns()
        {
            // Configurar colunas
            var colId = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colId",
                FieldName = "Id",
                Caption = "ID",
                Visible = true,
                Width = 60
            };
            // ReadOnly and AllowEdit false together keep the Id cell from being edited, even
            // though the view allows adding and deleting rows.
            colId.OptionsColumn.ReadOnly = true;
            colId.OptionsColumn.AllowEdit = false;

            var colNome = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colNome",
                FieldName = "NomeRazaoSocial",
                Caption = "Nome/Razão Social",
                Visible = true,
                Width = 200
            };

            var colCnpj = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colCnpj",
                FieldName = "CNPJ",
                Caption = "CNPJ",
                Visible = true,
                Width = 120
            };

            var colEmail = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colEmail",
                FieldName = "Email",
                Caption = "E-mail",
                Visible = true,
                Width = 180
            };

            var colTelefone = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colTelefone",
                FieldName = "Telefone",
                Caption = "Telefone",
                Visible = true,
                Width = 120
            };

            var colDataCadastro = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colDataCadastro",
                FieldName = "DataCadastro",
                Caption = "Data Cadastro",
                Visible = true,
                Width = 100
            };
            // The format string applies only because FormatType is set to DateTime on the next
            // line; cells show day, month and four-digit year, and the time of day is hidden.
            colDataCadastro.DisplayFormat.FormatString = "dd/MM/yyyy";
            colDataCadastro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;

            var colAtivo = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "colAtivo",
                FieldName = "Ativo",
                Caption = "Ativo",
                Visible = true,
                Width = 60
            };

            // Adicionar colunas ao grid
            this.gridViewClientes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colId, colNome, colCnpj, colEmail, colTelefone, colDataCadastro, colAtivo
            });

            // Configurar editores para algumas colunas
            ConfigureColumnEditors();
        }

        /// <summary>
        /// Must run after the columns are added, since it finds them through the view's Columns
        /// collection. Each editor is first added to the control's RepositoryItems, so the grid
        /// holds it, and is then set as a column's ColumnEdit. The three text editors have no mask
        /// here and accept any text.
        /// </summary>
        private void ConfigureColumnEditors()
        {
            // Editor para CNPJ
            var repositoryCnpj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridControlClientes.RepositoryItems.Add(repositoryCnpj);
            this.gridViewClientes.Columns["CNPJ"].ColumnEdit = repositoryCnpj;

            // Editor para E-mail
            var repositoryEmail = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridControlClientes.RepositoryItems.Add(repositoryEmail);
            this.gridViewClientes.Columns["Email"].ColumnEdit = repositoryEmail;

            // Editor para Telefone
            var repositoryTelefone = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridControlClientes.RepositoryItems.Add(repositoryTelefone);
            this.gridViewClientes.Columns["Telefone"].ColumnEdit = repositoryTelefone;

            // Editor para Data
            var repositoryData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridControlClientes.RepositoryItems.Add(repositoryData);
            this.gridViewClientes.Columns["DataCadastro"].ColumnEdit = repositoryData;

            // Editor para checkbox
            var repositoryAtivo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit()
            {
                ValueChecked = true,
                ValueUnchecked = false
            };
            this.gridControlClientes.RepositoryItems.Add(repositoryAtivo);
            this.gridViewClientes.Columns["Ativo"].ColumnEdit = repositoryAtivo;
        }

        /// <summary>
        /// Columns are created before the list is bound, and sort, group and summaries are set
        /// after, because all of them reach columns by field name.
        /// </summary>
        private void LoadSampleData()
        {
            CreateColumns();

            // Fifteen clients, of which Ids 3, 7 and 12 are inactive. Each DataCadastro is
            // relative to DateTime.Now, for example Id 11 is five days old and Id 12 is two
            // hundred days old, so shown dates change with the day the form opens.
            var dados = new List<ClienteExemplo>
            {
                new ClienteExemplo { Id = 1, NomeRazaoSocial = "TechCorp Soluções Ltda", CNPJ = "12.345.678/0001-90", Email = "contato@techcorp.com.br", Telefone = "(11) 9999-1234", DataCadastro = DateTime.Now.AddDays(-30), Ativo = true },
                new ClienteExemplo { Id = 2, NomeRazaoSocial = "Indústria Metalúrgica São Paulo", CNPJ = "98.765.432/0001-10", Email = "vendas@metalurgica.com.br", Telefone = "(11) 3333-5678", DataCadastro = DateTime.Now.AddDays(-45), Ativo = true },
                new ClienteExemplo { Id = 3, NomeRazaoSocial = "Comércio Varejista Central", CNPJ = "11.222.333/0001-44", Email = "admin@varejista.com.br", Telefone = "(21) 2222-9999", DataCadastro = DateTime.Now.AddDays(-60), Ativo = false },
                new ClienteExemplo { Id = 4, NomeRazaoSocial = "Serviços de Engenharia Ltda", CNPJ = "55.666.777/0001-88", Email = "projetos@engenharia.com.br", Telefone = "(31) 4444-1111", DataCadastro = DateTime.Now.AddDays(-15), Ativo = true },
                new ClienteExemplo { Id = 5, NomeRazaoSocial = "Distribuidora de Produtos Químicos", CNPJ = "99.888.777/0001-66", Email = "quimicos@distribuidora.com.br", Telefone = "(41) 5555-2222", DataCadastro = DateTime.Now.AddDays(-90), Ativo = true },
                new ClienteExemplo { Id = 6, NomeRazaoSocial = "Consultoria Empresarial & Associados", CNPJ = "33.444.555/0001-77", Email = "consultoria@empresarial.com.br", Telefone = "(51) 6666-3333", DataCadastro = DateTime.Now.AddDays(-120), Ativo = true },
                new ClienteExemplo { Id = 7, NomeRazaoSocial = "Transportadora Logística Sul", CNPJ = "77.111.222/0001-33", Email = "logistica@transporte.com.br", Telefone = "(47) 7777-4444", DataCadastro = DateTime.Now.AddDays(-75), Ativo = false },
                new ClienteExemplo { Id = 8, NomeRazaoSocial = "Construtora Edifícios Modernos", CNPJ = "22.333.444/0001-55", Email = "obras@construtora.com.br", Telefone = "(85) 8888-5555", DataCadastro = DateTime.Now.AddDays(-20), Ativo = true },
                new ClienteExemplo { Id = 9, NomeRazaoSocial = "Laboratório de Análises Técnicas", CNPJ = "66.777.888/0001-99", Email = "analises@laboratorio.com.br", Telefone = "(62) 9999-6666", DataCadastro = DateTime.Now.AddDays(-100), Ativo = true },
                new ClienteExemplo { Id = 10, NomeRazaoSocial = "Agronegócio Fazenda Verde", CNPJ = "44.555.666/0001-22", Email = "fazenda@agronegocio.com.br", Telefone = "(67) 1111-7777", DataCadastro = DateTime.Now.AddDays(-150), Ativo = true },
                new ClienteExemplo { Id = 11, NomeRazaoSocial = "Tecnologia da Informação Avançada", CNPJ = "88.999.000/0001-11", Email = "ti@tecnologia.com.br", Telefone = "(11) 2222-8888", DataCadastro = DateTime.Now.AddDays(-5), Ativo = true },
                new ClienteExemplo { Id = 12, NomeRazaoSocial = "Indústria Têxtil Nacional", CNPJ = "00.111.222/0001-33", Email = "textil@industria.com.br", Telefone = "(81) 3333-9999", DataCadastro = DateTime.Now.AddDays(-200), Ativo = false },
                new ClienteExemplo { Id = 13, NomeRazaoSocial = "Serviços Médicos Especializados", CNPJ = "11.333.555/0001-77", Email = "medicos@servicos.com.br", Telefone = "(21) 4444-0000", DataCadastro = DateTime.Now.AddDays(-80), Ativo = true },
                new ClienteExemplo { Id = 14, NomeRazaoSocial = "Comércio Eletrônico Digital", CNPJ = "22.444.666/0001-88", Email = "ecommerce@digital.com.br", Telefone = "(11) 5555-1111", DataCadastro = DateTime.Now.AddDays(-25), Ativo = true },
                new ClienteExemplo { Id = 15, NomeRazaoSocial = "Prestação de Serviços Gerais", CNPJ = "33.555.777/0001-99", Email = "gerais@servicos.com.br", Telefone = "(27) 6666-2222", DataCadastro = DateTime.Now.AddDays(-180), Ativo = true }
            };

            // Binding a List means that rows added or deleted through the grid change this list in
            // memory only; nothing is saved anywhere else.
            this.gridControlClientes.DataSource = dados;

            // Ordenar por nome
            this.gridViewClientes.Columns["NomeRazaoSocial"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            // Agrupar por status ativo
            this.gridViewClientes.Columns["Ativo"].GroupIndex = 0;

            // Adicionar totalizadores
            ConfigureSummaries();
        }

        /// <summary>
        /// Both items appear in the footer because ShowFooter is true. With the sample data, the
        /// count on NomeRazaoSocial is taken over all 15 rows.
        /// </summary>
        private void ConfigureSummaries()
        {
            // Adicionar contagem total
            var summaryItem = new DevExpress.XtraGrid.GridColumnSummaryItem()
            {
                SummaryType = DevExpress.Data.SummaryItemType.Count,
                DisplayFormat = "Total: {0} clientes"
            };
            // Count needs no FieldName, since it counts rows, and it is shown under the name
            // column.
            this.gridViewClientes.Columns["NomeRazaoSocial"].Summary.Add(summaryItem);

            // Adicionar contagem de ativos
            var summaryAtivos = new DevExpress.XtraGrid.GridColumnSummaryItem()
            {
                SummaryType = DevExpress.Data.SummaryItemType.Sum,
                DisplayFormat = "Ativos: {0}",
                FieldName = "Ativo"
            };
            // This item sets FieldName to Ativo, so its value comes from the bool Ativo column and
            // is shown under that column.
            this.gridViewClientes.Columns["Ativo"].Summary.Add(summaryAtivos);
        }

        // Métodos públicos para interação
        public void ApplyFilters()
        {
            // Filtrar apenas clientes ativos
            this.gridViewClientes.ActiveFilterString = "[Ativo] = true";
        }

        /// <summary>
        /// An empty string removes the view's whole active filter, including the one ApplyFilters
        /// sets.
        /// </summary>
        public void ClearFilters()
        {
            this.gridViewClientes.ActiveFilterString = "";
        }

        /// <summary>
        /// The file name holds the time to the second, for example Clientes_ followed by eight date
        /// digits, an underscore and six time digits. Unlike ExportGridToPDF, this method has no
        /// try, so an error during export goes to the caller, including the menu item in
        /// ShowReports.
        /// </summary>
        public void ExportToExcel()
        {
            // Salvar como Clientes_yyyyMMdd_HHmmss.xlsx
            DateTime dataHora = DateTime.Now;
            // The path is relative, so the file is written to the process's current working
            // directory, and the message shows only that relative name.
            string caminho = $"Clientes_{dataHora:yyyyMMdd_HHmmss}.xlsx";
            // ExportToXlsx writes what the main view shows, so active filters, grouping and
            // sorting shape the file.
            this.gridControlClientes.ExportToXlsx(caminho);
            MessageBox.Show($"Dados exportados para: {caminho}", "Exportação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A new menu is built on every call and shown at the mouse pointer's screen position. Each
        /// item runs a method of this form through a lambda.
        /// </summary>
        public void ShowReports()
        {
            // The try covers only building and showing the menu. Clicks happen later, outside it,
            // so each target method handles its own errors.
            try
            {
                // Abrir menu de opções de relatório
                var contextMenu = new ContextMenuStrip();

                var menuPreview = new ToolStripMenuItem("Preview de Impressão");
                menuPreview.Click += (s, e) => ShowPrintPreview();
                contextMenu.Items.Add(menuPreview);

                var menuExportPDF = new ToolStripMenuItem("Exportar Grid para PDF");
                menuExportPDF.Click += (s, e) => ExportGridToPDF();
                contextMenu.Items.Add(menuExportPDF);

                var menuExportExcel = new ToolStripMenuItem("Exportar Grid para Excel");
                menuExportExcel.Click += (s, e) => ExportToExcel();
                contextMenu.Items.Add(menuExportExcel);

                var menuConfigurar = new ToolStripMenuItem("Configurar Impressão");
                menuConfigurar.Click += (s, e) => ConfigurePrinting();
                contextMenu.Items.Add(menuConfigurar);

                // Mostrar menu na posição atual do mouse
                contextMenu.Show(Cursor.Position);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao exibir relatórios: {ex.Message}", "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowPrintPreview()
        {
            try
            {
                // Mostrar preview de impressão nativo do DevExpress
                this.gridControlClientes.ShowPrintPreview();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao mostrar preview: {ex.Message}", "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens no print settings; it only shows a message that points to the preview and PDF
        /// items.
        /// </summary>
        private void ConfigurePrinting()
        {
            try
            {
                MessageBox.Show("Para imprimir o grid, use o Preview de Impressão ou exporte para PDF.",
                               "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao configurar impressão: {ex.Message}", "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same timestamped, relative naming as ExportToExcel with a .pdf extension, so
        /// two exports in the same second get the same name.
        /// </summary>
        private void ExportGridToPDF()
        {
            try
            {
                // Exportar o grid para PDF com layout nativo
                string arquivoPDF = $"Clientes_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";
                this.gridControlClientes.ExportToPdf(arquivoPDF);
                MessageBox.Show($"Grid exportado para PDF: {arquivoPDF}", "Exportação PDF",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao exportar para PDF: {ex.Message}", "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases components only when it was set; the grid is in this form's Controls, and
        /// base.Dispose releases it with the form.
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
        /// SuspendLayout and ResumeLayout(false) batch the property changes into one layout pass.
        /// Because WindowState is Maximized, ClientSize of 784 by 461 only sets the size the window
        /// returns to when restored.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // FormClientesGrid
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 461);
            this.Name = "FormClientesGrid";
            this.Text = "Gestão de Clientes - XtraGrid";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;

            this.ResumeLayout(false);
        }

        // Classe de exemplo para os dados
        public class ClienteExemplo
        {
            /// <summary>
            /// The property names here are the FieldName strings the columns bind to, and renaming
            /// one breaks its column binding and the lookups by field name.
            /// </summary>
            public int Id { get; set; }
            public string NomeRazaoSocial { get; set; }
            public string CNPJ { get; set; }
            public string Email { get; set; }
            public string Telefone { get; set; }
            public DateTime DataCadastro { get; set; }
            public bool Ativo { get; set; }
        }
    }
}
