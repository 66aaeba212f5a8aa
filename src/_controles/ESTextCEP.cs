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
    /// TextEdit customizado para CEP com máscara automática 00000-000
    /// Herda de ESTExedit e mantém todas as funcionalidades existentes
    /// </summary>
    public class ESTextCEP : ESTexedit
    {
        /// <summary>
        /// Set by the leave validation but never read inside this class.
        /// </summary>
        private bool _cepInvalido;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private Color _corOriginalSalva;
        private Color _corBordaOriginalSalva;

        [Category("Behavior")]
        [DisplayName("_ValidarCEP")]
        [Description("Ativa ou desativa a validação automática do CEP")]
        [DefaultValue(true)]
        public bool _ValidarCEP { get; set; } = true;

        [Category("Appearance")]
        [DisplayName("_CorCEPInvalido")]
        [Description("Cor de fundo quando o CEP digitado é inválido")]
        public Color _CorCEPInvalido { get; set; } = Color.LightCoral;

        [Category("Appearance")]
        [DisplayName("_CorBordaCEPInvalido")]
        [Description("Cor da borda quando o CEP digitado é inválido")]
        public Color _CorBordaCEPInvalido { get; set; } = Color.Red;

        // CONSTRUTOR - SEM CRIAR CONTROLES COMPLEXOS
        public ESTextCEP()
        {
            // Apenas inicializa as propriedades básicas sem criar controles
            if (!this.DesignMode)
            {
                // DesignMode is normally still false inside a constructor, so this branch runs in
                // the designer as well; the try/catch in the initializer absorbs failures there.
                InicializarControle();
            }
        }

        private void InicializarControle()
        {
            try
            {
                // Configurações do CEP com máscara automática
                Properties.Mask.MaskType = MaskType.Simple;
                // Simple mask accepting eight digits; SaveLiteral false keeps the hyphen out of
                // the edit value, though the cleaning code still strips it from Text.
                Properties.Mask.EditMask = @"00000-000";
                Properties.Mask.UseMaskAsDisplayFormat = true;
                Properties.Mask.SaveLiteral = false;
                Properties.CharacterCasing = CharacterCasing.Normal;
                Properties.MaxLength = 9;

                // Salva as cores originais apenas uma vez
                _corOriginalSalva = this.BackColor;
                _corBordaOriginalSalva = Properties.Appearance.BorderColor;

                // Registra eventos APENAS se ainda não foram registrados
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextCEP_Leave;
                    this.Enter += ESTextCEP_Enter;
                    this.KeyPress += ESTextCEP_KeyPress;
                    _eventosRegistrados = true;
                }
            }
            catch
            {
                // Silenciosamente ignora qualquer erro na inicialização
                // Isso evita quebrar o design time
            }
        }

        /// <summary>
        /// Second chance to initialize when the constructor skipped it; the flag prevents double
        /// registration.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Garante que está inicializado mesmo se o construtor não foi chamado
            if (!DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        /// <summary>
        /// Rejects letters and symbols before they reach the mask; backspace and '.' pass through.
        /// </summary>
        private void ESTextCEP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permite apenas números, backspace e ponto
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only, e.g. "01310-100" gives "01310100"; a partial entry "013__-___" gives "013".
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CEPSemMascara
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remove todos os caracteres de máscara e formatação
                return this.Text
                    .Replace("-", "")
                    .Replace(" ", "")
                    .Replace("_", "")
                    .Trim();
            }
        }

        private void ESTextCEP_Enter(object sender, EventArgs e)
        {
            // Não alterar cores, manter o comportamento do controle pai (ESTexedit)
            if (DesignMode)
                return;
        }

        /// <summary>
        /// Runs after the base leave handler, which subscribed first in the base constructor, so
        /// the colours applied here override the base required-field colours.
        /// </summary>
        private void ESTextCEP_Leave(object sender, EventArgs e)
        {
            if (DesignMode || _validando)
                return;

            try
            {
                // Guards against re-entry while the validation runs; it is released in finally,
                // before the deferred message box appears.
                _validando = true; // Evita recursão

                var textoCompleto = CEPSemMascara;

                // VALIDAÇÃO 1: Campo vazio
                if (string.IsNullOrWhiteSpace(textoCompleto) || textoCompleto.Length == 0)
                {
                    _cepInvalido = false;
                    RestaurarCoresOriginais();
                    return; // CEP vazio é válido (campo não obrigatório)
                }

                // VALIDAÇÃO 2: Se a validação está desativada, aceita qualquer formato
                if (!_ValidarCEP)
                {
                    _cepInvalido = false;
                    RestaurarCoresOriginais();
                    return;
                }

                // VALIDAÇÃO 3: CEP incompleto (menos de 8 dígitos)
                if (textoCompleto.Length > 0 && textoCompleto.Length < 8)
                {
                    _cepInvalido = true;
                    BackColor = _CorCEPInvalido;
                    Properties.Appearance.BorderColor = _CorBordaCEPInvalido;
                    Properties.Appearance.Options.UseBorderColor = true;

                    // Força redesenho
                    this.Refresh();

                    // Mostra aviso após um pequeno delay
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("CEP incompleto! Digite os 8 dígitos.", "Atenção",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Focus();
                        this.SelectAll();
                    }));
                    return;
                }

                // VALIDAÇÃO 4: CEP completo - valida formato
                if (textoCompleto.Length == 8)
                {
                    // Example: "00000000" and "11111111" fail the repeated-digit check; "01310100"
                    // passes.
                    if (!ValidarCEP(textoCompleto))
                    {
                        _cepInvalido = true;
                        BackColor = _CorCEPInvalido;
                        Properties.Appearance.BorderColor = _CorBordaCEPInvalido;
                        Properties.Appearance.Options.UseBorderColor = true;

                        // Força redesenho
                        this.Refresh();

                        // Mostra aviso após um pequeno delay
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("CEP inválido!", "Atenção",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Focus();
                            this.SelectAll();
                        }));
                        return;
                    }
                    else
                    {
                        _cepInvalido = false;
                        RestaurarCoresOriginais();
                        return;
                    }
                }

                // Fallback - nunca deve chegar aqui, mas por segurança
                _cepInvalido = false;
                RestaurarCoresOriginais();
            }
            catch
            {
                // Em caso de erro, não faz validação para evitar travamentos
                _cepInvalido = false;
                RestaurarCoresOriginais();
            }
            finally
            {
                _validando = false; // Libera o lock
            }
        }

        /// <summary>
        /// Assigns through the BackColor override, so while unfocused it also resets the base
        /// class's saved colour.
        /// </summary>
        private void RestaurarCoresOriginais()
        {
            try
            {
                // Restaura as cores originais (salvas no InicializarControle)
                BackColor = _corOriginalSalva;
                Properties.Appearance.BorderColor = _corBordaOriginalSalva;
                Properties.Appearance.Options.UseBorderColor = true;

                // Força redesenho
                this.Refresh();
            }
            catch
            {
                // Ignora erros silenciosamente
            }
        }

        /// <summary>
        /// Checks only shape and range, not whether the code exists: eight characters, not all the
        /// same, numeric, and between 01000000 and 99999999.
        /// </summary>
        private bool ValidarCEP(string cep)
        {
            try
            {
                // Remove formatação se houver
                cep = cep.Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // CEP deve ter 8 dígitos
                if (cep.Length != 8)
                    return false;

                // Verifica se não são todos dígitos iguais (ex: 00000000, 11111111, etc)
                bool todosIguais = true;
                for (int i = 1; i < 8; i++)
                {
                    if (cep[i] != cep[0])
                    {
                        todosIguais = false;
                        break;
                    }
                }

                if (todosIguais)
                    return false;

                // Verifica se é um número válido
                if (!long.TryParse(cep, out long cepNumero))
                    return false;

                // CEPs válidos estão no range de 01000-000 até 99999-999
                if (cepNumero >= 1000000 && cepNumero <= 99999999)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Propriedade para verificar se o CEP é válido sem executar validação completa
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CEPValido
        {
            // Returns true in the designer so design-time bindings never see an invalid state.
            get
            {
                if (DesignMode)
                    return true;

                var cepSemMascara = CEPSemMascara;
                return cepSemMascara.Length == 8 && ValidarCEP(cepSemMascara);
            }
        }

        /// <summary>
        /// Propriedade para obter apenas os 5 primeiros dígitos do CEP (prefixo)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CEPPrefixo
        {
            get
            {
                var cepSemMascara = CEPSemMascara;
                // Accepts a partial entry: five or more digits give the first five, fewer give an
                // empty string.
                return cepSemMascara.Length >= 5 ? cepSemMascara.Substring(0, 5) : string.Empty;
            }
        }

        /// <summary>
        /// Propriedade para obter apenas os 3 últimos dígitos do CEP (sufixo)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CEPSufixo
        {
            get
            {
                var cepSemMascara = CEPSemMascara;
                return cepSemMascara.Length == 8 ? cepSemMascara.Substring(5, 3) : string.Empty;
            }
        }

        /// <summary>
        /// Propriedade para obter o CEP formatado com hífen
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CEPFormatado
        {
            get
            {
                var cepSemMascara = CEPSemMascara;
                // A partial entry is returned unformatted, e.g. "0131" stays "0131".
                return cepSemMascara.Length == 8 ?
                    $"{cepSemMascara.Substring(0, 5)}-{cepSemMascara.Substring(5, 3)}" :
                    cepSemMascara;
            }
        }

        /// <summary>
        /// Método público para limpar o CEP e remover marcação de inválido
        /// </summary>
        public void LimparCEP()
        {
            // Clearing also resets colours, so a field marked invalid returns to normal without a
            // leave event.
            _cepInvalido = false;
            this.Text = string.Empty;
            RestaurarCoresOriginais();
        }

        /// <summary>
        /// Método para definir um CEP programaticamente
        /// </summary>
        public void SetCEP(string cep)
        {
            try
            {
                // Remove formatação se houver
                var cepLimpo = cep.Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // Só aplica se tiver 8 dígitos
                if (cepLimpo.Length == 8)
                {
                    this.Text = cepLimpo;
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
                this.Leave -= ESTextCEP_Leave;
                this.Enter -= ESTextCEP_Enter;
                this.KeyPress -= ESTextCEP_KeyPress;
                _eventosRegistrados = false;
            }
            base.Dispose(disposing);
        }
    }
}
