/*
 * Builds DevExpress WinForms editors, grids, layouts, labels and buttons with shared defaults so
 * forms get a uniform look. Each factory method creates a new control, sets its name, a fixed size
 * (mostly from LarguraPadrao and AlturaPadrao) and TabIndex 0, then applies type-specific options.
 * The text, combo, date and memo factories show the hint as a placeholder, and when `obrigatorio`
 * is true they paint a pale yellow background to mark the field as required. The class holds no
 * mutable state, and the returned control is not added to any parent, so the caller places it and
 * adjusts tab order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;


namespace Gestao.Utils
{
    /// <summary>
    /// Utilitários para criação de componentes UI padronizados
    /// </summary>
    public static class UIComponentesUtils
    {
        // Cores padrão da aplicação
        private static readonly Color CorFundoPadrao = Color.White;
        private static readonly Color CorTextoPadrao = Color.Black;
        private static readonly Color CorBordaPadrao = Color.LightGray;

        // Tamanhos padrão
        private static readonly int AlturaPadrao = 22;
        /// <summary>
        /// Width and height shared by the text, combo, date and label factories; the memo reuses
        /// only the width.
        /// </summary>
        private static readonly int LarguraPadrao = 150;

        /// <summary>
        /// Cria um controle TextEdit padronizado
        /// </summary>
        public static TextEdit CriarTextEdit(string nome, string texto = "", string dica = "", bool obrigatorio = false)
        {
            var textEdit = new TextEdit
            {
                Name = nome,
                Text = texto,
                ToolTip = dica,
                Size = new Size(LarguraPadrao, AlturaPadrao),
                TabIndex = 0
            };

            // NullText covers a null edit value, and the prompt below covers an empty one, so the
            // hint shows in both cases.
            textEdit.Properties.NullText = dica;
            textEdit.Properties.NullValuePrompt = dica;
            // Without this flag the prompt appears only for null; with it, the default `texto` of
            // "" also shows the hint.
            textEdit.Properties.NullValuePromptShowForEmptyValue = true;

            if (obrigatorio)
            {
                // Pale yellow background marking a required field; the same colour is repeated in
                // every factory that accepts `obrigatorio`.
                textEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                // DevExpress ignores Appearance.BackColor unless UseBackColor is enabled, so both
                // lines are needed.
                textEdit.Properties.Appearance.Options.UseBackColor = true;
            }

            return textEdit;
        }

        /// <summary>
        /// Cria um controle ComboBoxEdit padronizado
        /// </summary>
        public static ComboBoxEdit CriarComboBoxEdit(string nome, string[] itens = null, string dica = "", bool obrigatorio = false)
        {
            var comboBox = new ComboBoxEdit
            {
                Name = nome,
                Size = new Size(LarguraPadrao, AlturaPadrao),
                TabIndex = 0
            };

            comboBox.Properties.NullText = dica;
            comboBox.Properties.NullValuePrompt = dica;
            comboBox.Properties.NullValuePromptShowForEmptyValue = true;

            // A null `itens` leaves the dropdown list empty; AddRange appends, so items can still
            // be added after creation.
            if (itens != null)
                comboBox.Properties.Items.AddRange(itens);

            if (obrigatorio)
            {
                comboBox.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                comboBox.Properties.Appearance.Options.UseBackColor = true;
            }

            return comboBox;
        }

        /// <summary>
        /// Cria um controle DateEdit padronizado
        /// </summary>
        public static DateEdit CriarDateEdit(string nome, DateTime? data = null, string dica = "", bool obrigatorio = false)
        {
            // A null `data` leaves the editor empty, which lets the hint prompt show instead of a
            // date.
            var dateEdit = new DateEdit
            {
                Name = nome,
                EditValue = data,
                Size = new Size(LarguraPadrao, AlturaPadrao),
                TabIndex = 0
            };

            dateEdit.Properties.NullText = dica;
            dateEdit.Properties.NullValuePrompt = dica;
            dateEdit.Properties.NullValuePromptShowForEmptyValue = true;
            // Display, edit format and input mask all use day/month/year, so the text the user
            // types matches what is shown after leaving the field.
            dateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            dateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            dateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";

            if (obrigatorio)
            {
                dateEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                dateEdit.Properties.Appearance.Options.UseBackColor = true;
            }

            return dateEdit;
        }

        /// <summary>
        /// Cria um controle GridControl padronizado
        /// </summary>
        public static GridControl CriarGridControl(string nome, object dataSource = null)
        {
            var gridControl = new GridControl
            {
                Name = nome,
                DataSource = dataSource,
                Dock = DockStyle.Fill,
                TabIndex = 0
            };

            // The view is bound to this grid by its constructor and must also be set as MainView,
            // or the grid would not use it.
            var gridView = new GridView(gridControl);
            gridControl.MainView = gridView;

            // Rows are read-only; the group panel and row indicator are hidden, and even/odd
            // appearances are enabled to give alternating row styling.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            return gridControl;
        }

        /// <summary>
        /// Cria um controle LayoutControl padronizado
        /// </summary>
        public static LayoutControl CriarLayoutControl(string nome)
        {
            var layoutControl = new LayoutControl
            {
                Name = nome,
                Dock = DockStyle.Fill,
                TabIndex = 0
            };

            // The Begin/EndInit pair runs before Root is touched, and the null check lets the
            // method return a control even if no root group exists.
            layoutControl.BeginInit();
            layoutControl.EndInit();

            if (layoutControl.Root != null)
            {
                // The root group keeps its inner spacing while its border is hidden, so the layout
                // blends into the form.
                layoutControl.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
                layoutControl.Root.GroupBordersVisible = false;
            }

            return layoutControl;
        }

        /// <summary>
        /// Cria um controle LabelControl padronizado
        /// </summary>
        public static LabelControl CriarLabelControl(string nome, string texto)
        {
            // AutoSizeMode None makes the label keep the fixed 150x22 size whatever the length of
            // `texto`.
            var label = new LabelControl
            {
                Name = nome,
                Text = texto,
                AutoSizeMode = LabelAutoSizeMode.None,
                Size = new Size(LarguraPadrao, AlturaPadrao),
                TabIndex = 0
            };

            return label;
        }

        /// <summary>
        /// Cria um botão padronizado
        /// </summary>
        public static SimpleButton CriarSimpleButton(string nome, string texto, Image imagem = null)
        {
            // Buttons use their own 100x30 size instead of the shared editor dimensions.
            var button = new SimpleButton
            {
                Name = nome,
                Text = texto,
                Size = new Size(100, 30),
                TabIndex = 0
            };

            // An image is assigned only when one is passed, so text-only buttons keep default
            // image options.
            if (imagem != null)
            {
                button.ImageOptions.Image = imagem;
            }

            return button;
        }

        /// <summary>
        /// Cria um controle CheckEdit padronizado
        /// </summary>
        public static CheckEdit CriarCheckEdit(string nome, string texto, bool marcado = false)
        {
            var checkEdit = new CheckEdit
            {
                Name = nome,
                Text = texto,
                Checked = marcado,
                TabIndex = 0
            };

            return checkEdit;
        }

        /// <summary>
        /// Cria um controle MemoEdit padronizado
        /// </summary>
        public static MemoEdit CriarMemoEdit(string nome, string texto = "", string dica = "", bool obrigatorio = false)
        {
            // Height 80 gives room for several lines of text, while the width stays aligned with
            // the other editors.
            var memoEdit = new MemoEdit
            {
                Name = nome,
                Text = texto,
                Size = new Size(LarguraPadrao, 80),
                TabIndex = 0
            };

            // Same hint and required-field styling as CriarTextEdit, applied to the multiline
            // editor.
            memoEdit.Properties.NullText = dica;
            memoEdit.Properties.NullValuePrompt = dica;
            memoEdit.Properties.NullValuePromptShowForEmptyValue = true;

            if (obrigatorio)
            {
                memoEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 230);
                memoEdit.Properties.Appearance.Options.UseBackColor = true;
            }

            return memoEdit;
        }
    }
}
