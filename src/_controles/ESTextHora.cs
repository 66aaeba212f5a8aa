using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace Gestao._controles
{
    /// <summary>
    /// Componente de caixa de texto para Hora com máscara 00:00 e validação automática de horas válidas
    /// </summary>
    public class ESTextHora : ESTexedit
    {
        #region Propriedades do Componente

        private bool _horaInvalida = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;

        /// <summary>
        /// Valida se a hora está dentro do intervalo permitido de 00:00 a 23:59
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarHora")]
        [Description("Ativa ou desativa a validação automática da Hora")]
        [DefaultValue(true)]
        public bool _ValidarHora { get; set; } = true;

        /// <summary>
        /// Define se usa formato 24 horas (00:00 a 23:59) ou 12 horas (01:00 a 12:59)
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_Formato24Horas")]
        [Description("Define se usa formato 24 horas (00:00 a 23:59) ou 12 horas (01:00 a 12:59)")]
        [DefaultValue(true)]
        public bool _Formato24Horas { get; set; } = true;

        /// <summary>
        /// Cor de fundo quando a hora é inválida
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorHoraInvalida")]
        [Description("Cor de fundo quando a Hora digitada é inválida")]
        public Color _CorHoraInvalida { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando a hora é inválida
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaHoraInvalida")]
        [Description("Cor da borda quando a Hora digitada é inválida")]
        public Color _CorBordaHoraInvalida { get; set; } = Color.Red;

        #endregion

        #region Construtor e Inicialização

        /// <summary>
        /// Construtor do componente
        /// </summary>
        public ESTextHora() : base()
        {
            if (!DesignMode)
            {
                InicializarControle();
            }
        }

        /// <summary>
        /// Inicializa as configurações do controle
        /// </summary>
        private void InicializarControle()
        {
            try
            {
                // Configura máscara para formato HH:MM
                Properties.Mask.MaskType = MaskType.Simple;
                // In a DevExpress simple mask "0" means a required digit, so the mask is four
                // digits around a literal colon.
                Properties.Mask.EditMask = @"00:00";
                Properties.Mask.UseMaskAsDisplayFormat = true;
                // With SaveLiteral off the colon is not stored in the value. HoraSemMascara strips
                // ":", space and "_" anyway, so both forms are read the same.
                Properties.Mask.SaveLiteral = false;

                // Configura formato de entrada
                Properties.CharacterCasing = CharacterCasing.Normal;
                // Five characters fit "HH:MM".
                Properties.MaxLength = 5; // 00:00

                // Centraliza o texto
                Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

                // Registra os eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextHora_Leave;
                    // KeyPress is registered together with Leave under the same flag, and Dispose
                    // removes both.
                    this.KeyPress += ESTextHora_KeyPress;
                    _eventosRegistrados = true;
                }
            }
            catch
            {
                // Silencia erros durante inicialização
            }
        }

        #endregion

        #region Sobrescrita de Métodos de Ciclo de Vida

        /// <summary>
        /// Garante inicialização correta quando o controle é criado
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // This only runs if the constructor skipped initialization, so neither handler is
            // attached twice.
            if (!DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        /// <summary>
        /// Previne entrada de caracteres não numéricos
        /// </summary>
        private void ESTextHora_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permite apenas números, backspace e ponto
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                // Marking the key handled discards it. Digits, backspace ((char)8) and "." get
                // through to the mask.
                e.Handled = true;
            }
        }

        #endregion

        #region Propriedades Computadas

        /// <summary>
        /// Hora sem máscara (apenas números)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HoraSemMascara
        {
            get
            {
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remove qualquer caractere de formatação
                return this.Text.Replace(":", "").Replace(" ", "").Replace("_", "").Trim();
            }
        }

        #endregion

        #region Validação da Hora

        /// <summary>
        /// Valida a hora ao sair do campo
        /// </summary>
        private void ESTextHora_Leave(object sender, EventArgs e)
        {
            // The _validando flag stops this handler from running again while it is already
            // validating.
            if (DesignMode || _validando) return;

            try
            {
                _validando = true;

                // As cores de erro de uma saída anterior voltam às originais
                if (this.BackColor == _CorHoraInvalida)
                {
                    this.BackColor = _corFundoOriginal;
                    this.Properties.Appearance.BorderColor = _corBordaOriginal;
                }

                string hora = HoraSemMascara;

                // Se vazio, não valida (pode ser obrigatório em outro momento)
                if (string.IsNullOrWhiteSpace(hora) || hora.Length == 0)
                {
                    _horaInvalida = false;
                    return;
                }

                // Se validação está desativada, permite sair normalmente
                if (!_ValidarHora)
                {
                    _horaInvalida = false;
                    return;
                }

                // Valida se não completou os 4 dígitos
                if (hora.Length > 0 && hora.Length < 4)
                {
                    if (this.BackColor != _CorHoraInvalida) { _corFundoOriginal = this.BackColor; _corBordaOriginal = this.Properties.Appearance.BorderColor; }
                    _horaInvalida = true;

                    // Muda a cor de fundo para indicar hora inválida
                    this.BackColor = _CorHoraInvalida;
                    this.Properties.Appearance.BorderColor = _CorBordaHoraInvalida;
                    this.Properties.Appearance.Options.UseBorderColor = true;

                    // Força atualização visual
                    this.Refresh();

                    // Avisa o usuário e mantém o foco
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("Hora incompleta! Digite no formato HH:MM.",
                            "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll(); // Seleciona o texto para facilitar correção
                    }));

                    return;
                }

                // Valida a hora se completou os 4 dígitos
                if (hora.Length == 4)
                {
                    string mensagemErro;
                    // mensagemErro names the failing part (minutes or hours), and that message is
                    // shown as it is.
                    if (!ValidarHora(hora, out TimeSpan _, out mensagemErro))
                    {
                        if (this.BackColor != _CorHoraInvalida) { _corFundoOriginal = this.BackColor; _corBordaOriginal = this.Properties.Appearance.BorderColor; }
                        _horaInvalida = true;

                        // Muda a cor de fundo para indicar hora inválida
                        this.BackColor = _CorHoraInvalida;
                        this.Properties.Appearance.BorderColor = _CorBordaHoraInvalida;
                        this.Properties.Appearance.Options.UseBorderColor = true;

                        // Força atualização visual
                        this.Refresh();

                        // Avisa o usuário e mantém o foco
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(mensagemErro,
                                "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            this.Focus();
                            this.SelectAll();
                        }));

                        return;
                    }

                    // Hora válida
                    _horaInvalida = false;

                    // Permite sair normalmente
                    // Returning here avoids the fall-through acceptance below.
                    return;
                }

                // Reached only when there are more than four digits. Such text leaves the field
                // without validation.
                _horaInvalida = false;
            }
            catch
            {
                _horaInvalida = false;
                // On any exception the user is let out of the field rather than trapped.
            }
            finally
            {
                // This runs on every path, so the next exit is validated again.
                _validando = false;
            }
        }

        /// <summary>
        /// Valida se a hora está correta
        /// </summary>
        /// <param name="hora">Hora em formato string (4 dígitos)</param>
        /// <param name="horaValidada">Hora validada como TimeSpan</param>
        /// <param name="mensagemErro">Mensagem de erro caso inválida</param>
        /// <returns>True se a hora é válida</returns>
        private bool ValidarHora(string hora, out TimeSpan horaValidada, out string mensagemErro)
        {
            // Both out values are set first, so every return path hands back defined values.
            horaValidada = TimeSpan.Zero;
            mensagemErro = string.Empty;

            try
            {
                // Remove caracteres de formatação
                hora = hora.Replace(":", "").Replace(" ", "").Replace("_", "").Trim();

                // Verifica se tem exatamente 4 dígitos
                if (hora.Length != 4)
                {
                    mensagemErro = "Hora inválida! Use o formato HH:MM.";
                    return false;
                }

                // Extrai horas e minutos
                int horas = int.Parse(hora.Substring(0, 2));
                int minutos = int.Parse(hora.Substring(2, 2));

                // Valida minutos (deve estar entre 00 e 59)
                if (minutos < 0 || minutos > 59)
                {
                    mensagemErro = "Minutos inválidos! Digite minutos entre 00 e 59.";
                    return false;
                }

                // Valida horas conforme formato configurado
                if (_Formato24Horas)
                {
                    // Formato 24 horas: 00:00 a 23:59
                    if (horas < 0 || horas > 23)
                    {
                        mensagemErro = "Hora inválida! Digite horas entre 00 e 23.";
                        return false;
                    }
                }
                else
                {
                    // Formato 12 horas: 01:00 a 12:59
                    if (horas < 1 || horas > 12)
                    {
                        mensagemErro = "Hora inválida! Digite horas entre 01 e 12.";
                        return false;
                    }
                }

                // Cria o TimeSpan com a hora validada
                try
                {
                    horaValidada = new TimeSpan(horas, minutos, 0);
                }
                catch
                {
                    mensagemErro = "Hora inválida! Verifique os valores digitados.";
                    return false;
                }

                return true;
            }
            catch
            {
                mensagemErro = "Hora inválida!";
                return false;
            }
        }

        /// <summary>
        /// Verifica se a hora é válida (pode ser chamado externamente)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HoraValida
        {
            get
            {
                if (DesignMode) return true;

                string hora = HoraSemMascara;
                // The length check runs first, so partial input is false without reaching
                // ValidarHora.
                return hora.Length == 4 && ValidarHora(hora, out TimeSpan _, out string __);
            }
        }

        /// <summary>
        /// Obtém a hora como TimeSpan (null se inválida)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan? Hora
        {
            get
            {
                try
                {
                    string hora = HoraSemMascara;
                    // Values outside 00:00 to 23:59 give null.
                    if (hora.Length == 4)
                    {
                        int horas = int.Parse(hora.Substring(0, 2));
                        int minutos = int.Parse(hora.Substring(2, 2));
                        if (horas > 23 || minutos > 59)
                            return null;
                        return new TimeSpan(horas, minutos, 0);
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
        /// Obtém apenas as horas
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? Horas
        {
            get
            {
                // Hora is evaluated twice, and each call reparses the text.
                if (Hora.HasValue)
                    return Hora.Value.Hours;
                return null;
            }
        }

        /// <summary>
        /// Obtém apenas os minutos
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? Minutos
        {
            get
            {
                if (Hora.HasValue)
                    return Hora.Value.Minutes;
                return null;
            }
        }

        /// <summary>
        /// Obtém a hora formatada como string HH:MM
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HoraFormatada
        {
            get
            {
                string hora = HoraSemMascara;
                if (hora.Length == 4)
                {
                    // This is built from the digits alone, e.g. "0930" gives "09:30". There is no
                    // range check.
                    return hora.Substring(0, 2) + ":" + hora.Substring(2, 2);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Obtém o total em minutos
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? TotalMinutos
        {
            get
            {
                if (Hora.HasValue)
                    return (int)Hora.Value.TotalMinutes;
                return null;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Limpa o campo hora e remove o estado de erro
        /// </summary>
        public void LimparHora()
        {
            _horaInvalida = false;
            // The flag is reset before the text is cleared.
            this.Text = string.Empty;
        }

        /// <summary>
        /// Define a hora a partir de um TimeSpan
        /// </summary>
        public void SetHora(TimeSpan hora)
        {
            try
            {
                // Formata para HHMM sem separador
                this.Text = hora.ToString(@"hhmm");
            }
            catch
            {
                // Silencia erros
            }
        }

        /// <summary>
        /// Define a hora a partir de horas e minutos
        /// </summary>
        public void SetHora(int horas, int minutos)
        {
            try
            {
                // TimeSpan normalizes overflow, e.g. (0, 90) becomes 01:30 before it is formatted.
                TimeSpan novaHora = new TimeSpan(horas, minutos, 0);
                SetHora(novaHora);
            }
            catch
            {
                // Silencia erros
            }
        }

        /// <summary>
        /// Define a hora a partir de uma string HHMM
        /// </summary>
        public void SetHora(string hora)
        {
            try
            {
                // Remove qualquer separador
                string horaLimpa = hora.Replace(":", "").Replace(" ", "").Replace("_", "").Trim();

                // Any length other than four digits is ignored and the field keeps its current
                // text.
                if (horaLimpa.Length == 4)
                {
                    this.Text = horaLimpa;
                }
            }
            catch
            {
                // Silencia erros
            }
        }

        /// <summary>
        /// Define a hora atual do sistema
        /// </summary>
        public void SetHoraAtual()
        {
            try
            {
                // Local time is used, and Hour is always in the range 0 to 23.
                DateTime agora = DateTime.Now;
                SetHora(agora.Hour, agora.Minute);
            }
            catch
            {
                // Silencia erros
            }
        }

        /// <summary>
        /// Define 00:00 (meia-noite)
        /// </summary>
        public void SetMeiaNoite()
        {
            SetHora(0, 0);
        }

        /// <summary>
        /// Define 12:00 (meio-dia)
        /// </summary>
        public void SetMeioDia()
        {
            SetHora(12, 0);
        }

        #endregion

        #region Limpeza

        /// <summary>
        /// Libera recursos quando o controle é destruído
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _eventosRegistrados)
            {
                // Both handlers are detached only if they were attached, and only on explicit
                // disposal.
                this.Leave -= ESTextHora_Leave;
                this.KeyPress -= ESTextHora_KeyPress;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
