/*
 * Generic register screen for any entity type with a parameterless constructor. The field list
 * drives the grid columns and one label and editor per field, with the editor kind chosen from the
 * property type, and values move between entity and editors by reflection. One MeuDbContext lives
 * with the form; saves and deletes go through it and then reload the grid. The toolbar toggles
 * between view mode, where the focused row fills the editors, and edit mode, where the grid is
 * locked and the editors are writable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Models;
using Gestao.View.user;

namespace Gestao.View
{
    /// <summary>
    /// Register of one table: a grid of its rows and the fields of the focused row, with the
    /// project's toolbar (Novo / Editar / Salvar / Excluir / Cancelar) saving through MeuDbContext.
    /// Each register form names its entity and the fields it shows; the first field is required.
    /// </summary>
    public class FormCadastroTabela<T> : XtraForm where T : class, new()
    {
        /// <summary>
        /// Property name and caption pairs; their order sets the columns and the editor rows, and
        /// the first pair is the required field.
        /// </summary>
        private readonly (string Campo, string Titulo)[] _campos;
        private readonly Dictionary<string, Control> _editores = new Dictionary<string, Control>();
        /// <summary>
        /// Lives as long as the form so loaded rows stay attached; an edit writes into _atual and
        /// is saved by a bare SaveChanges, which relies on that tracking.
        /// </summary>
        private MeuDbContext _context;
        private List<T> _registros;
        private T _atual;
        /// <summary>
        /// Set by Novo and cleared after a save or cancel; it makes Salvar create a new T instead
        /// of writing into _atual.
        /// </summary>
        private bool _modoNovo;

        private botoesUS botoesUS1;
        private GridControl gridControl1;
        private GridView gridView1;
        private TableLayoutPanel painelCampos;

        public FormCadastroTabela(string titulo, params (string Campo, string Titulo)[] campos)
        {
            _campos = campos;
            // InitializeComponent reads _campos, so the field list must be stored first.
            InitializeComponent();
            Text = titulo;

            botoesUS1.NovoClick += (_, __) => Novo();
            botoesUS1.EditarClick += (_, __) => Editar();
            botoesUS1.SalvarClick += (_, __) => Salvar();
            botoesUS1.ExcluirClick += (_, __) => Excluir();
            botoesUS1.CancelarClick += (_, __) => Cancelar();
            // Skipped while editing, so a focus change cannot overwrite values the user has typed.
            gridView1.FocusedRowChanged += (_, e) => { if (!botoesUS1.EmEdicao) MostrarAtual(); };

            try
            {
                _context = new MeuDbContext();
                CarregarDados();
            }
            catch (Exception ex)
            {
                botoesUS.ExibirErro($"Erro ao carregar dados: {ex.Message}");
            }
            ConfigurarEstado(false);
        }

        private static PropertyInfo Propriedade(string campo) => typeof(T).GetProperty(campo);

        private void CarregarDados()
        {
            _registros = _context.Set<T>().ToList();
            gridControl1.DataSource = _registros;
            gridControl1.RefreshDataSource();
            // Focuses the first row, or -1 for an empty table, which makes MostrarAtual clear the
            // editors.
            gridView1.FocusedRowHandle = _registros.Count > 0 ? 0 : -1;
            MostrarAtual();
        }

        private void MostrarAtual()
        {
            _atual = gridView1.FocusedRowHandle >= 0 ? gridView1.GetRow(gridView1.FocusedRowHandle) as T : null;
            foreach (var (campo, _) in _campos)
                EscreverEditor(_editores[campo], _atual == null ? null : Propriedade(campo).GetValue(_atual));
        }

        private void ConfigurarEstado(bool editando)
        {
            if (editando) botoesUS1.ModoEdicao(); else botoesUS1.ModoVisualizacao();
            foreach (var editor in _editores.Values)
            {
                // TextEdit and its subclasses become read-only; other editors, such as CheckEdit,
                // are disabled instead.
                if (editor is TextEdit texto) texto.Properties.ReadOnly = !editando;
                else editor.Enabled = editando;
            }
            gridControl1.Enabled = !editando;
        }

        private void Novo()
        {
            _modoNovo = true;
            foreach (var editor in _editores.Values) EscreverEditor(editor, null);
            ConfigurarEstado(true);
            _editores[_campos[0].Campo].Focus();
        }

        private void Editar()
        {
            if (_atual == null)
            {
                botoesUS.ExibirAviso("Selecione um registro para editar.");
                return;
            }
            _modoNovo = false;
            ConfigurarEstado(true);
        }

        private void Salvar()
        {
            var primeiro = _campos[0];
            if (string.IsNullOrWhiteSpace(_editores[primeiro.Campo].Text))
            {
                botoesUS.ExibirAviso($"O campo {primeiro.Titulo} é obrigatório.");
                _editores[primeiro.Campo].Focus();
                return;
            }

            try
            {
                // Edit mode writes into _atual itself, the object the grid row holds; new mode
                // builds a fresh T.
                var registro = _modoNovo ? new T() : _atual;
                foreach (var (campo, titulo) in _campos)
                {
                    var prop = Propriedade(campo);
                    // In new mode, a value LerEditor cannot convert stops the save before the
                    // record is added to the context.
                    prop.SetValue(registro, LerEditor(_editores[campo], prop.PropertyType, titulo));
                }
                if (_modoNovo) _context.Set<T>().Add(registro);
                try { _context.SaveChanges(); }
                catch { if (_modoNovo) _context.Entry(registro).State = Microsoft.EntityFrameworkCore.EntityState.Detached; throw; }
                _modoNovo = false;
                botoesUS.ExibirSucesso("Registro salvo com sucesso!");
                // Reloading focuses the first row, not the saved one, and the next line returns to
                // view mode.
                CarregarDados();
                ConfigurarEstado(false);
            }
            catch (FormatException ex)
            {
                // Conversion errors carry the field's caption and are shown as a warning, and edit
                // mode stays on.
                botoesUS.ExibirAviso(ex.Message);
            }
            catch (Exception ex)
            {
                botoesUS.TratarErroSalvamento(ex, Text);
            }
        }

        private void Excluir()
        {
            if (_atual == null || !botoesUS.ConfirmarExclusao()) return;
            try
            {
                _context.Set<T>().Remove(_atual);
                _context.SaveChanges();
                CarregarDados();
            }
            catch (Exception ex)
            {
                // Puts the entity back from Deleted to Unchanged so a later SaveChanges does not
                // retry the delete.
                _context.Entry(_atual).State = Microsoft.EntityFrameworkCore.EntityState.Unchanged;
                botoesUS.TratarErroExclusao(ex, Text);
            }
        }

        private void Cancelar()
        {
            _modoNovo = false;
            ConfigurarEstado(false);
            MostrarAtual();
        }

        private static void EscreverEditor(Control editor, object valor)
        {
            switch (editor)
            {
                case CheckEdit check: check.Checked = valor is bool b && b; break;
                case DateEdit data: data.EditValue = valor; break;
                default: editor.Text = valor == null ? "" : Convert.ToString(valor); break;
            }
        }

        /// <summary>Reads an editor as the property's type; an unreadable value names its field.</summary>
        private static object LerEditor(Control editor, Type tipo, string titulo)
        {
            switch (editor)
            {
                case CheckEdit check: return check.Checked;
                case DateEdit data: return data.EditValue;
            }
            string texto = editor.Text.Trim();
            var baseTipo = Nullable.GetUnderlyingType(tipo);
            // Empty text gives null for nullable and reference types and the type's default
            // otherwise, so a blank int field saves 0.
            if (texto.Length == 0) return baseTipo != null || !tipo.IsValueType ? null : Activator.CreateInstance(tipo);
            try
            {
                // Converts with the underlying type's converter, so an int? property parses "12"
                // as the int 12.
                return TypeDescriptor.GetConverter(baseTipo ?? tipo).ConvertFromString(texto);
            }
            catch (Exception)
            {
                throw new FormatException($"Valor inválido no campo {titulo}: {texto}");
            }
        }

        private Control CriarEditor(Type tipo)
        {
            // Nullable types get their underlying type's editor, so bool? gets a check box and
            // DateTime? a date editor.
            var baseTipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (baseTipo == typeof(bool)) return new CheckEdit();
            if (baseTipo == typeof(DateTime)) return new DateEdit();
            return new TextEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _context?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind by property name, and the editors sit beside their labels in field order.
        /// The grid is added first so it fills the space left by the toolbar at the top and the
        /// field panel at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            botoesUS1 = new botoesUS();
            gridControl1 = new GridControl();
            gridView1 = new GridView(gridControl1);
            painelCampos = new TableLayoutPanel();
            SuspendLayout();

            botoesUS1.Dock = DockStyle.Top;

            gridControl1.MainView = gridView1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsBehavior.Editable = false;
            foreach (var (campo, titulo) in _campos)
            {
                var coluna = gridView1.Columns.AddField(campo);
                coluna.Caption = titulo;
                coluna.Visible = true;
            }

            painelCampos.Dock = DockStyle.Bottom;
            painelCampos.AutoSize = true;
            painelCampos.ColumnCount = 2;
            painelCampos.Padding = new Padding(8);
            painelCampos.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            painelCampos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var (campo, titulo) in _campos)
            {
                var editor = CriarEditor(Propriedade(campo).PropertyType);
                editor.Name = "edit" + campo;
                editor.Dock = DockStyle.Fill;
                _editores[campo] = editor;
                painelCampos.Controls.Add(new LabelControl { Text = titulo + ":", AutoSize = true, Anchor = AnchorStyles.Left });
                painelCampos.Controls.Add(editor);
            }

            Controls.Add(gridControl1);
            Controls.Add(painelCampos);
            Controls.Add(botoesUS1);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
