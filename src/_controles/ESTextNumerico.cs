/*
 * Provides a numeric entry field whose text stays formatted while it is edited. Keystrokes are
 * filtered for sign position, a single comma and the number of decimal digits. Leaving the field
 * parses the text with pt-BR rules and checks range and sign, then either rewrites it in "N"
 * format with _CasasDecimais places or paints error colours and posts a warning that pulls focus
 * back. Only Leave and KeyPress are handled, so entering the field strips nothing and TextChanged
 * reformats nothing. Error colours left by an earlier leave are detected by comparing BackColor
 * with _CorNumeroInvalido, and the public members reparse Text on each read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Gestao._controles;

public class ESTextNumerico : ESTexedit
{
    /// <summary>
    /// Set on every leave outcome but never read in this class; the red background and border are
    /// put back to the saved colours on the next leave.
    /// </summary>
    private bool _numeroInvalido = false;
    private bool _eventosRegistrados = false;
    private bool _validando = false;
    /// <summary>
    /// Saved together with _corBordaOriginal from the current colours whenever a leave fails, and
    /// written back at the start of the following leave.
    /// </summary>
    private Color _corFundoOriginal;
    private Color _corBordaOriginal;
    /// <summary>
    /// Backing field for _CasasDecimais; the setter keeps it between 0 and 6, and every "N" format
    /// string here is built from it.
    /// </summary>
    private int _casasDecimais = 2;

    [Category("Behavior")]
    [DisplayName("_ValidarNumero")]
    [Description("Ativa ou desativa a validação automática do valor")]
    [DefaultValue(true)]
    public bool _ValidarNumero { get; set; } = true;


    [Category("Behavior")]
    [DisplayName("_CasasDecimais")]
    [Description("Número de casas decimais permitidas (0 a 6). Use 0 para números inteiros")]
    [DefaultValue(2)]
    public int _CasasDecimais
    {
        get => _casasDecimais;
        // Out-of-range values are clamped, not rejected: 9 becomes 6 and -1 becomes 0.
        set
        {
            if (value < 0) value = 0;
            if (value > 6) value = 6;
            _casasDecimais = value;
        }
    }

    [Category("Behavior")]
    [DisplayName("_ValorMinimo")]
    [Description("Valor mínimo permitido")]
    [DefaultValue(0)]
    public decimal _ValorMinimo { get; set; } = decimal.MinValue;

    [Category("Behavior")]
    [DisplayName("_ValorMaximo")]
    [Description("Valor máximo permitido")]
    [DefaultValue(999999999.99)]
    public decimal _ValorMaximo { get; set; } = decimal.MaxValue;

    [Category("Behavior")]
    [DisplayName("_PermitirNegativos")]
    [Description("Permite que valores negativos sejam digitados")]
    [DefaultValue(false)]
    public bool _PermitirNegativos { get; set; } = false;

    [Category("Appearance")]
    [DisplayName("_CorNumeroInvalido")]
    [Description("Cor de fundo quando o valor digitado é inválido")]
    public Color _CorNumeroInvalido { get; set; } = Color.LightCoral;

    [Category("Appearance")]
    [DisplayName("_CorBordaNumeroInvalido")]
    [Description("Cor da borda quando o valor digitado é inválido")]
    public Color _CorBordaNumeroInvalido { get; set; } = Color.Red;

    #region Construtor

    public ESTextNumerico()
    {
        if (!DesignMode)
        {
            InicializarControle();
        }
    }

    /// <summary>
    /// Attaches only Leave and KeyPress; the flag keeps OnCreateControl from adding them a second
    /// time.
    /// </summary>
    private void InicializarControle()
    {
        try
        {
            Properties.MaxLength = 18; // Suficiente para números grandes com casas decimais
            Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            if (!_eventosRegistrados)
            {
                this.Leave += ESTextNumerico_Leave;
                this.KeyPress += ESTextNumerico_KeyPress;
                _eventosRegistrados = true;
            }
        }
        catch
        {
            // Ignorar erros de inicialização em design mode
        }
    }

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
    /// Works on typed characters only, so text assigned from code is not filtered. Backspace is not
    /// a digit and always passes, which keeps deleting possible when the decimal limit blocks
    /// digits.
    /// </summary>
    private void ESTextNumerico_KeyPress(object? sender, KeyPressEventArgs e)
    {
        // Permite apenas números, vírgula (separador decimal), ponto, backspace e sinal negativo
        if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
        {
            e.Handled = true;
            return;
        }

        // Se for vírgula, verifica se pode ter casas decimais
        if (e.KeyChar == ',' && _CasasDecimais == 0)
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

        // Controle do sinal negativo
        if (e.KeyChar == '-')
        {
            // Se não permite negativos, bloqueia
            if (!_PermitirNegativos)
            {
                e.Handled = true;
                return;
            }

            // Negativo só pode ser digitado no início
            if (SelectionStart != 0 || Text.Contains("-"))
            {
                e.Handled = true;
                return;
            }
        }

        // Controle de casas decimais durante a digitação
        if (_CasasDecimais > 0 && Text.Contains(","))
        {
            string[] partes = Text.Split(',');
            if (partes.Length > 1 && partes[1].Length >= _CasasDecimais && SelectionStart > Text.IndexOf(',') && char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }
    }

    /// <summary>
    /// Checks run in the same order as ValorValido: parse, minimum, maximum, negative sign. The
    /// first failure colours the field, posts a warning and returns. Only a successful leave
    /// reformats; disabled validation or an unexpected exception leaves the text as typed.
    /// </summary>
    private void ESTextNumerico_Leave(object? sender, EventArgs e)
    {
        if (DesignMode || _validando)
            return;

        try
        {
            _validando = true;

            // As cores de erro de uma saída anterior voltam às originais
            if (BackColor == _CorNumeroInvalido)
            {
                BackColor = _corFundoOriginal;
                Properties.Appearance.BorderColor = _corBordaOriginal;
            }

            // Dots are not stripped: NumberStyles.Any with pt-BR accepts the dot as a thousands
            // separator, so the formatted "1.234,50" parses back to 1234,5.
            string texto = Text.Trim();

            if (string.IsNullOrWhiteSpace(texto))
            {
                _numeroInvalido = false;
                return;
            }

            // Se a validação está desativada, permite sair sem formatar
            if (!_ValidarNumero)
            {
                // Leaves the text exactly as typed, without formatting.
                _numeroInvalido = false;
                return;
            }

            if (!decimal.TryParse(texto, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valor))
            {
                _numeroInvalido = true;
                // Because this handler already put the saved colours back at its start, BackColor
                // normally differs from the error colour here, and the restored colours are saved
                // again.
                if (BackColor != _CorNumeroInvalido) { _corFundoOriginal = BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }
                BackColor = _CorNumeroInvalido;
                Properties.Appearance.BorderColor = _CorBordaNumeroInvalido;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                // Posted so the warning and refocus run after Leave returns and _validando is
                // cleared; SelectAll highlights the rejected text.
                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show("Valor inválido! Digite um número válido.", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            if (valor < _ValorMinimo)
            {
                _numeroInvalido = true;
                if (BackColor != _CorNumeroInvalido) { _corFundoOriginal = BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }
                BackColor = _CorNumeroInvalido;
                Properties.Appearance.BorderColor = _CorBordaNumeroInvalido;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                BeginInvoke(new Action(() =>
                {
                    // The format follows _CasasDecimais; with 3 places it is "N3", and a minimum
                    // of 1500 shows as 1.500,000.
                    string formato = _CasasDecimais > 0 ? $"N{_CasasDecimais}" : "N0";
                    MessageBox.Show($"Valor mínimo permitido: {_ValorMinimo.ToString(formato, CultureInfo.GetCultureInfo("pt-BR"))}", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            if (valor > _ValorMaximo)
            {
                _numeroInvalido = true;
                if (BackColor != _CorNumeroInvalido) { _corFundoOriginal = BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }
                BackColor = _CorNumeroInvalido;
                Properties.Appearance.BorderColor = _CorBordaNumeroInvalido;
                Properties.Appearance.Options.UseBorderColor = true;
                Refresh();

                BeginInvoke(new Action(() =>
                {
                    string formato = _CasasDecimais > 0 ? $"N{_CasasDecimais}" : "N0";
                    MessageBox.Show($"Valor máximo permitido: {_ValorMaximo.ToString(formato, CultureInfo.GetCultureInfo("pt-BR"))}", "Atenção",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    SelectAll();
                }));
                return;
            }

            // Reached for a negative value only when _ValorMinimo is below zero; with the default
            // minimum every negative value lands here unless _PermitirNegativos is true.
            if (!_PermitirNegativos && valor < 0)
            {
                _numeroInvalido = true;
                if (BackColor != _CorNumeroInvalido) { _corFundoOriginal = BackColor; _corBordaOriginal = Properties.Appearance.BorderColor; }
                BackColor = _CorNumeroInvalido;
                Properties.Appearance.BorderColor = _CorBordaNumeroInvalido;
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

            _numeroInvalido = false;
            // With 2 places "1234,5" becomes "1.234,50"; with 0 places "1234,4" becomes "1.234".
            FormatarValor();
        }
        catch
        {
            // After an unexpected exception the field can be left with neither formatting nor
            // error colours applied.
            _numeroInvalido = false;
        }
        finally
        {
            _validando = false;
        }
    }

    /// <summary>
    /// Formatting also rounds to the configured places: with 2, "3,456" displays as "3,46".
    /// </summary>
    private void FormatarValor()
    {
        try
        {
            string texto = Text.Trim();

            if (string.IsNullOrWhiteSpace(texto))
                return;

            if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.GetCultureInfo("pt-BR"), out decimal valor))
            {
                string formato = _CasasDecimais > 0 ? $"N{_CasasDecimais}" : "N0";
                Text = valor.ToString(formato, CultureInfo.GetCultureInfo("pt-BR"));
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
    /// Returns the full parsed value, which can hold more decimals than are displayed when Text has
    /// not been formatted yet; null for empty or unparseable text, with no range check.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public decimal? Valor
    {
        get
        {
            try
            {
                string texto = Text.Trim();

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
    /// Math.Truncate drops the fraction toward zero, so -3,7 gives -3 and 3,7 gives 3; a value
    /// outside the int range makes the cast throw OverflowException.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public int? ValorInteiro
    {
        get
        {
            if (Valor.HasValue)
                return (int)Math.Truncate(Valor.Value);
            return null;
        }
    }

    /// <summary>
    /// Reformats Valor with the current _CasasDecimais, which can differ from the displayed text if
    /// the property changed after the last leave.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public string ValorFormatado
    {
        get
        {
            if (Valor.HasValue)
            {
                string formato = _CasasDecimais > 0 ? $"N{_CasasDecimais}" : "N0";
                return Valor.Value.ToString(formato, CultureInfo.GetCultureInfo("pt-BR"));
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Same checks as Leave without colours or messages; an empty field is invalid here although
    /// Leave accepts it, and design mode always reports true.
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
    /// Clears the flag and the text but leaves any error colours in place until the next leave
    /// restores them.
    /// </summary>
    public void LimparNumero()
    {
        _numeroInvalido = false;
        Text = string.Empty;
    }

    /// <summary>
    /// Writes formatted text directly; no handler rewrites it afterwards, and the current colours
    /// are left as they are.
    /// </summary>
    public void SetValor(decimal valor)
    {
        try
        {
            string formato = _CasasDecimais > 0 ? $"N{_CasasDecimais}" : "N0";
            Text = valor.ToString(formato, CultureInfo.GetCultureInfo("pt-BR"));
        }
        catch
        {
            // Manter o valor sem formatação se houver erro
        }
    }

    /// <summary>
    /// Widens to decimal so integers share the same formatting; 42 with 2 places shows "42,00".
    /// </summary>
    public void SetValor(int valor)
    {
        SetValor((decimal)valor);
    }

    /// <summary>
    /// Unparseable strings are ignored and the current text stays.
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

    /// <summary>
    /// Shows zero with the configured places, e.g. "0,00" for 2 and "0" for 0.
    /// </summary>
    public void SetZero()
    {
        SetValor(0);
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Removes the two handlers attached in InicializarControle, only when they were attached.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && _eventosRegistrados)
        {
            this.Leave -= ESTextNumerico_Leave;
            this.KeyPress -= ESTextNumerico_KeyPress;
            _eventosRegistrados = false;
        }

        base.Dispose(disposing);
    }

    #endregion
}
