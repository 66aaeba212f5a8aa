/*
 * Turns a text editor into a Brazilian-real amount field. Keystrokes are filtered, and entering
 * the field strips the currency formatting for editing. Leaving it parses the text with pt-BR
 * rules and checks range and sign, then either rewrites it as "C2" currency or paints the field in
 * error colours and posts a warning that pulls focus back. The shared _validando flag stops Leave
 * and TextChanged from re-entering each other when they rewrite Text, and _moedaInvalida marks
 * whether saved colours must be put back. Valor, ValorFormatado and ValorValido reparse Text on
 * every read instead of caching a value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Gestao._controles;

public class ESTextMoeda : ESTexedit
{
    /// <summary>
    /// Set on every leave outcome; the red background and border are set on failure and
    /// RestaurarCores puts the saved colours back.
    /// </summary>
    private bool _moedaInvalida = false;
    /// <summary>
    /// Captured only by a leave that starts outside the error state, so a second failing leave does
    /// not record the red colours as the originals; read back only by RestaurarCores.
    /// </summary>
    private Color _corFundoOriginal;
    private Color _corBordaOriginal;
    /// <summary>
    /// Saved alongside the border colour because a failing leave forces UseBorderColor on;
    /// restoring it returns a control that used the theme border to that state.
    /// </summary>
    private bool _usarBordaOriginal;
    /// <summary>
    /// Keeps the four handlers from being subscribed twice, since both the constructor and
    /// OnCreateControl can call InicializarControle; Dispose reads it to decide whether to
    /// unsubscribe.
    /// </summary>
    private bool _eventosRegistrados = false;
    /// <summary>
    /// Re-entrancy guard: FormatarValor assigns Text, which raises TextChanged again, and while
    /// Leave runs with this set, TextChanged returns at once instead of formatting a second time.
    /// </summary>
    private bool _validando = false;

    [Category("Behavior")]
    [DisplayName("_ValidarMoeda")]
    [Description("Ativa ou desativa a validação automática do valor")]
    [DefaultValue(true)]
    public bool _ValidarMoeda { get; set; } = true;


    [Category("Behavior")]
    [DisplayName("_ValorMinimo")]
    [Description("Valor mínimo permitido")]
    [DefaultValue(0)]
    public decimal _ValorMinimo { get; set; } = 0;

    [Category("Behavior")]
    [DisplayName("_ValorMaximo")]
    [Description("Valor máximo permitido")]
    [DefaultValue(999999999.99)]
    public decimal _ValorMaximo { get; set; } = 999_999_999.99m;

    [Category("Behavior")]
    [DisplayName("_PermitirNegativos")]
    [Description("Permite que valores negativos sejam digitados")]
    [DefaultValue(false)]
    public bool _PermitirNegativos { get; set; } = false;

    [Category("Appearance")]
    [DisplayName("_CorMoedaInvalida")]
    [Description("Cor de fundo quando o valor digitado é inválido")]
    public Color _CorMoedaInvalida { get; set; } = Color.LightCoral;

    [Category("Appearance")]
    [DisplayName("_CorBordaMoedaInvalida")]
    [Description("Cor da borda quando o valor digitado é inválido")]
    public Color _CorBordaMoedaInvalida { get; set; } = Color.Red;

    #region Construtor

    public ESTextMoeda()
    {
        if (!DesignMode)
        {
            InicializarControle();
        }
    }

    private void InicializarControle()
    {
        try
        {
            Properties.MaxLength = 18; // "R$ 999.999.999,99" tem 17 caracteres + 1 de margem
            Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            if (!_eventosRegistrados)
            {
                this.Leave += ESTextMoeda_Leave;
                this.Enter += ESTextMoeda_Enter;
                this.KeyPress += ESTextMoeda_KeyPress;
                this.TextChanged += ESTextMoeda_TextChanged;
                _eventosRegistrados = true;
            }
        }
        catch
        {
            // Ignorar erros de inicialização em design mode
        }
    }

    /// <summary>
    /// Second chance to attach the handlers when the constructor skipped them; the flag prevents a
    /// duplicate subscription.
    /// </summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        if (!DesignMode && !_eventosRegistrados)
        {
            InicializarControle();
        }
    }

    #endregion

    #region Eventos

    /// <summary>
    /// Only typed characters pass through this filter; text assigned from code bypasses it, so
    /// Leave still parses and validates. A '-' is accepted only when _PermitirNegativos is true,
    /// with no check on its position.
    /// </summary>
    private void ESTextMoeda_KeyPress(object? sender, KeyPressEventArgs e)
    {
        // Permite apenas números, vírgula (separador decimal), backspace e ponto
        if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != (char)Keys.Back && e.KeyChar != '.'
            && !(_PermitirNegativos && e.KeyChar == '-'))
        {
            e.Handled = true;
            return;
        }

        // Não permite múltiplas vírgulas
        if (e.KeyChar == ',' && Text.Contains(","))
        {
            e.Handled = true;
            return;
        }

        // Não permite vírgula no início se estiver vazio
        if (e.KeyChar == ',' && string.IsNullOrEmpty(Text))
        {
            e.Handled = true;
            return;
        }
    }

    /// <summary>
    /// Rewrites text that changes while the field lacks focus, such as a value assigned from code,
    /// into currency; while the user types, Focused is true and nothing is reformatted.
    /// </summary>
    private void ESTextMoeda_TextChanged(object? sender, EventArgs e)
    {
        if (DesignMode || _validando)
            return;

        try
        {
            string textoAtual = Text;

            // Empty text is left alone, so clearing the field never turns into R$ 0,00.
            if (string.IsNullOrWhiteSpace(textoAtual))
                return;

            // Set before FormatarValor because its Text assignment raises this event again; the
            // nested call sees the flag and returns.
            _validando = true;

            // Remove R$, espaços e pontos para permitir edição livre
            string textoLimpo = textoAtual
                .Replace("R$", "")
                .Replace(" ", "")
                .Replace(".", "") // Remove pontos de milhar durante a digitação
                .Trim();

            // Formata apenas quando o texto é alterado fora da edição
            if (!Focused)
            {
                FormatarValor();
            }

            _validando = false;
        }
        catch
        {
            // Cleared here too; otherwise an exception would leave the flag set and both
            // TextChanged and Leave would ignore every later change.
            _validando = false;
        }
    }

    private void ESTextMoeda_Enter(object? sender, EventArgs e)
    {
        if (DesignMode)
            return;

        // Quando entra no campo, mostra apenas o número sem formatação para facilitar edição
        try
        {
            // Example: "R$ 1.234,56" becomes "1234,56", the same form that FormatarValor and Leave
            // parse back.
            string textoSemFormatacao = Text
                .Replace("R$", "")
                .Replace(" ", "")
                .Replace(".", "")
                .Trim();

            if (!string.IsNullOrWhiteSpace(textoSemFormatacao))
            {
                // Remove a formatação para facilitar a edição
                Text = textoSemFormatacao;

                // Posiciona o cursor no final do texto
                SelectionStart = Text.Length;
            }
        }
        catch
        {
            // Ignorar erros
        }
    }

    /// <summary>
    /// Checks run in a fixed order (parse, minimum, maximum, negative sign) and stop at the first
    /// failure, so one warning appears per leave. With defaults, "-5" parses, fails the minimum of
    /// 0 and reports R$ 0,00. The negative check only matters when _ValorMinimo is below zero, e.g.
    /// -100 with -5 entered and negatives disallowed.
    /// </summary>
    private void ESTextMoeda_Leave(object? sender, EventArgs e)
    {
        if (DesignMode || _validando)
            return;

        try
        {
            _validando = true;

            // Colours are captured only while the field is not already flagged; otherwise the red
            // of a previous failure would become the "original".
            if (!_moedaInvalida)
            {
                _corFundoOriginal = BackColor;
                _corBordaOriginal = Properties.Appearance.BorderColor;
                _usarBordaOriginal = Properties.Appearance.Options.UseBorderColor;
            }

            // Every dot is treated as a thousands separator: "1.234,5" becomes "1234,5" and parses
            // to 1234,5, while "1.5" becomes "15".
            string texto = Text
                .Replace("R$", "")
                .Replace(" ", "")
                .Replace(".", "")
                .Trim();

            // An empty field is accepted and stays blank, clearing any error colours.
            if (string.IsNullOrWhiteSpace(texto))
            {
                RestaurarCores();
                return;
            }

            // Se a validação está desativada, apenas formata e permite sair
            if (!_ValidarMoeda)
            {
                RestaurarCores();
                FormatarValor();
                return;
            }

            // The pt-BR culture makes the comma the decimal separator, so "10,5" is ten and a
            // half.
            if (!decimal.TryParse(texto, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valor))
            {
                _moedaInvalida = true;
                BackColor = _CorMoedaInvalida;
                Properties.Appearance.BorderColor = _CorBordaMoedaInvalida;
                Properties.Appearance.Options.UseBorderColor = true;
                // Repaints at once so the error colours are visible before the message box
                // appears.
                Refresh();

                // BeginInvoke defers the warning and the refocus until this Leave handler and the
                // pending focus change have finished; by then the finally block has cleared
                // _validando. Focus brings the user back to the field, and SelectAll highlights
                // the rejected entry for retyping.
                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("Valor inválido! Digite um valor monetário válido.", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            if (valor < _ValorMinimo)
            {
                _moedaInvalida = true;
                BackColor = _CorMoedaInvalida;
                Properties.Appearance.BorderColor = _CorBordaMoedaInvalida;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show($"Valor mínimo permitido: {_ValorMinimo.ToString("C2", CultureInfo.GetCultureInfo("pt-BR"))}", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            if (valor > _ValorMaximo)
            {
                _moedaInvalida = true;
                BackColor = _CorMoedaInvalida;
                Properties.Appearance.BorderColor = _CorBordaMoedaInvalida;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show($"Valor máximo permitido: {_ValorMaximo.ToString("C2", CultureInfo.GetCultureInfo("pt-BR"))}", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            if (!_PermitirNegativos && valor < 0)
            {
                _moedaInvalida = true;
                BackColor = _CorMoedaInvalida;
                Properties.Appearance.BorderColor = _CorBordaMoedaInvalida;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("Valores negativos não são permitidos!", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            // Passing every check clears any error colours before the text is rewritten as
            // currency, e.g. "1234,5" becomes "R$ 1.234,50".
            RestaurarCores();
            FormatarValor();
        }
        catch
        {
            // An unexpected exception is handled like a valid entry: colours are restored and
            // formatting is attempted.
            RestaurarCores();
            FormatarValor();
        }
        finally
        {
            // Released on every path, including the early returns, so the next Leave or
            // TextChanged is processed.
            _validando = false;
        }
    }

    /// <summary>
    /// Colours are written back only when the flag is set, because the saved fields hold nothing
    /// meaningful before the first failing leave; the flag is then cleared in every case.
    /// </summary>
    private void RestaurarCores()
    {
        if (_moedaInvalida)
        {
            BackColor = _corFundoOriginal;
            Properties.Appearance.BorderColor = _corBordaOriginal;
            Properties.Appearance.Options.UseBorderColor = _usarBordaOriginal;
        }
        _moedaInvalida = false;
    }

    /// <summary>
    /// Text that does not parse is kept as it is, so invalid input stays visible for correction;
    /// e.g. "0" becomes "R$ 0,00".
    /// </summary>
    private void FormatarValor()
    {
        try
        {
            string texto = Text
                .Replace("R$", "")
                .Replace(" ", "")
                .Replace(".", "") // Remove pontos do milhar
                .Trim();

            if (string.IsNullOrWhiteSpace(texto))
                return;

            if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valor))
            {
                Text = valor.ToString("C2", CultureInfo.GetCultureInfo("pt-BR"));
            }
        }
        catch
        {
            // Manter o texto original se não conseguir formatar
        }
    }

    #endregion

    #region Métodos Públicos

    /// <summary>
    /// Parses Text on every read with the same stripping as Leave, so it handles both the formatted
    /// and the editing form. Returns null for empty or unparseable text and applies no range;
    /// ValorValido does that.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public decimal? Valor
    {
        get
        {
            try
            {
                string texto = Text
                    .Replace("R$", "")
                    .Replace(" ", "")
                    .Replace(".", "") // Remove pontos do milhar
                    .Trim();

                if (string.IsNullOrWhiteSpace(texto))
                    return null;

                if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valor))
                    return valor;

                return null;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Yields an empty string rather than a currency zero when Valor is null; Valor is parsed twice
    /// per read.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public string ValorFormatado
    {
        get
        {
            if (Valor.HasValue)
            {
                return Valor.Value.ToString("C2", CultureInfo.GetCultureInfo("pt-BR"));
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Repeats the Leave checks without colours or messages; an empty field is invalid here
    /// although Leave accepts it, and design mode always reports true.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool ValorValido
    {
        get
        {
            if (DesignMode)
                return true;

            if (!Valor.HasValue)
                return false;

            decimal valor = Valor.Value;

            if (valor < _ValorMinimo || valor > _ValorMaximo)
                return false;

            if (!_PermitirNegativos && valor < 0)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Clears error colours before emptying Text; TextChanged returns early on empty text, so
    /// nothing is reformatted.
    /// </summary>
    public void LimparMoeda()
    {
        RestaurarCores();
        Text = string.Empty;
    }

    /// <summary>
    /// Writes already formatted text; when the control is unfocused, TextChanged reparses it and
    /// produces the same currency string.
    /// </summary>
    public void SetValor(decimal valor)
    {
        try
        {
            RestaurarCores();
            Text = valor.ToString("C2", CultureInfo.GetCultureInfo("pt-BR"));
        }
        catch
        {
            // Manter o valor sem formatação se houver erro
        }
    }

    /// <summary>
    /// Parses the raw string with pt-BR rules and does nothing when that fails, leaving the current
    /// text and colours untouched; "1.234,56" sets R$ 1.234,56.
    /// </summary>
    public void SetValor(string valor)
    {
        try
        {
            if (decimal.TryParse(valor, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valorDecimal))
            {
                SetValor(valorDecimal);
            }
        }
        catch
        {
            // Ignorar erros
        }
    }

    public void SetZero()
    {
        SetValor(0m);
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Detaches only when the handlers were attached, and resets the flag so a repeated call does
    /// not detach again.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && _eventosRegistrados)
        {
            this.Leave -= ESTextMoeda_Leave;
            this.Enter -= ESTextMoeda_Enter;
            this.KeyPress -= ESTextMoeda_KeyPress;
            this.TextChanged -= ESTextMoeda_TextChanged;
            _eventosRegistrados = false;
        }

        base.Dispose(disposing);
    }

    #endregion
}
