using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao._controles
{
    /// <summary>
    /// Controle TextEdit personalizado para Data com validação automática
    /// </summary>
    public class ESTextData : ESTexedit
    {
        #region Variáveis Privadas

        private bool _dataInvalida = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private bool _coresAlteradas = false;
        private Color _corFundoOriginal;
        private bool _usarFundoOriginal;
        private Color _corBordaOriginal;
        private bool _usarBordaOriginal;

        #endregion

        #region Propriedades Públicas - Validação

        /// <summary>
        /// Ativa ou desativa a validação automática da Data
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarData")]
        [Description("Ativa ou desativa a validação automática da Data")]
        [DefaultValue(true)]
        public bool _ValidarData { get; set; } = true;

        /// <summary>
        /// Permite que sejam digitadas datas futuras
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_PermitirDataFutura")]
        [Description("Permite que sejam digitadas datas futuras")]
        [DefaultValue(true)]
        public bool _PermitirDataFutura { get; set; } = true;

        #endregion

        #region Propriedades Públicas - Cores

        /// <summary>
        /// Cor de fundo quando a Data digitada é inválida
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorDataInvalida")]
        [Description("Cor de fundo quando a Data digitada é inválida")]
        public Color _CorDataInvalida { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando a Data digitada é inválida
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaDataInvalida")]
        [Description("Cor da borda quando a Data digitada é inválida")]
        public Color _CorBordaDataInvalida { get; set; } = Color.Red;

        #endregion

        #region Construtor e Inicialização

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ESTextData()
        {
            // This runs in the designer too, because DesignMode is not yet known inside the
            // constructor.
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
            try
            {
                // Configurar máscara de DATA
                this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
                // Digits follow DDMMAAAA order; every parse below assumes day, then month, then
                // year.
                this.Properties.Mask.EditMask = @"00/00/0000";
                this.Properties.Mask.UseMaskAsDisplayFormat = true;
                this.Properties.Mask.SaveLiteral = false;
                this.Properties.CharacterCasing = CharacterCasing.Normal;
                this.Properties.MaxLength = 10; // 8 dígitos + 2 barras

                // Registrar eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextData_Leave;
                    this.KeyPress += ESTextData_KeyPress;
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
        private void ESTextData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permitir apenas números e teclas de controle
            if (!char.IsDigit(e.KeyChar) &&
                e.KeyChar != 8 &&   // BACKSPACE
                e.KeyChar != 46)    // PONTO
            {
                // Slashes come from the mask, so only digits need to be typed; '.' passes this
                // filter.
                e.Handled = true;
            }
        }

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Obtém a Data sem a máscara (apenas números no formato DDMMAAAA)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DataSemMascara
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remover todos os caracteres não numéricos
                return this.Text.Replace("/", "")
                               .Replace(" ", "")
                               .Replace("_", "")
                               .Trim();
            }
        }

        #endregion

        #region Métodos de Validação de Data

        /// <summary>
        /// Quando o campo perde o foco - valida e converte a Data
        /// </summary>
        private void ESTextData_Leave(object sender, EventArgs e)
        {
            // Não validar em tempo de design
            if (this.DesignMode) return;

            // Evitar execução dupla
            if (_validando) return;

            try
            {
                // The guard prevents this handler from re-entering itself.
                _validando = true;

                RestaurarCoresOriginais();

                // Obter Data sem máscara
                string dataSemMascara = DataSemMascara;

                // Se está vazio, permitir (Data é OPCIONAL)
                if (string.IsNullOrWhiteSpace(dataSemMascara) || dataSemMascara.Length == 0)
                {
                    _dataInvalida = false;
                    return;
                }

                // Se validação está desabilitada, permitir
                if (!_ValidarData)
                {
                    _dataInvalida = false;
                    return;
                }

                // Verificar se a Data tem menos de 8 dígitos
                if (dataSemMascara.Length > 0 && dataSemMascara.Length < 8)
                {
                    _dataInvalida = true;
                    GuardarCoresOriginais();

                    this.BackColor = _CorDataInvalida;
                    this.Properties.Appearance.BorderColor = _CorBordaDataInvalida;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // Deferred so the warning shows after focus has left; it then returns focus to
                    // the field so the user can correct the date.
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            "Data incompleta! Digite no formato DD/MM/AAAA.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    return;
                }

                // Se tem 8 dígitos, validar se é uma Data válida
                if (dataSemMascara.Length == 8)
                {
                    string mensagemErro;
                    DateTime dataValidada;

                    // The out parameters are assigned by ValidarData before the lambda below
                    // captures mensagemErro, so the message shown is the one for this failure.
                    if (!ValidarData(dataSemMascara, out dataValidada, out mensagemErro))
                    {
                        _dataInvalida = true;

                        // The invalid colours are restored on the next focus loss.
                        GuardarCoresOriginais();
                        this.BackColor = _CorDataInvalida;
                        this.Properties.Appearance.BorderColor = _CorBordaDataInvalida;
                        this.Properties.Appearance.Options.UseBorderColor = true;
                        this.Refresh();

                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(
                                mensagemErro,
                                "Atenção",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            this.Focus();
                            this.SelectAll();
                        }));

                        return;
                    }
                    else
                    {
                        _dataInvalida = false;

                        // Data válida
                        return;
                    }
                }

                // Caso padrão: Data válida ou formato correto
                _dataInvalida = false;
            }
            catch (Exception)
            {
                // Falha silenciosa
                _dataInvalida = false;
                // Any exception counts as valid so the user can still leave the field.
            }
            finally
            {
                _validando = false;
            }
        }


        private void GuardarCoresOriginais()
        {
            if (_coresAlteradas) return;
            _corFundoOriginal = this.BackColor;
            _usarFundoOriginal = this.Properties.Appearance.Options.UseBackColor;
            _corBordaOriginal = this.Properties.Appearance.BorderColor;
            _usarBordaOriginal = this.Properties.Appearance.Options.UseBorderColor;
            _coresAlteradas = true;
        }

        private void RestaurarCoresOriginais()
        {
            if (!_coresAlteradas) return;
            this.BackColor = _corFundoOriginal;
            this.Properties.Appearance.Options.UseBackColor = _usarFundoOriginal;
            this.Properties.Appearance.BorderColor = _corBordaOriginal;
            this.Properties.Appearance.Options.UseBorderColor = _usarBordaOriginal;
            _coresAlteradas = false;
        }

        /// <summary>
        /// Valida se a Data é válida
        /// </summary>
        /// <param name="data">Data sem máscara (8 dígitos: DDMMAAAA)</param>
        /// <param name="dataValidada">Data convertida como DateTime</param>
        /// <param name="mensagemErro">Mensagem de erro se inválida</param>
        /// <returns>True se a Data é válida</returns>
        private bool ValidarData(string data, out DateTime dataValidada, out string mensagemErro)
        {
            // Both outputs are set before anything else because an out parameter must be assigned
            // on every return path, including the catch.
            dataValidada = DateTime.MinValue;
            mensagemErro = string.Empty;

            try
            {
                // Remover caracteres não numéricos
                data = data.Replace("/", "").Replace(" ", "").Replace("_", "").Trim();

                // Verificar se tem 8 dígitos
                if (data.Length != 8)
                {
                    mensagemErro = "Data inválida! Use o formato DD/MM/AAAA.";
                    return false;
                }

                // Extrair dia, mês e ano
                int dia = int.Parse(data.Substring(0, 2));
                int mes = int.Parse(data.Substring(2, 2));
                int ano = int.Parse(data.Substring(4, 4));

                // Validar se o ano é razoável (1900-2100)
                if (ano < 1900 || ano > 2100)
                {
                    mensagemErro = "Ano inválido! Digite um ano entre 1900 e 2100.";
                    return false;
                }

                // Validar se o mês é válido
                if (mes < 1 || mes > 12)
                {
                    mensagemErro = "Mês inválido! Digite um mês entre 01 e 12.";
                    return false;
                }

                // Validar se o dia é válido
                if (dia < 1 || dia > 31)
                {
                    mensagemErro = "Dia inválido! Digite um dia entre 01 e 31.";
                    return false;
                }

                // Tentar criar um DateTime válido (DateTime já faz validação de mês/dia correto)
                try
                {
                    // The DateTime constructor rejects days that do not exist in the month, such
                    // as 31/04 or 29/02 in a non-leap year like 2023; 29/02/2024 is accepted.
                    dataValidada = new DateTime(ano, mes, dia);
                }
                catch
                {
                    mensagemErro = "Data inválida! Verifique se o dia existe neste mês/ano.";
                    return false;
                }

                // Validar se a data não é futura
                if (!_PermitirDataFutura && dataValidada > DateTime.Today)
                {
                    mensagemErro = "Data futura não permitida!";
                    return false;
                }

                return true;
            }
            catch
            {
                mensagemErro = "Data inválida!";
                return false;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Verifica se o Data atual é válido
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DataValida
        {
            get
            {
                if (this.DesignMode)
                    return true;

                string dataSemMascara = DataSemMascara;
                DateTime dataValidada;
                string mensagemErro;

                // Rules are applied as they are now, including _PermitirDataFutura, so a stored
                // date can become invalid when the flag changes; an empty field reads as false.
                return dataSemMascara.Length == 8 && ValidarData(dataSemMascara, out dataValidada, out mensagemErro);
            }
        }

        /// <summary>
        /// Obtém a Data como DateTime
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? Data
        {
            get
            {
                // This does not apply the 1900–2100 range or the future-date rule; it returns any
                // date that exists, so it can hold a value DataValida rejects, and null when the
                // day does not exist.
                try
                {
                    string dataSemMascara = DataSemMascara;

                    if (dataSemMascara.Length == 8)
                    {
                        int dia = int.Parse(dataSemMascara.Substring(0, 2));
                        int mes = int.Parse(dataSemMascara.Substring(2, 2));
                        int ano = int.Parse(dataSemMascara.Substring(4, 4));

                        return new DateTime(ano, mes, dia);
                    }

                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Obtém a Data formatada (DD/MM/AAAA)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DataFormatada
        {
            get
            {
                string dataSemMascara = DataSemMascara;
                if (dataSemMascara.Length == 8)
                {
                    // This only rearranges the digits and does not check them, so "99/99/9999" is
                    // returned as typed.
                    return $"{dataSemMascara.Substring(0, 2)}/{dataSemMascara.Substring(2, 2)}/{dataSemMascara.Substring(4, 4)}";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Limpa o campo de Data
        /// </summary>
        public void LimparData()
        {
            _dataInvalida = false;
            this.Text = string.Empty;
        }

        /// <summary>
        /// Define a Data (aplica a máscara automaticamente)
        /// </summary>
        /// <param name="data">Data como DateTime</param>
        public void SetData(DateTime data)
        {
            try
            {
                // Converter DateTime para string DDMMAAAA
                string dataFormatada = data.ToString("ddMMyyyy");
                this.Text = dataFormatada;
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Define a Data a partir de uma string
        /// </summary>
        /// <param name="data">Data no formato DDMMAAAA ou DD/MM/AAAA</param>
        public void SetData(string data)
        {
            try
            {
                // Remover qualquer máscara existente
                string dataSemMascara = data.Replace("/", "").Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // Validar se tem 8 dígitos
                if (dataSemMascara.Length == 8)
                {
                    this.Text = dataSemMascara;
                }
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Define a Data como data atual
        /// </summary>
        public void SetDataHoje()
        {
            SetData(DateTime.Today);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Limpa recursos quando o controle é destruído
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextData_Leave;
                this.KeyPress -= ESTextData_KeyPress;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
