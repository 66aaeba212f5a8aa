using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace Gestao._controles
{
    /// <summary>
    /// TextEdit customizado para CNPJ com máscara automática 00.000.000/0000-00
    /// Herda de ESTExedit e mantém todas as funcionalidades existentes
    /// </summary>
    public class ESTextCNPJ : ESTexedit
    {
        /// <summary>
        /// Set by the leave validation but never read inside this class.
        /// </summary>
        private bool _cnpjInvalido;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;

        [Category("Behavior")]
        [DisplayName("_ValidarCNPJ")]
        [Description("Ativa ou desativa a validação automática do CNPJ")]
        [DefaultValue(true)]
        public bool _ValidarCNPJ { get; set; } = true;

        [Category("Appearance")]
        [DisplayName("_CorCNPJInvalido")]
        [Description("Cor de fundo quando o CNPJ digitado é inválido")]
        public Color _CorCNPJInvalido { get; set; } = Color.LightCoral;

        [Category("Appearance")]
        [DisplayName("_CorBordaCNPJInvalido")]
        [Description("Cor da borda quando o CNPJ digitado é inválido")]
        public Color _CorBordaCNPJInvalido { get; set; } = Color.Red;

        // CONSTRUTOR - SEM CRIAR CONTROLES COMPLEXOS
        public ESTextCNPJ()
        {
            // Apenas inicializa as propriedades básicas sem criar controles
            if (!this.DesignMode)
            {
                InicializarControle();
            }
        }

        private void InicializarControle()
        {
            try
            {
                // Configurações do CNPJ com máscara automática
                Properties.Mask.MaskType = MaskType.Simple;
                // Fourteen digits in 2.3.3/4-2 groups; MaxLength 18 matches the formatted length.
                Properties.Mask.EditMask = @"00\.000\.000\/0000-00";
                Properties.Mask.UseMaskAsDisplayFormat = true;
                Properties.Mask.SaveLiteral = false;
                Properties.CharacterCasing = CharacterCasing.Normal;
                Properties.MaxLength = 18;


                // Registra eventos APENAS se ainda não foram registrados
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextCNPJ_Leave;
                    this.KeyPress += ESTextCNPJ_KeyPress;
                    _eventosRegistrados = true;
                }
            }
            catch
            {
                // Silenciosamente ignora qualquer erro na inicialização
                // Isso evita quebrar o design time
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Garante que está inicializado mesmo se o construtor não foi chamado
            if (!DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        private void ESTextCNPJ_KeyPress(object sender, KeyPressEventArgs e)
        {


            // Permite apenas números, backspace e ponto
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CNPJSemMascara
        {
            get
            {
                // Digits only, e.g. "12.345.678/0001-95" gives "12345678000195".
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remove todos os caracteres de máscara e formatação
                return this.Text.Replace(".", "")
                               .Replace("/", "")
                               .Replace("-", "")
                               .Replace(" ", "")
                               .Replace("_", "")
                               .Trim();
            }
        }
        private void ESTextCNPJ_Leave(object sender, EventArgs e)
        {
            if (DesignMode || _validando)
                return;

            try
            {
                // Released in finally before the deferred warning runs; the later refocus and
                // leave are not covered by this flag.
                _validando = true; // Evita recursão

                // As cores de erro de uma saída anterior voltam às originais
                if (this.BackColor == _CorCNPJInvalido)
                {
                    this.BackColor = _corFundoOriginal;
                    Properties.Appearance.BorderColor = _corBordaOriginal;
                }

                var textoCompleto = CNPJSemMascara;

                // VALIDAÇÃO 1: Campo vazio
                if (string.IsNullOrWhiteSpace(textoCompleto) || textoCompleto.Length == 0)
                {
                    _cnpjInvalido = false;
                    // The TextEdit already ran its normal leave flow before this handler.
                    return;
                }

                // VALIDAÇÃO 2: Se a validação está desativada, aceita qualquer formato
                if (!_ValidarCNPJ)
                {
                    _cnpjInvalido = false;
                    return;
                }

                // VALIDAÇÃO 3: CNPJ incompleto (menos de 14 dígitos)
                if (textoCompleto.Length > 0 && textoCompleto.Length < 14)
                {
                    _cnpjInvalido = true;
                    if (this.BackColor != _CorCNPJInvalido) { _corFundoOriginal = this.BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }

                    // Aplica cores de erro
                    BackColor = _CorCNPJInvalido;
                    Properties.Appearance.BorderColor = _CorBordaCNPJInvalido;
                    Properties.Appearance.Options.UseBorderColor = true;

                    // Força redesenho
                    this.Refresh();

                    // Mostra aviso após um pequeno delay
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("CNPJ incompleto! Digite os 14 dígitos.", "Atenção",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Focus();
                        this.SelectAll();
                    }));
                    return;
                }

                // VALIDAÇÃO 4: CNPJ completo - valida formato
                if (textoCompleto.Length == 14)
                {
                    if (!ValidarCNPJ(textoCompleto))
                    {
                        _cnpjInvalido = true;
                        if (this.BackColor != _CorCNPJInvalido) { _corFundoOriginal = this.BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }

                        // Aplica cores de erro
                        this.BackColor = _CorCNPJInvalido;
                        Properties.Appearance.BorderColor = _CorBordaCNPJInvalido;
                        Properties.Appearance.Options.UseBorderColor = true;

                        // Força redesenho
                        this.Refresh();

                        // Mostra aviso após um pequeno delay
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("CNPJ inválido!", "Atenção",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Focus();
                            this.SelectAll();
                        }));
                        return;
                    }
                    else
                    {
                        _cnpjInvalido = false;
                        return;
                    }
                }

                // Fallback - nunca deve chegar aqui, mas por segurança
                _cnpjInvalido = false;
            }
            catch
            {
                // Em caso de erro, não faz validação para evitar travamentos
                _cnpjInvalido = false;
            }
            finally
            {
                _validando = false; // Libera o lock
            }
        }

        /// <summary>
        /// Checks the two CNPJ check digits, each a weighted sum of the preceding digits taken
        /// modulo 11.
        /// </summary>
        private bool ValidarCNPJ(string cnpj)
        {
            try
            {
                // Remove formatação se houver
                cnpj = cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // CNPJ deve ter 14 dígitos
                if (cnpj.Length != 14)
                    return false;

                // Verifica se não são todos dígitos iguais (ex: 00000000000000, 11111111111111, etc)
                bool todosIguais = true;
                // Repeated-digit strings are rejected first because some, such as all zeros,
                // satisfy the check-digit formula.
                for (int i = 1; i < 14; i++)
                {
                    if (cnpj[i] != cnpj[0])
                    {
                        todosIguais = false;
                        break;
                    }
                }

                if (todosIguais)
                    return false;

                // Validação do algoritmo do CNPJ
                // Calcula o primeiro dígito verificador
                int[] multiplicador1 = { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                int soma = 0;

                for (int i = 0; i < 12; i++)
                {
                    soma += int.Parse(cnpj[i].ToString()) * multiplicador1[i];
                }

                // A remainder of 0 or 1 gives check digit 0; otherwise the digit is 11 minus the
                // remainder, so it always falls between 0 and 9.
                int resto = soma % 11;
                resto = resto < 2 ? 0 : 11 - resto;

                string digitoVerificador = resto.ToString();

                // Calcula o segundo dígito verificador
                int[] multiplicador2 = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                soma = 0;

                // The second sum covers the first twelve digits plus the entered first check
                // digit.
                for (int i = 0; i < 13; i++)
                {
                    soma += int.Parse(cnpj[i].ToString()) * multiplicador2[i];
                }

                resto = soma % 11;
                resto = resto < 2 ? 0 : 11 - resto;

                digitoVerificador += resto.ToString();

                // Verifica se os dígitos calculados conferem com os informados
                return cnpj.EndsWith(digitoVerificador);
            }
            catch
            {
                // Non-digit characters make int.Parse throw; the catch returns false.
                return false;
            }
        }

        /// <summary>
        /// Propriedade para verificar se o CNPJ é válido sem executar validação completa
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CNPJValido
        {
            get
            {
                // Returns true in the designer so design-time bindings never see an invalid state.
                if (DesignMode)
                    return true;

                var cnpjSemMascara = CNPJSemMascara;
                return cnpjSemMascara.Length == 14 && ValidarCNPJ(cnpjSemMascara);
            }
        }


        /// <summary>
        /// Método público para limpar o CNPJ e remover marcação de inválido
        /// </summary>
        public void LimparCNPJ()
        {
            _cnpjInvalido = false;
            // Unlike LimparCEP, this does not restore colours; an invalid-field highlight stays
            // until the next focus change.
            this.Text = string.Empty;
        }

        /// <summary>
        /// Método para definir um CNPJ programaticamente
        /// </summary>
        public void SetCNPJ(string cnpj)
        {
            try
            {
                // Remove formatação se houver
                var cnpjLimpo = cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // Só aplica se tiver 14 dígitos
                if (cnpjLimpo.Length == 14)
                {
                    // Values that do not clean to exactly fourteen characters are ignored without
                    // notice; a null argument throws and the catch swallows it.
                    this.Text = cnpjLimpo;
                }
            }
            catch
            {
                // Ignora erros silenciosamente
            }
        }

        // Sobrescreve Dispose para limpar eventos
        protected override void Dispose(bool disposing)
        {
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextCNPJ_Leave;
                this.KeyPress -= ESTextCNPJ_KeyPress;
                _eventosRegistrados = false;
            }
            base.Dispose(disposing);
        }
    }
}
