using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace Gestao._controles
{
    /// <summary>
    /// Campo de entrada de Ano para o sistema
    /// Aceita dígitos de 1950 a 2100 com máscara automática para 4 dígitos
    /// Formatação: 2024, 1999, 2025, etc.
    /// Pode restringir a apenas anos anteriores ao atual
    /// SALVA APENAS 4 DÍGITOS SEM CARACTERES ESPECIAIS
    /// </summary>
    public class ESTextAno : ESTexedit
    {
        private bool _anoInvalido = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private bool _coresAlteradas = false;
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;

        /// <summary>
        /// Ativa ou desativa a validação automática do Ano
        /// Quando True: valida o Ano ao sair (Leave)
        /// Quando False: não bloqueia o foco, comportamento normal de edição
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarAno")]
        [Description("Ativa ou desativa a validação automática do Ano")]
        [DefaultValue(true)]
        public bool _ValidarAno { get; set; } = true;

        /// <summary>
        /// Ano mínimo permitido (padrão 1950)
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_AnoMinimo")]
        [Description("Ano mínimo permitido")]
        [DefaultValue(1950)]
        public int _AnoMinimo { get; set; } = 1950;

        /// <summary>
        /// Ano máximo permitido (padrão 2100)
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_AnoMaximo")]
        [Description("Ano máximo permitido")]
        [DefaultValue(2100)]
        public int _AnoMaximo { get; set; } = 2100;

        /// <summary>
        /// Cor de fundo quando o Ano é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorAnoInvalido")]
        [Description("Cor de fundo quando o Ano digitado é inválido")]
        public Color _CorAnoInvalido { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando o Ano é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaAnoInvalido")]
        [Description("Cor da borda quando o Ano digitado é inválido")]
        public Color _CorBordaAnoInvalido { get; set; } = Color.Red;

        public ESTextAno()
        {
            // As in ESGrid, DesignMode is not yet known in the constructor. _eventosRegistrados
            // keeps the later OnCreateControl from subscribing the handlers a second time.
            if (!DesignMode)
            {
                InicializarControle();
            }
        }

        private void InicializarControle()
        {
            try
            {
                // Configura máscara para Ano (4 dígitos)
                this.Properties.Mask.MaskType = MaskType.Simple;
                // With SaveLiteral false, the saved value has no placeholder characters. AnoTexto
                // still strips spaces and underscores in case Text shows them.
                this.Properties.Mask.EditMask = "0000";
                this.Properties.Mask.UseMaskAsDisplayFormat = true;
                this.Properties.Mask.SaveLiteral = false;
                this.Properties.CharacterCasing = CharacterCasing.Normal;
                this.Properties.MaxLength = 4;

                // Alinhamento centralizado
                Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

                // Registra eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    // Leave is handled here instead of through Validating, so focus is not
                    // blocked. Validation only re-focuses the control later by posting a message.
                    this.Leave += ESTextAno_Leave;
                    this.KeyPress += ESTextAno_KeyPress;
                    _eventosRegistrados = true;
                }
            }
            catch { }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // This retries only if the constructor did not reach the subscription step.
            if (!DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        private void ESTextAno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, Backspace (8), and Delete/period (46). Any other character is marked
            // handled and never reaches the mask.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != (char)46)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Obtém o Ano bruto (digitado com máscara aplicada)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AnoTexto
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remove máscara e caracteres especiais
                return this.Text.Replace(" ", "").Replace("_", "").Trim();
            }
        }

        /// <summary>
        /// Restringe a apenas anos anteriores ao atual (sem futuro)
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_PermitirApenasPassado")]
        [Description("Permite apenas anos passados, não permite anos futuros")]
        [DefaultValue(false)]
        public bool _PermitirApenasPassado { get; set; }

        private void ESTextAno_Leave(object sender, EventArgs e)
        {
            // _validando blocks re-entry, since Focus() and message boxes can raise Leave again
            // while validation is running.
            if (DesignMode || _validando)
                return;

            try
            {
                _validando = true;
                string anoTexto = AnoTexto;

                // An empty field is accepted even when _ValidarAno is true. A required year must
                // be checked by the caller.
                if (string.IsNullOrWhiteSpace(anoTexto) || anoTexto.Length == 0)
                {
                    _anoInvalido = false;
                    // The accepting paths put back the colours left by an earlier invalid entry.
                    RestaurarCores();
                    return;
                }

                if (!_ValidarAno)
                {
                    _anoInvalido = false;
                    RestaurarCores();
                    return;
                }

                // Se o Ano tiver alguns dígitos mas não completou 4
                if (anoTexto.Length > 0 && anoTexto.Length < 4)
                {
                    _anoInvalido = true;
                    // The accepting paths of Leave put BackColor and the border back after a later
                    // valid entry. LimparAno clears only the flag and the text.
                    if (!_coresAlteradas) { _corFundoOriginal = this.BackColor; _corBordaOriginal = this.Properties.Appearance.BorderColor; _coresAlteradas = true; }
                    this.BackColor = _CorAnoInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaAnoInvalido;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // ✓ MENSAGEM COM MENOR DELAY
                    BeginInvoke(new System.Action(() =>
                    {
                        MessageBox.Show("Ano incompleto! Digite o ano com 4 dígitos.",
                            "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    return; 
                }

                // Se tem 4 dígitos, valida normalmente
                if (anoTexto.Length == 4)
                {
                    string mensagemErro;
                    // For example, "1949" with the default _AnoMinimo of 1950 fails here with the
                    // minimum-year message.
                    if (!ValidarAno(anoTexto, out _, out mensagemErro))
                    {
                        _anoInvalido = true;
                        if (!_coresAlteradas) { _corFundoOriginal = this.BackColor; _corBordaOriginal = this.Properties.Appearance.BorderColor; _coresAlteradas = true; }
                        this.BackColor = _CorAnoInvalido;
                        this.Properties.Appearance.BorderColor = _CorBordaAnoInvalido;
                        this.Properties.Appearance.Options.UseBorderColor = true;
                        this.Refresh();

                        // ✓ MENSAGEM COM MENOR DELAY
                        BeginInvoke(new System.Action(() =>
                        {
                            MessageBox.Show(mensagemErro, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            this.Focus();
                            this.SelectAll();
                        }));

                        return;  
                    }
                    else
                    {
                        _anoInvalido = false;
                        RestaurarCores();
                        return;
                    }
                }

                _anoInvalido = false;
                RestaurarCores();
                return;  
            }
            catch
            {
                _anoInvalido = false;
                RestaurarCores();
                return;  
            }
            finally
            {
                // This runs before the posted BeginInvoke action, so the re-focus it triggers is
                // not blocked by _validando.
                _validando = false;
            }
        }

        private void RestaurarCores()
        {
            if (!_coresAlteradas)
                return;
            this.BackColor = _corFundoOriginal;
            this.Properties.Appearance.BorderColor = _corBordaOriginal;
            _coresAlteradas = false;
            this.Refresh();
        }

        // ✓ MÉTODO AUXILIAR DE VALIDAÇÃO COM MENSAGEM
        private bool ValidarAno(string ano, out int anoValidado, out string mensagemErro)
        {
            anoValidado = 0;
            mensagemErro = string.Empty;

            try
            {
                ano = ano.Replace(" ", "").Replace("_", "").Trim();

                // Repeats the trimming and length check so this method still holds when called
                // with text that did not come from AnoTexto.
                if (ano.Length != 4)
                {
                    mensagemErro = "Ano inválido! Digite um ano com 4 dígitos.";
                    return false;
                }

                if (!int.TryParse(ano, out anoValidado))
                {
                    mensagemErro = "Ano inválido! Digite apenas números.";
                    return false;
                }

                if (anoValidado < _AnoMinimo)
                {
                    mensagemErro = $"Ano inválido! O ano mínimo permitido é {_AnoMinimo}.";
                    return false;
                }

                if (anoValidado > _AnoMaximo)
                {
                    mensagemErro = $"Ano inválido! O ano máximo permitido é {_AnoMaximo}.";
                    return false;
                }

                if (_PermitirApenasPassado)
                {
                    // Compared against the local clock at the moment of validation. With this flag
                    // on, a year that passes today can fail or pass on another day.
                    int anoAtual = DateTime.Now.Year;
                    if (anoValidado > anoAtual)
                    {
                        mensagemErro = $"Ano futuro não permitido! O ano atual é {anoAtual}.";
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                mensagemErro = "Ano inválido!";
                return false;
            }
        }

        /// <summary>
        /// Verifica se o Ano é válido
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AnoValido
        {
            get
            {
                if (DesignMode)
                    return true;

                string anoTexto = AnoTexto;
                // Unlike Leave, this ignores _ValidarAno and treats an empty field as invalid.
                return anoTexto.Length == 4 && ValidarAno(anoTexto, out _, out _);
            }
        }

        /// <summary>
        /// Obtém o Ano como inteiro (retorna null se inválido)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? Ano
        {
            get
            {
                try
                {
                    string anoTexto = AnoTexto;
                    // Only the length and the number are checked, not _AnoMinimo, _AnoMaximo or
                    // _PermitirApenasPassado. For example, "1800" returns 1800 even though
                    // AnoValido is false.
                    if (anoTexto.Length == 4 && int.TryParse(anoTexto, out int anoValidado))
                        return anoValidado;
                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Verifica se o Ano atual é o ano corrente
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EhAnoAtual
        {
            get
            {
                if (!Ano.HasValue)
                    return false;
                return Ano.Value == DateTime.Now.Year;
            }
        }

        /// <summary>
        /// Verifica se o Ano é passado (anterior ao atual)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EhAnoPassado
        {
            get
            {
                if (!Ano.HasValue)
                    return false;
                return Ano.Value < DateTime.Now.Year;
            }
        }

        /// <summary>
        /// Verifica se o Ano é futuro (posterior ao atual)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EhAnoFuturo
        {
            get
            {
                if (!Ano.HasValue)
                    return false;
                return Ano.Value > DateTime.Now.Year;
            }
        }

        /// <summary>
        /// Obtém a diferença entre o Ano e o ano atual
        /// Positivo = futuro, Negativo = passado
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? DiferencaAnoAtual
        {
            get
            {
                if (!Ano.HasValue)
                    return null;
                // For example, a Ano of 2020 in a current year of 2025 gives -5.
                return Ano.Value - DateTime.Now.Year;
            }
        }

        /// <summary>
        /// Limpa o Ano e reseta estado inválido
        /// </summary>
        public void LimparAno()
        {
            _anoInvalido = false;
            this.Text = string.Empty;
        }

        /// <summary>
        /// Define o Ano com inteiro
        /// </summary>
        public void SetAno(int ano)
        {
            try
            {
                // Only four-digit values are accepted, and anything else is silently ignored. The
                // range limits are not applied here, so 1900 can be set and will only be rejected
                // on Leave.
                if (ano >= 1000 && ano <= 9999)
                {
                    this.Text = ano.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Define o Ano com string
        /// </summary>
        public void SetAno(string ano)
        {
            try
            {
                if (int.TryParse(ano, out int anoInt))
                {
                    SetAno(anoInt);
                }
            }
            catch { }
        }

        /// <summary>
        /// Define o Ano para o ano atual
        /// </summary>
        public void SetAnoAtual()
        {
            SetAno(DateTime.Now.Year);
        }

        /// <summary>
        /// Define o Ano para o ano anterior ao atual
        /// </summary>
        public void SetAnoPassado()
        {
            SetAno(DateTime.Now.Year - 1);
        }

        /// <summary>
        /// Define o Ano para o próximo ano
        /// </summary>
        public void SetProximoAno()
        {
            SetAno(DateTime.Now.Year + 1);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes only what InicializarControle attached, guarded by the same flag.
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextAno_Leave;
                this.KeyPress -= ESTextAno_KeyPress;
                _eventosRegistrados = false;
            }
            base.Dispose(disposing);
        }
    }
}
