using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao._controles
{
    /// <summary>
    /// Phone editor for Brazilian numbers. It swaps between the landline mask (10 digits) and the
    /// mobile mask (11 digits) while the user types, and validates DDD and prefix when focus
    /// leaves.
    /// </summary>
    public class ESTextTelefone : ESTexedit
    {
        private bool _telefoneInvalido = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false; // ← Previne recursão
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;

        [Category("Behavior")]
        [DisplayName("_ValidarTelefone")]
        [Description("Ativa ou desativa a validação automática do Telefone")]
        [DefaultValue(true)]
        public bool _ValidarTelefone { get; set; } = true;

        [Category("Appearance")]
        [DisplayName("_CorTelefoneInvalido")]
        [Description("Cor de fundo quando o Telefone digitado é inválido")]
        public Color _CorTelefoneInvalido { get; set; } = Color.LightCoral;

        [Category("Appearance")]
        [DisplayName("_CorBordaTelefoneInvalido")]
        [Description("Cor da borda quando o Telefone digitado é inválido")]
        public Color _CorBordaTelefoneInvalido { get; set; } = Color.Red;

        public ESTextTelefone()
        {
            // Verificar se não está em design mode antes de inicializar
            if (!this.DesignMode)
            {
                InicializarControle();
            }
        }

        private void InicializarControle()
        {
            try
            {
                // Configurar máscara para telefone
                Properties.Mask.MaskType = MaskType.Simple;
                Properties.Mask.EditMask = "(00) 0000-0000";
                Properties.Mask.UseMaskAsDisplayFormat = true;
                Properties.Mask.SaveLiteral = false;
                Properties.CharacterCasing = CharacterCasing.Normal;
                Properties.MaxLength = 15;

                // Registrar eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextTelefone_Leave;
                    this.KeyPress += ESTextTelefone_KeyPress;
                    this.TextChanged += ESTextTelefone_TextChanged;
                    _eventosRegistrados = true;
                }
            }
            catch { /* Ignorar erros durante inicialização */ }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // DesignMode is not yet reliable inside the constructor because the Site is assigned
            // afterwards. The check is repeated here, and _eventosRegistrados keeps the handlers
            // from being attached twice.
            if (!this.DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        private void ESTextTelefone_TextChanged(object sender, EventArgs e)
        {
            // Ignorar completamente em design mode
            if (this.DesignMode) return;

            try
            {
                // Detectar se é celular ou fixo pelo terceiro dígito
                string numeroLimpo = TelefoneSemMascara;

                // With fewer than three digits the mobile/landline choice can't be made yet, so
                // the landline mask stays as the default. Digits at index 2 other than 9 or 2–5
                // leave the current mask unchanged.
                if (numeroLimpo.Length >= 3)
                {
                    char terceiroDigito = numeroLimpo[2];

                    if (terceiroDigito == '9') // Celular
                    {
                        if (Properties.Mask.EditMask != "(00) 00000-0000")
                        {
                            // The unmasked digits are saved before the mask changes, because
                            // changing EditMask reformats Text. Writing them back re-applies them
                            // under the new layout.
                            string textoAtual = numeroLimpo;
                            // Setting Text here raises TextChanged again. That nested call sees
                            // the mask already matches and does nothing, which ends the recursion.
                            Properties.Mask.EditMask = "(00) 00000-0000";
                            this.Text = textoAtual;
                        }
                    }
                    else if (terceiroDigito == '2' || terceiroDigito == '3' || terceiroDigito == '4' || terceiroDigito == '5') // Fixo
                    {
                        if (Properties.Mask.EditMask != "(00) 0000-0000")
                        {
                            string textoAtual = numeroLimpo;
                            Properties.Mask.EditMask = "(00) 0000-0000";
                            this.Text = textoAtual;
                        }
                    }
                }
                else
                {
                    // Mascara padrão enquanto não tiver pelo menos 3 dígitos
                    if (Properties.Mask.EditMask != "(00) 0000-0000")
                    {
                        Properties.Mask.EditMask = "(00) 0000-0000";
                    }
                }
            }
            catch { /* Ignorar erros */ }
        }

        private void ESTextTelefone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permitir apenas números
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TelefoneSemMascara
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text)) return string.Empty;
                // Strips only the mask literals and the '_' placeholder. Any other character, such
                // as a '.', stays in the result and later makes the length or the DDD parse fail.
                return this.Text.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "").Replace("_", "").Trim();
            }
        }

        // Método Leave com controle de recursão
        private void ESTextTelefone_Leave(object sender, EventArgs e)
        {
            // _validando blocks a re-entrant Leave while validation is running, for example one
            // raised by Refresh or a focus change inside this handler.
            if (this.DesignMode || _validando) return;

            try
            {
                _validando = true; // ← PREVINE RECURSÃO

                // As cores de erro de uma saída anterior voltam às originais
                if (this.BackColor == _CorTelefoneInvalido)
                {
                    this.BackColor = _corFundoOriginal;
                    Properties.Appearance.BorderColor = _corBordaOriginal;
                }

                // Verificar se está VAZIO
                string telefoneNumeros = TelefoneSemMascara;
                // An empty field is always accepted with no warning, even when _ValidarTelefone is
                // on, so the field is effectively optional.
                if (string.IsNullOrWhiteSpace(telefoneNumeros) || telefoneNumeros.Length == 0)
                {
                    _telefoneInvalido = false;
                    return;
                }

                // With validation off, any non-empty content is accepted.
                if (!_ValidarTelefone)
                {
                    _telefoneInvalido = false;
                    return;
                }

                // Verificar se está INCOMPLETO (menos de 10 dígitos)
                if (telefoneNumeros.Length > 0 && telefoneNumeros.Length < 10)
                {
                    // Example: "(11) 3333-5" yields 7 digits, which lands in this branch.
                    _telefoneInvalido = true;
                    if (this.BackColor != _CorTelefoneInvalido) { _corFundoOriginal = this.BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }

                    // Visual feedback para INCOMPLETO
                    this.BackColor = _CorTelefoneInvalido;
                    Properties.Appearance.BorderColor = _CorBordaTelefoneInvalido;
                    Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // ✅ MENSAGEM ASSÍNCRONA - SEM RECURSÃO
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            "Telefone incompleto! Digite ao menos 10 dígitos (com DDD).",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );

                        // Focus is pulled back to the field so the user has to correct the number
                        // before moving on.
                        this.Focus();
                        this.SelectAll();
                    }));

                    // A rejected value returns here and focus is pulled back to the field.
                    return; // ← SAIR SEM CHAMAR base.OnLeave()
                }

                // Verificar se está completo (10 ou 11 dígitos)
                if (telefoneNumeros.Length >= 10 && telefoneNumeros.Length <= 11)
                {
                    // Validar formato do telefone
                    bool telefoneValido = ValidarTelefone(telefoneNumeros);

                    if (!telefoneValido)
                    {
                        _telefoneInvalido = true;
                        if (this.BackColor != _CorTelefoneInvalido) { _corFundoOriginal = this.BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }

                        this.BackColor = _CorTelefoneInvalido;
                        Properties.Appearance.BorderColor = _CorBordaTelefoneInvalido;
                        Properties.Appearance.Options.UseBorderColor = true;
                        this.Refresh();

                        // ✅ MENSAGEM ASSÍNCRONA - SEM RECURSÃO
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(
                                "Telefone inválido! Verifique o DDD e o número.",
                                "Atenção",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );

                            this.Focus();
                            this.SelectAll();
                        }));

                        return; // ← SAIR SEM CHAMAR base.OnLeave()
                    }
                    else
                    {
                        _telefoneInvalido = false;
                    }
                }
                else if (telefoneNumeros.Length > 11)
                {
                    _telefoneInvalido = true;
                    if (this.BackColor != _CorTelefoneInvalido) { _corFundoOriginal = this.BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }

                    this.BackColor = _CorTelefoneInvalido;
                    Properties.Appearance.BorderColor = _CorBordaTelefoneInvalido;
                    Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // ✅ MENSAGEM ASSÍNCRONA - SEM RECURSÃO
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            "Telefone com muitos dígitos! Máximo de 11 dígitos.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );

                        this.Focus();
                        this.SelectAll();
                    }));

                    return; // ← SAIR SEM CHAMAR base.OnLeave()
                }
                else
                {
                    _telefoneInvalido = false;
                }
            }
            catch
            {
                // Any exception during validation is treated as a valid number, and leaving
                // proceeds normally.
                _telefoneInvalido = false;
            }
            finally
            {
                _validando = false; // ← SEMPRE LIMPAR FLAG
            }
        }

        private bool ValidarTelefone(string telefone)
        {
            try
            {
                // Limpar máscara se ainda estiver presente
                telefone = telefone.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "").Replace("_", "").Trim();

                // 10 digits is DDD plus a landline number; 11 digits is DDD plus a mobile number.
                if (telefone.Length < 10 || telefone.Length > 11)
                    return false;

                // Extrair DDD (2 primeiros dígitos)
                int ddd = int.Parse(telefone.Substring(0, 2));

                // ✅ DDDs VÁLIDOS BRASILEIROS
                var dddValidos = new int[]
                {
                    // Região Sudeste
                    11, 12, 13, 14, 15, 16, 17, 18, 19, // São Paulo
                    21, 22, 24, // Rio de Janeiro
                    27, 28, // Espírito Santo
                    31, 32, 33, 34, 35, 37, 38, // Minas Gerais

                    // Região Sul
                    41, 42, 43, 44, 45, 46, 47, 48, 49, // Paraná e Santa Catarina
                    51, 53, 54, 55, // Rio Grande do Sul

                    // Regiões Centro-Oeste e Norte
                    61, 62, 64, // Goiás e Distrito Federal
                    63, // Tocantins
                    65, 66, // Mato Grosso
                    67, // Mato Grosso do Sul
                    68, // Acre
                    69,  // Rondônia

                    // Região Nordeste
                    71, 73, 74, 75, 77, // Bahia
                    79, // Sergipe
                    81, 87, // Pernambuco
                    82, // Alagoas
                    83, // Paraíba
                    84, // Rio Grande do Norte
                    85, // Ceará
                    88, // Ceará
                    86, 89, // Piauí

                    // Região Norte e Maranhão
                    91, 93, 94, // Pará
                    92, 97, // Amazonas
                    95, // Roraima
                    96, // Amapá
                    98, 99 // Maranhão
                };

                // DDDs not in the list above fail, e.g. 20, 23 or 30.
                if (!dddValidos.Contains(ddd))
                    return false;

                // Validar se é celular (11 dígitos) deve começar com 9
                if (telefone.Length == 11)
                {
                    // Celular - deve começar com 9 após o DDD
                    if (telefone[2] != '9')
                        return false;
                }

                // Validar se é fixo (10 dígitos) não deve começar com 9
                if (telefone.Length == 10)
                {
                    // Fixo - NÃO deve começar com 9
                    if (telefone[2] == '9')
                        return false;

                    // ✅ Fixos começam com 2, 3, 4, 5
                    if (!(telefone[2] == '2' || telefone[2] == '3' || telefone[2] == '4' || telefone[2] == '5'))
                        return false;
                }

                // Verificar se não são todos dígitos iguais
                bool todosIguais = true;
                // Rejects repeated numbers such as "1111111111". Those already fail the DDD and
                // prefix checks, so this loop only catches cases that get past both.
                for (int i = 1; i < telefone.Length && todosIguais; i++)
                {
                    if (telefone[i] != telefone[0])
                        todosIguais = false;
                }

                if (todosIguais)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TelefoneValido
        {
            get
            {
                if (this.DesignMode) return true;

                string telefoneNumeros = TelefoneSemMascara;
                // The length check duplicates the one inside ValidarTelefone. In design mode this
                // property always reports true.
                return (telefoneNumeros.Length == 10 || telefoneNumeros.Length == 11) && ValidarTelefone(telefoneNumeros);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EhCelular
        {
            get
            {
                string telefoneNumeros = TelefoneSemMascara;
                // This only checks that there are 11 digits. It doesn't verify the 9 prefix or the
                // DDD.
                return telefoneNumeros.Length == 11;
            }
        }

        public void LimparTelefone()
        {
            _telefoneInvalido = false;
            // Clearing Text triggers TextChanged, which resets the mask to the landline layout.
            // The invalid colours are not cleared here.
            this.Text = string.Empty;
        }

        public void SetTelefone(string telefone)
        {
            try
            {
                // A value outside 10–11 digits after cleaning, null and empty included, clears the
                // field, so a record without a phone doesn't show the previous one.
                string telefoneNumeros = (telefone ?? "").Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "").Replace("_", "").Trim();
                if (telefoneNumeros.Length >= 10 && telefoneNumeros.Length <= 11)
                {
                    // Raw digits are assigned under the mask of their length, so an 11-digit
                    // number keeps its last digit; TextChanged then checks it by the third digit.
                    Properties.Mask.EditMask = telefoneNumeros.Length == 11 ? "(00) 00000-0000" : "(00) 0000-0000";
                    this.Text = telefoneNumeros;
                }
                else
                {
                    LimparTelefone();
                }
            }
            catch { /* Ignorar erros */ }
        }

        // Override do Dispose para limpar eventos
        protected override void Dispose(bool disposing)
        {
            // The handlers are detached only if they were actually attached, which never happens
            // when the control was built and created in design mode.
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextTelefone_Leave;
                this.KeyPress -= ESTextTelefone_KeyPress;
                this.TextChanged -= ESTextTelefone_TextChanged;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }
    }
}
