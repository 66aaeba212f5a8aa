/*
 * Lets the user list, add, edit and delete Nr13Fluido records through one text field and a
 * read-only grid. The constructor builds the controls, opens one context for the form's lifetime,
 * wires the toolbar and grid events, loads the list and starts in browse mode. Grid focus fills
 * the text field through CarregarFluidoAtual. Novo, Salvar and Cancelar switch between browse and
 * edit mode through ConfigurarEstadoBotoes, and _modoNovo tells Salvar whether to insert a new row
 * or update the focused one. After each save or delete the list is reloaded and the first row is
 * focused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Gestao.Models;

namespace Gestao.View.apps_nr13
{
    public class Form_tab_Nr13_fluidos : XtraForm
    {
        /// <summary>
        /// Created in ConfigurarFormulario and disposed in Dispose. Entities in _fluidos come from
        /// this context, so edits to _fluidoAtual are persisted by SaveChanges without any explicit
        /// update call.
        /// </summary>
        private MeuDbContext _context;
        /// <summary>
        /// Bound to the grid through fluidoBindingSource and replaced on every CarregarDados.
        /// </summary>
        private List<Nr13Fluido> _fluidos;
        /// <summary>
        /// The row shown in textFluido. It is null when the list is empty or after Novo.
        /// </summary>
        private Nr13Fluido _fluidoAtual;
        /// <summary>
        /// Set only by ConfigurarEstadoBotoes. While it is true, grid focus changes do not
        /// overwrite the text being edited.
        /// </summary>
        private bool _modoEdicao;
        /// <summary>
        /// True from Novo until a save succeeds or the user cancels. It decides whether Salvar
        /// inserts or updates.
        /// </summary>
        private bool _modoNovo;

        private System.ComponentModel.IContainer components;
        private BarManager barManager1;
        private Bar bar1;
        private BarButtonItem btnNovoo;
        private BarButtonItem btnSalvarr;
        private BarButtonItem btnExcluirr;
        private BarButtonItem btnCancelarr;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DataLayoutControl dataLayoutControl1;
        private TextEdit textFluido;
        private GridControl gridControlFluidos;
        private GridView gridView1;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private BindingSource fluidoBindingSource;
        private GridColumn colId;
        private GridColumn colFluido;

        public Form_tab_Nr13_fluidos()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it subscribes to controls created there.
            ConfigurarFormulario();
        }

        private void ConfigurarFormulario()
        {
            try
            {
                // If any step in this block throws, the error is shown and the steps after it are
                // skipped.
                _context = new MeuDbContext();
                
                // Configurar eventos dos botões
                btnNovoo.ItemClick += BtnNovo_ItemClick;
                btnSalvarr.ItemClick += BtnSalvar_ItemClick;
                btnExcluirr.ItemClick += BtnExcluir_ItemClick;
                btnCancelarr.ItemClick += BtnCancelar_ItemClick;
                
                // Configurar evento do grid
                gridView1.FocusedRowChanged += GridView1_FocusedRowChanged;
                
                // Carregar dados
                CarregarDados();
                
                // Configurar estados iniciais
                ConfigurarEstadoBotoes(false);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao configurar o formulário: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CarregarDados()
        {
            try
            {
                _fluidos = _context.Nr13Fluidos.ToList();
                fluidoBindingSource.DataSource = _fluidos;
                
                if (_fluidos.Count > 0)
                {
                    // CarregarFluidoAtual is called explicitly because no focus-change event fires
                    // when row 0 was already focused.
                    gridView1.FocusedRowHandle = 0;
                    CarregarFluidoAtual();
                }
                else
                {
                    LimparCampos();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar dados: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CarregarFluidoAtual()
        {
            // Negative handles mean no data row is focused. In that case the previous _fluidoAtual
            // and text are left as they were.
            if (gridView1.FocusedRowHandle >= 0)
            {
                _fluidoAtual = gridView1.GetRow(gridView1.FocusedRowHandle) as Nr13Fluido;
                if (_fluidoAtual != null)
                {
                    textFluido.Text = _fluidoAtual.Fluido;
                }
            }
        }

        private void LimparCampos()
        {
            textFluido.Text = string.Empty;
            _fluidoAtual = null;
        }

        private void ConfigurarEstadoBotoes(bool editando)
        {
            _modoEdicao = editando;
            
            btnNovoo.Enabled = !editando;
            btnSalvarr.Enabled = editando;
            // Excluir needs both browse mode and a selected row. For example, after loading an
            // empty list only Novo is enabled.
            btnExcluirr.Enabled = !editando && _fluidoAtual != null;
            btnCancelarr.Enabled = editando;
            
            textFluido.ReadOnly = !editando;
            
            // Configurar grid como somente leitura
            gridView1.OptionsBehavior.Editable = false;
            // Disabling the grid stops focus from moving mid-edit. Together with _modoEdicao, this
            // keeps the edited entity and the text field matched.
            gridControlFluidos.Enabled = !editando;
        }

        private void BtnNovo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // This nulls _fluidoAtual, so Salvar depends on _modoNovo. If the user cancels
                // afterwards, the field stays blank.
                LimparCampos();
                _modoNovo = true;
                ConfigurarEstadoBotoes(true);
                textFluido.Focus();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao iniciar novo registro: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnSalvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // On validation failure the form stays in edit mode with its flags unchanged.
                if (!ValidarCampos()) return;

                if (_modoNovo)
                {
                    // The text is trimmed before storing, so " Steam " is saved as "Steam".
                    var novoFluido = new Nr13Fluido
                    {
                        Fluido = textFluido.Text.Trim()
                    };
                    
                    _context.Nr13Fluidos.Add(novoFluido);
                    try
                    {
                        _context.SaveChanges();
                    }
                    catch
                    {
                        // Removing the still-Added entity takes it out of the context, so a later
                        // SaveChanges does not retry the failed insert. The rethrow reaches the
                        // outer catch, which leaves the form in edit mode with _modoNovo still
                        // true.
                        _context.Nr13Fluidos.Remove(novoFluido);
                        throw;
                    }
                    
                    _modoNovo = false;
                    XtraMessageBox.Show("Fluido cadastrado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (_fluidoAtual != null)
                {
                    // The tracked instance is also the one held in the grid's list, so the new
                    // value shows there even before the reload.
                    _fluidoAtual.Fluido = textFluido.Text.Trim();
                    _context.SaveChanges();
                    XtraMessageBox.Show("Fluido atualizado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                // The reload focuses row 0, so the first row ends up selected rather than the one
                // just saved.
                CarregarDados();
                // This runs after CarregarDados so that Excluir's enabled state reflects the
                // reloaded _fluidoAtual.
                ConfigurarEstadoBotoes(false);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao salvar fluido: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (_fluidoAtual == null)
                {
                    XtraMessageBox.Show("Selecione um fluido para excluir.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var resultado = XtraMessageBox.Show(
                    "Deseja realmente excluir este fluido?", 
                    "Confirmação", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);

                // Choosing No leaves the context and the form untouched.
                if (resultado == DialogResult.Yes)
                {
                    // Removal works on the tracked instance. If SaveChanges throws, the entity
                    // is reloaded so it is no longer marked as deleted in _context.
                    _context.Nr13Fluidos.Remove(_fluidoAtual);
                    try
                    {
                        _context.SaveChanges();
                    }
                    catch
                    {
                        _context.Entry(_fluidoAtual).Reload();
                        throw;
                    }
                    
                    XtraMessageBox.Show("Fluido excluído com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form stays in browse mode. The reload shows the first remaining row, or
                    // clears the field if none are left.
                    CarregarDados();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao excluir fluido: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                _modoNovo = false;
                ConfigurarEstadoBotoes(false);
                
                // The text field is only written back to the entity in Salvar. Re-reading the
                // focused row therefore discards typed text and leaves the entity as it was.
                if (_fluidoAtual != null)
                {
                    CarregarFluidoAtual();
                }
                else
                {
                    LimparCampos();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao cancelar operação: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Ignores focus changes during edit mode and on non-data handles.
            if (!_modoEdicao && e.FocusedRowHandle >= 0)
            {
                CarregarFluidoAtual();
            }
        }

        private bool ValidarCampos()
        {
            // Whitespace-only input counts as empty, so "   " is rejected. " x " passes and is
            // trimmed to "x" on save.
            if (string.IsNullOrWhiteSpace(textFluido.Text))
            {
                XtraMessageBox.Show("O campo Fluido é obrigatório.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textFluido.Focus();
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The context is released together with the form's components.
                _context?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the text field, the grid with Id and Fluido columns bound through
        /// fluidoBindingSource, and the layout. The binding source starts typed to Nr13Fluido, and
        /// CarregarDados later sets the loaded list as its DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            barManager1 = new BarManager(components);
            bar1 = new Bar();
            btnNovoo = new BarButtonItem();
            btnSalvarr = new BarButtonItem();
            btnExcluirr = new BarButtonItem();
            btnCancelarr = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            dataLayoutControl1 = new DataLayoutControl();
            textFluido = new TextEdit();
            gridControlFluidos = new GridControl();
            fluidoBindingSource = new BindingSource(components);
            gridView1 = new GridView();
            colId = new GridColumn();
            colFluido = new GridColumn();
            Root = new LayoutControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textFluido.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlFluidos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fluidoBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { btnNovoo, btnSalvarr, btnExcluirr, btnCancelarr });
            barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(btnNovoo),
                new LinkPersistInfo(btnSalvarr),
                new LinkPersistInfo(btnExcluirr),
                new LinkPersistInfo(btnCancelarr)
            });
            bar1.Text = "Tools";
            // 
            // btnNovoo
            // 
            btnNovoo.Caption = "Novo";
            btnNovoo.Id = 0;
            btnNovoo.Name = "btnNovoo";
            btnNovoo.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSalvarr
            // 
            btnSalvarr.Caption = "Salvar";
            btnSalvarr.Id = 1;
            btnSalvarr.Name = "btnSalvarr";
            btnSalvarr.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnExcluirr
            // 
            btnExcluirr.Caption = "Excluir";
            btnExcluirr.Id = 2;
            btnExcluirr.Name = "btnExcluirr";
            btnExcluirr.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCancelarr
            // 
            btnCancelarr.Caption = "Cancelar";
            btnCancelarr.Id = 3;
            btnCancelarr.Name = "btnCancelarr";
            btnCancelarr.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(392, 20);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 239);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(392, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 20);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 219);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(392, 20);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 219);
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(textFluido);
            dataLayoutControl1.Controls.Add(gridControlFluidos);
            dataLayoutControl1.Dock = DockStyle.Fill;
            dataLayoutControl1.Location = new Point(0, 20);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new Size(392, 219);
            dataLayoutControl1.TabIndex = 4;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // textFluido
            // 
            textFluido.Location = new Point(56, 12);
            textFluido.MenuManager = barManager1;
            textFluido.Name = "textFluido";
            textFluido.Size = new Size(324, 20);
            textFluido.StyleController = dataLayoutControl1;
            textFluido.TabIndex = 4;
            // 
            // gridControlFluidos
            // 
            gridControlFluidos.DataSource = fluidoBindingSource;
            gridLevelNode1.RelationName = "Level1";
            gridControlFluidos.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            gridControlFluidos.Location = new Point(12, 36);
            gridControlFluidos.MainView = gridView1;
            gridControlFluidos.MenuManager = barManager1;
            gridControlFluidos.Name = "gridControlFluidos";
            gridControlFluidos.Size = new Size(368, 171);
            gridControlFluidos.TabIndex = 5;
            gridControlFluidos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // fluidoBindingSource
            // 
            fluidoBindingSource.DataSource = typeof(Nr13Fluido);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { colId, colFluido });
            gridView1.GridControl = gridControlFluidos;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.Visible = true;
            colId.VisibleIndex = 0;
            colId.Width = 100;
            // 
            // colFluido
            // 
            colFluido.FieldName = "Fluido";
            colFluido.Name = "colFluido";
            colFluido.Visible = true;
            colFluido.VisibleIndex = 1;
            colFluido.Width = 658;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new Size(392, 219);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.AllowDrawBackground = false;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(372, 199);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textFluido;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(372, 24);
            layoutControlItem1.Text = "Fluido:";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControlFluidos;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(372, 175);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // Form_tab_Nr13_fluidos
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 239);
            Controls.Add(dataLayoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form_tab_Nr13_fluidos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro de Fluídos";
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textFluido.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlFluidos).EndInit();
            ((System.ComponentModel.ISupportInitialize)fluidoBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
