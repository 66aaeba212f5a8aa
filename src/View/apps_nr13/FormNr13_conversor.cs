/*
 * Converts a value between pressure or volume units: the quantity combo picks which
 * ConversaoUnidades enum fills both unit combos, and the Converter button parses the typed value,
 * casts the selected units back to that enum and writes the result into the label. The unit combos
 * must be filled by CarregarUnidades before Converter runs, since Converter casts their EditValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gestao.Utils;

namespace Gestao.View.apps_nr13
{
    /// <summary>
    /// Pressure and volume unit converter over ConversaoUnidades' own conversions.
    /// </summary>
    public class FormNr13_conversor : XtraForm
    {
        private ComboBoxEdit cmbGrandeza;
        private TextEdit textValor;
        private ComboBoxEdit cmbDe;
        private ComboBoxEdit cmbPara;
        private SimpleButton btnConverter;
        private LabelControl lblResultado;

        public FormNr13_conversor()
        {
            InitializeComponent();
            cmbGrandeza.SelectedIndexChanged += (_, __) => CarregarUnidades();
            btnConverter.Click += (_, __) => Converter();
            // Set after the handler is attached, so this change runs CarregarUnidades and the unit
            // combos start filled.
            cmbGrandeza.SelectedIndex = 0;
        }

        private bool Pressao => cmbGrandeza.SelectedIndex == 0;

        private void CarregarUnidades()
        {
            Array unidades = Pressao ? Enum.GetValues(typeof(ConversaoUnidades.UnidadePressao)) : Enum.GetValues(typeof(ConversaoUnidades.UnidadeVolume));
            foreach (var combo in new[] { cmbDe, cmbPara })
            {
                combo.Properties.Items.Clear();
                // The items are the boxed enum values themselves, which is why Converter can cast
                // EditValue straight back to the enum.
                foreach (var unidade in unidades) combo.Properties.Items.Add(unidade);
                combo.SelectedIndex = 0;
            }
            // The previous result names units of the other quantity, so it is cleared.
            lblResultado.Text = "";
        }

        /// <summary>Converts the value from one unit to the other and shows the result.</summary>
        public void Converter()
        {
            if (!double.TryParse(textValor.Text, out double valor))
            {
                XtraMessageBox.Show("Informe um valor numérico.", "Conversor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double resultado = Pressao
                ? ConversaoUnidades.ConverterPressao(valor, (ConversaoUnidades.UnidadePressao)cmbDe.EditValue, (ConversaoUnidades.UnidadePressao)cmbPara.EditValue)
                : ConversaoUnidades.ConverterVolume(valor, (ConversaoUnidades.UnidadeVolume)cmbDe.EditValue, (ConversaoUnidades.UnidadeVolume)cmbPara.EditValue);
            // G6 keeps six significant digits, e.g. 1234567.8 shows as 1.23457E+06.
            lblResultado.Text = $"{valor:G6} {cmbDe.EditValue} = {resultado:G6} {cmbPara.EditValue}";
        }

        private void InitializeComponent()
        {
            cmbGrandeza = new ComboBoxEdit();
            textValor = new TextEdit();
            cmbDe = new ComboBoxEdit();
            cmbPara = new ComboBoxEdit();
            btnConverter = new SimpleButton();
            lblResultado = new LabelControl();
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            cmbGrandeza.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbGrandeza.Properties.Items.AddRange(new object[] { "Pressão", "Volume" });
            cmbDe.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbPara.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            btnConverter.Text = "Converter";
            lblResultado.AutoSize = true;

            void Linha(string titulo, Control controle)
            {
                layout.Controls.Add(new LabelControl { Text = titulo, AutoSize = true, Anchor = AnchorStyles.Left });
                controle.Dock = DockStyle.Fill;
                layout.Controls.Add(controle);
            }
            Linha("Grandeza:", cmbGrandeza);
            Linha("Valor:", textValor);
            Linha("De:", cmbDe);
            Linha("Para:", cmbPara);
            Linha("", btnConverter);
            Linha("Resultado:", lblResultado);

            Controls.Add(layout);
            ClientSize = new Size(420, 230);
            Text = "Conversor de Unidades";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
