using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao._controles
{
    /// <summary>
    /// Controle TextEdit personalizado para Número de Contrato com validação automática
    /// Aceita apenas números de 1 a 999, com preenchimento automático de zeros
    /// </summary>
    public class ESTextContrato : ESTexedit
    {
        #region Variáveis Privadas

        private bool _contratoInvalido = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private bool _coresSalvas = false;
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;
        private bool _usarBordaOriginal;

        #endregion

        #region Propriedades Públicas - Validação

        /// <summary>
        /// Ativa ou desativa a validação automática do número de contrato
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarContrato")]
        [Description("Ativa ou desativa a validação automática do número de contrato")]
        [DefaultValue(true)]
        public bool _ValidarContrato { get; set; } = true;

        private int _numeroMinimo = 1;
        private int _numeroMaximo = 999;

        #endregion

        #region Propriedades Públicas - Cores

        /// <summary>
        /// Cor de fundo quando o contrato é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorContratoInvalido")]
        [Description("Cor de fundo quando o número de contrato é inválido")]
        public Color _CorContratoInvalido { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando o contrato é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaContratoInvalido")]
        [Description("Cor da borda quando o número de contrato é inválido")]
        public Color _CorBordaContratoInvalido { get; set; } = Color.Red;

        #endregion

        #region Construtor e Inicialização

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ESTextContrato()
        {
            // DesignMode is still false inside a constructor because no Site has been assigned
            // yet, so this branch also runs when the designer creates the control; OnCreateControl
            // repeats the setup only if handlers were not attached here.
            if (!this.DesignMode)
            {
                InicializarControle();
            }
        }

        /// <summary>
        /// Configura controle em runtime
        /// </summary>
        private void InicializarControle()
        {
            // Every failure in setup is swallowed, so if an exception is thrown before the
            // handlers are attached, the control behaves as a plain editor and OnCreateControl
            // retries because _eventosRegistrados stays false.
            try
            {
                // Configurar tamanho máximo do texto para 3 dígitos
                this.Properties.MaxLength = 3;

                // Configurar alinhamento centralizado para números
                this.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

                // Registrar eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    // The handlers attach to the control's own Leave and KeyPress events, so they
                    // run alongside any handlers the form subscribes, not instead of them.
                    this.Leave += ESTextContrato_Leave;
                    this.KeyPress += ESTextContrato_KeyPress;
                    // This flag is what stops the constructor and OnCreateControl from subscribing
                    // twice; without it each leave would validate twice and the padding would run
                    // twice.
                    _eventosRegistrados = true;
                }

            }
            catch (Exception)
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Inicializa após criação do controle
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // This is a second chance for a control whose constructor did not register the
            // handlers; once the flag is set it does nothing.
            if (!this.DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        #endregion

        #region Eventos de Digitação

        /// <summary>
        /// Evento de digitação - NÃO permite espaço em branco e nem caracteres não numéricos
        /// </summary>
        private void ESTextContrato_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permitir apenas números e teclas de controle
            if (!char.IsDigit(e.KeyChar) &&
                e.KeyChar != 8 &&   // BACKSPACE
                e.KeyChar != 46)    // PONTO
            {
                // Keys other than digits, backspace and '.' are discarded. The '.' makes
                // int.TryParse fail on leave, so "1.5" triggers the "digite apenas números"
                // warning, not a range error.
                e.Handled = true;
            }
        }

        #endregion

        #region Propriedades de Configuração

        /// <summary>
        /// Número mínimo de contrato permitido
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_NumeroMinimo")]
        [Description("Número mínimo de contrato permitido (1 a 999)")]
        [DefaultValue(1)]
        public int _NumeroMinimo
        {
            get => _numeroMinimo;
            set
            {
                // Out-of-range values are clamped, not rejected: setting 0 stores 1 and setting
                // 1500 stores 999.
                if (value < 1) value = 1;
                if (value > 999) value = 999;
                _numeroMinimo = value;
            }
        }

        /// <summary>
        /// Número máximo de contrato permitido
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_NumeroMaximo")]
        [Description("Número máximo de contrato permitido (1 a 999)")]
        [DefaultValue(999)]
        public int _NumeroMaximo
        {
            get => _numeroMaximo;
            set
            {
                if (value < 1) value = 1;
                if (value > 999) value = 999;
                _numeroMaximo = value;
            }
        }

        #endregion

        #region Validação de Contrato

        /// <summary>
        /// Valida o número do contrato (SÓ APÓS ENTER/LEAVE)
        /// </summary>
        private void ESTextContrato_Leave(object sender, EventArgs e)
        {
            // Não validar em tempo de design
            if (this.DesignMode) return;

            // Evitar execução dupla
            if (_validando) return;

            // _validando is set before any UI work so that a Leave raised again while validating
            // returns early; the finally block always clears it.
            try
            {
                _validando = true;

                // Guardar as cores originais antes de qualquer destaque
                if (!_coresSalvas)
                {
                    _corFundoOriginal = this.BackColor;
                    _corBordaOriginal = this.Properties.Appearance.BorderColor;
                    _usarBordaOriginal = this.Properties.Appearance.Options.UseBorderColor;
                    _coresSalvas = true;
                }

                // Pegar o texto digitado
                string textoAtual = this.Text.Trim();

                // Se estiver vazio, não faz nada
                if (string.IsNullOrWhiteSpace(textoAtual))
                {
                    _contratoInvalido = false;
                    RestaurarCores();
                    return;
                }

                // Tentar converter para número
                if (!int.TryParse(textoAtual, out int numeroContrato))
                {
                    // Não é um número válido
                    _contratoInvalido = true;

                    // Once the invalid colours are applied here, they stay until a later valid
                    // entry puts the saved original colours back.
                    this.BackColor = _CorContratoInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaContratoInvalido;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // The message box is deferred with BeginInvoke so it appears after focus has
                    // finished moving away; the delegate then pulls focus back and selects the
                    // text so the user can retype it.
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            "Número de contrato inválido! Digite apenas números.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    // An invalid entry returns with the text left as typed, without zero padding.
                    return;
                }

                // Validação de range (se habilitada)
                if (!_ValidarContrato)
                {
                    _contratoInvalido = false;
                    // With range checking off, any integer that fits in int is accepted and
                    // padded; "000" pads to three digits only, so 1234 stays "1234" (MaxLength
                    // limits typing only).
                    CompletarComZeros();
                    RestaurarCores();
                    return;
                }

                // Verificar se o número está dentro do range permitido
                if (numeroContrato < _NumeroMinimo)
                {
                    // The message shows the bound with "000" format: a minimum of 5 reads as
                    // "005".
                    _contratoInvalido = true;

                    this.BackColor = _CorContratoInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaContratoInvalido;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            $"Número de contrato inválido! O mínimo permitido é {_NumeroMinimo:000}.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    return;
                }

                // A maximum below 999 is enforced only here, on leave; SetContrato and
                // IncrementarContrato still accept values up to 999.
                if (numeroContrato > _NumeroMaximo)
                {
                    _contratoInvalido = true;

                    this.BackColor = _CorContratoInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaContratoInvalido;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            $"Número de contrato inválido! O máximo permitido é {_NumeroMaximo:000}.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    return;
                }

                // Se chegou aqui, o contrato é válido
                _contratoInvalido = false;

                // Restaurar as cores originais
                RestaurarCores();

                // Completar com zeros à esquerda
                CompletarComZeros();

                // ============================================================================
                // O LEAVE ORIGINAL JÁ ESTÁ EM EXECUÇÃO (os outros eventos funcionam normalmente)
                // ============================================================================
            }
            catch (Exception)
            {
                // Falha silenciosa
                _contratoInvalido = false;
                // Any unexpected error counts as valid, so a failure here never blocks the user
                // from leaving the field.
                RestaurarCores();
            }
            finally
            {
                _validando = false;
            }
        }

        private void RestaurarCores()
        {
            if (!_coresSalvas)
                return;
            this.BackColor = _corFundoOriginal;
            this.Properties.Appearance.BorderColor = _corBordaOriginal;
            this.Properties.Appearance.Options.UseBorderColor = _usarBordaOriginal;
            _coresSalvas = false;
        }

        /// <summary>
        /// Completa o número de contrato com zeros à esquerda até 3 dígitos
        /// </summary>
        private void CompletarComZeros()
        {
            try
            {
                string textoAtual = this.Text.Trim();

                if (string.IsNullOrWhiteSpace(textoAtual))
                    return;

                if (int.TryParse(textoAtual, out int numero))
                {
                    // Example: "7" becomes "007" and "42" becomes "042"; a value of three digits
                    // or more is left unchanged.
                    this.Text = numero.ToString("000");
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Obtém o número do contrato como inteiro (sem zeros à esquerda)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? NumeroContrato
        {
            get
            {
                // The getter parses the text currently shown, so it returns a number even when the
                // last leave marked the entry invalid, such as a value out of range.
                try
                {
                    string textoAtual = this.Text.Trim();
                    if (string.IsNullOrWhiteSpace(textoAtual))
                        return null;

                    if (int.TryParse(textoAtual, out int numero))
                        return numero;

                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Obtém o número do contrato como string formatada (com zeros à esquerda)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NumeroContratoFormatado
        {
            get
            {
                // Reads NumeroContrato twice, which parses the text twice; both reads see the same
                // text because nothing changes in between.
                if (NumeroContrato.HasValue)
                    return NumeroContrato.Value.ToString("000");

                return string.Empty;
            }
        }

        /// <summary>
        /// Verifica se o contrato atual está válido
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ContratoValido
        {
            get
            {
                // Always reports valid in the designer so that design-time checks never fail.
                if (this.DesignMode)
                    return true;

                if (!NumeroContrato.HasValue)
                    return false;

                int numero = NumeroContrato.Value;
                // This check uses the configured bounds even when _ValidarContrato is false, so a
                // value accepted on leave can still read as invalid here.
                return numero >= _NumeroMinimo && numero <= _NumeroMaximo;
            }
        }

        /// <summary>
        /// Limpa o campo de contrato
        /// </summary>
        public void LimparContrato()
        {
            _contratoInvalido = false;
            this.Text = string.Empty;
        }

        /// <summary>
        /// Define o número do contrato (completa automaticamente com zeros)
        /// </summary>
        /// <param name="numero">Número do contrato (0 a 999)</param>
        public void SetContrato(int numero)
        {
            try
            {
                // This path allows 0, unlike the default minimum of 1, and ignores _NumeroMinimo
                // and _NumeroMaximo. Values outside 0..999 are dropped without any change or
                // error.
                if (numero >= 0 && numero <= 999)
                {
                    this.Text = numero.ToString("000");
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Define o número do contrato a partir de uma string
        /// </summary>
        /// <param name="numero">String com o número do contrato</param>
        public void SetContrato(string numero)
        {
            try
            {
                // Text that does not parse, including null, leaves the field unchanged.
                if (int.TryParse(numero, out int num))
                {
                    SetContrato(num);
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Incrementa o número do contrato em 1
        /// </summary>
        public void IncrementarContrato()
        {
            try
            {
                if (NumeroContrato.HasValue)
                {
                    // Stops at 999 without wrapping; an empty or non-numeric field is not changed.
                    int novoNumero = NumeroContrato.Value + 1;
                    if (novoNumero <= 999)
                        SetContrato(novoNumero);
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Decrementa o número do contrato em 1
        /// </summary>
        public void DecrementarContrato()
        {
            try
            {
                if (NumeroContrato.HasValue)
                {
                    int novoNumero = NumeroContrato.Value - 1;
                    // Can go down to 000, below the default minimum of 1, because SetContrato
                    // accepts 0.
                    if (novoNumero >= 0)
                        SetContrato(novoNumero);
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Limpa recursos quando o controle é destruído
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when disposing managed state and only if they were
            // attached; the flag is cleared so a repeated Dispose does nothing.
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextContrato_Leave;
                this.KeyPress -= ESTextContrato_KeyPress;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
