/*
 * Text editor that highlights itself while focused, restores its saved colors on leave, and marks
 * a required field left empty. Entering saves the current background and border colors, unless
 * error colors are showing, and applies the focus colors. Leaving restores those saved colors, or,
 * when the field is required and empty, shows error colors and queues a warning that puts focus
 * back in the field. The _coresErro flag links the two handlers, so error colors are never saved
 * as the colors to restore. Pressing Enter moves focus on as Tab would.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Gestao._controles
{
    public class ESTexedit : TextEdit
    {
        private bool _obrigatorio = false;
        /// <summary>
        /// Set while a required-field warning is queued and cleared after it closes, so only one
        /// warning is pending at a time.
        /// </summary>
        private bool _validandoObrigatorio = false;
        /// <summary>
        /// True while error colors are showing, from Leave or Validar, so the next Enter keeps the
        /// colors saved earlier.
        /// </summary>
        private bool _coresErro = false;
        private Color _corAnterior;
        private Color _corBordaAnterior;
        private Color _corFoco = Color.LightYellow;
        private Color _corBordaFoco = Color.DodgerBlue;

        public ESTexedit()
        {
            Properties.BorderStyle = BorderStyles.Simple;
            Properties.Appearance.Options.UseBorderColor = true;
            _corAnterior = this.BackColor;
            _corBordaAnterior = Properties.Appearance.BorderColor;

            this.Enter += ESTexedit_Enter;
            this.Leave += ESTexedit_Leave;
            this.KeyDown += ESTexedit_KeyDown;
        }

        [Category("Appearance")]
        [DisplayName("_CorFoco")]
        [Description("Cor de fundo quando o controle recebe o foco")]
        public Color _CorFoco
        {
            get { return _corFoco; }
            set { _corFoco = value; }
        }

        [Category("Appearance")]
        [DisplayName("_CorBordaFoco")]
        [Description("Cor da borda quando o controle recebe o foco")]
        public Color _CorBordaFoco
        {
            get { return _corBordaFoco; }
            set { _corBordaFoco = value; }
        }

        [Category("Behavior")]
        [DisplayName("_Obrigatorio")]
        [Description("Define se o campo é obrigatório e não pode ficar vazio")]
        [DefaultValue(false)]
        public bool _Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Salva a cor original apenas se não estiver em foco
                if (!this.Focused)
                {
                    // While focused, the new color only applies for now and the saved color stays,
                    // so Leave still restores the color from before focus.
                    _corAnterior = value;
                }
                base.BackColor = value;
            }
        }
        [Browsable(false)]
        public bool EstaVazio
        {
            get
            {
                // The handlers below use base.BackColor, which bypasses this override, so their
                // color changes never touch the saved color.
                if (string.IsNullOrEmpty(this.Text))
                    return true;

                // Remove máscara e verifica se realmente está vazio
                string textoLimpo = this.Text.Replace("_", "")
                                             .Replace("-", "")
                                             .Replace("/", "")
                                             .Replace("(", "")
                                             .Replace(")", "")
                                             .Replace(".", "")
                                             .Replace(" ", "")
                                             .Trim();

                // Mask placeholders and literals are stripped first, so a mask shown with no
                // digits, such as "(__) ____-____", counts as empty, while "12.3" leaves "123" and
                // does not.
                return string.IsNullOrWhiteSpace(textoLimpo);
            }
        }

        private void ESTexedit_Enter(object sender, EventArgs e)
        {
            // Salva cores atuais antes de mudar
            if (!_coresErro)
            {
                // Saving is skipped after an error so the red shown now does not become the color
                // restored on the next leave.
                _corAnterior = base.BackColor;
                _corBordaAnterior = Properties.Appearance.BorderColor;
            }
            _coresErro = false;

            // Aplica cores de foco
            base.BackColor = _corFoco;
            Properties.Appearance.Options.UseBorderColor = true;
            Properties.Appearance.BorderColor = _corBordaFoco;

            // Força redesenho imediato
            this.Refresh();
        }

        private void ESTexedit_Leave(object sender, EventArgs e)
        {
            // While a warning is queued, another Leave takes the restore branch instead of queuing
            // a second warning.
            if (_obrigatorio && EstaVazio && !_validandoObrigatorio)
            {
                _validandoObrigatorio = true;
                _coresErro = true;

                // Aplica cores de erro
                base.BackColor = Color.LightCoral;
                Properties.Appearance.BorderColor = Color.Red;
                Properties.Appearance.Options.UseBorderColor = true;

                // Força redesenho
                this.Refresh();

                // Mostra aviso após um pequeno delay
                this.BeginInvoke(new Action(() =>
                {
                    // BeginInvoke runs this after the current focus change finishes, and Focus
                    // then raises Enter again, which keeps the saved colors because _coresErro is
                    // true.
                    MessageBox.Show("Este campo é obrigatório!", "Atenção",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.Focus();
                    this.SelectAll();
                    _validandoObrigatorio = false;
                }));
            }
            else
            {
                // Restaura cores originais
                base.BackColor = _corAnterior;
                Properties.Appearance.BorderColor = _corBordaAnterior;
                Properties.Appearance.Options.UseBorderColor = true;

                // Força redesenho
                this.Refresh();
            }
        }

        private void ESTexedit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // The Enter key is suppressed and Tab sent in its place, so focus moves to the
                // next control in tab order.
                SendKeys.Send("{TAB}");
            }
        }

        public virtual bool Validar()
        {
            // Unlike Leave, this shows no message and leaves focus where it is; it only marks the
            // field and returns false when it is required and empty.
            if (_obrigatorio && EstaVazio)
            {
                _coresErro = true;
                // Aplica cores de erro e força redesenho
                base.BackColor = Color.LightCoral;
                Properties.Appearance.BorderColor = Color.Red;
                Properties.Appearance.Options.UseBorderColor = true;
                this.Refresh();
                return false;
            }
            return true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Enter -= ESTexedit_Enter;
                this.Leave -= ESTexedit_Leave;
                this.KeyDown -= ESTexedit_KeyDown;
            }
            base.Dispose(disposing);
        }
    }
}
