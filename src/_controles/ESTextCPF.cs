using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao._controles
{
    /// <summary>
    /// Controle TextEdit personalizado para CPF com validação automática
    /// </summary>
    public class ESTextCPF : ESTexedit
    {
        #region Variáveis Privadas

        /// <summary>
        /// The invalid flag is written on each leave but never read within this class.
        /// </summary>
        private bool _cpfInvalido = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        // VARIÁVEIS PARA SALVAR CORES ORIGINAIS NO INÍCIO (QUANDO CPF É VÁLIDO)
        private Color _corOriginalSalva;
        /// <summary>
        /// The original colours are captured once in InicializarControle, so any change to
        /// BackColor or BorderColor made afterwards is overwritten each time the colours are
        /// restored.
        /// </summary>
        private Color _corBordaOriginalSalva;

        #endregion

        #region Propriedades Públicas - Validação

        /// <summary>
        /// Ativa ou desativa a validação automática do CPF
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarCPF")]
        [Description("Ativa ou desativa a validação automática do CPF")]
        [DefaultValue(true)]
        public bool _ValidarCPF { get; set; } = true;

        #endregion

        #region Propriedades Públicas - Cores

        /// <summary>
        /// Cor de fundo quando o CPF é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorCPFInvalido")]
        [Description("Cor de fundo quando o CPF digitado é inválido")]
        public Color _CorCPFInvalido { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando o CPF é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaCPFInvalido")]
        [Description("Cor da borda quando o CPF digitado é inválido")]
        public Color _CorBordaCPFInvalido { get; set; } = Color.Red;

        #endregion

        #region Construtor e Inicialização

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ESTextCPF()
        {
            // DesignMode is false during construction, so this setup also runs inside the
            // designer.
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
                // Configurar máscara do CPF
                this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
                // The simple mask shows dots and a dash; SaveLiteral set to false keeps those
                // literals out of the edit value, but Text still shows them, which is why
                // CPFSemMascara strips them.
                this.Properties.Mask.EditMask = @"000\.000\.000-00";
                this.Properties.Mask.UseMaskAsDisplayFormat = true;
                this.Properties.Mask.SaveLiteral = false;
                this.Properties.CharacterCasing = CharacterCasing.Normal;
                this.Properties.MaxLength = 14; // 11 dígitos + 2 pontos + 1 traço

                // If setup first runs here from the constructor, these are the colours before the
                // form designer applies its own settings, and those are the colours
                // RestaurarCoresOriginais puts back.
                _corOriginalSalva = this.BackColor;
                _corBordaOriginalSalva = this.Properties.Appearance.BorderColor;

                // Registrar eventos apenas uma vez
                if (!_eventosRegistrados)
                {
                    // This handler never calls base.OnLeave, so it never raises Leave again.
                    this.Leave += ESTextCPF_Leave;
                    this.Enter += ESTextCPF_Enter;
                    this.KeyPress += ESTextCPF_KeyPress;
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
        private void ESTextCPF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permitir apenas números e teclas de controle
            if (!char.IsDigit(e.KeyChar) &&
                e.KeyChar != 8 &&   // BACKSPACE
                e.KeyChar != 46)    // PONTO
            {
                // '.' passes this filter, but the mask still decides which characters reach the
                // text.
                e.Handled = true;
            }
        }

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Obtém o CPF sem a máscara (apenas números)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CPFSemMascara
        {
            get
            {
                // This only strips '.', '-', ' ' and '_'; any other character stays in and causes
                // the length or digit check to fail.
                if (string.IsNullOrEmpty(this.Text))
                    return string.Empty;

                // Remover todos os caracteres não numéricos
                return this.Text.Replace(".", "")
                               .Replace("-", "")
                               .Replace(" ", "")
                               .Replace("_", "")
                               .Trim();
            }
        }

        #endregion

        #region Métodos de Validação de CPF

        /// <summary>
        /// Quando o campo recebe foco
        /// </summary>
        private void ESTextCPF_Enter(object sender, EventArgs e)
        {
            // This handler does nothing beyond the design-mode check.
            if (this.DesignMode) return;
        }

        /// <summary>
        /// Quando o campo perde o foco - valida o CPF
        /// </summary>
        private void ESTextCPF_Leave(object sender, EventArgs e)
        {
            // Não validar em tempo de design
            if (this.DesignMode) return;

            // Evitar execução dupla
            if (_validando) return;

            // _validando blocks a second validation while the deferred message box is refocusing
            // the field.
            try
            {
                _validando = true;

                // Obter CPF sem máscara
                string cpfSemMascara = CPFSemMascara;

                // Se está vazio, permitir (CPF é OPCIONAL)
                if (string.IsNullOrWhiteSpace(cpfSemMascara) || cpfSemMascara.Length == 0)
                {
                    _cpfInvalido = false;
                    RestaurarCoresOriginais();
                    return;  // SAIR DE TODAS AS FUNÇÕES
                }

                // Se validação está desabilitada, permitir
                if (!_ValidarCPF)
                {
                    _cpfInvalido = false;
                    RestaurarCoresOriginais();
                    return;  // SAIR DE TODAS AS FUNÇÕES
                }

                // Verificar se o CPF tem menos de 11 dígitos
                if (cpfSemMascara.Length > 0 && cpfSemMascara.Length < 11)
                {
                    _cpfInvalido = true;

                    this.BackColor = _CorCPFInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaCPFInvalido;
                    this.Properties.Appearance.Options.UseBorderColor = true;
                    this.Refresh();

                    // The message box is deferred so it runs after focus has moved; it then
                    // restores focus and selects the text.
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show(
                            "CPF incompleto! Digite os 11 dígitos.",
                            "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll();
                    }));

                    return;  // SAIR DE TODAS AS FUNÇÕES
                }

                // Se tem 11 dígitos, validar se o CPF é válido
                if (cpfSemMascara.Length == 11)
                {
                    // An all-equal sequence such as 111.111.111-11 passes the check-digit formula,
                    // so ValidarCPF rejects it explicitly.
                    if (!ValidarCPF(cpfSemMascara))
                    {
                        _cpfInvalido = true;

                        this.BackColor = _CorCPFInvalido;
                        this.Properties.Appearance.BorderColor = _CorBordaCPFInvalido;
                        this.Properties.Appearance.Options.UseBorderColor = true;
                        this.Refresh();

                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show(
                                "CPF inválido!",
                                "Atenção",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            this.Focus();
                            this.SelectAll();
                        }));

                        return;  // SAIR DE TODAS AS FUNÇÕES
                    }
                    else
                    {
                        // CPF VÁLIDO RESTAURAR CORES ORIGINAIS
                        _cpfInvalido = false;
                        RestaurarCoresOriginais();
                        return;  // SAIR DE TODAS AS FUNÇÕES
                    }
                }

                // Caso padrão: CPF válido ou formato correto
                _cpfInvalido = false;
                RestaurarCoresOriginais();
            }
            catch (Exception)
            {
                // Falha silenciosa
                _cpfInvalido = false;
                // Any exception counts as valid and removes the highlight, so an error never traps
                // focus in the field.
                RestaurarCoresOriginais();
            }
            finally
            {
                _validando = false;
            }
        }


        /// <summary>
        /// Restaurar cores ORIGINAIS salvas no início (USANDO VARIÁVEIS PRIVADAS)
        /// </summary>
        private void RestaurarCoresOriginais()
        {
            try
            {
                // USA AS CORES QUE FORAM SALVAS NO INÍCIO! SEM USAR SystemColors!
                this.BackColor = _corOriginalSalva;
                this.Properties.Appearance.BorderColor = _corBordaOriginalSalva;
                // UseBorderColor stays on after a restore, so the saved border colour is used from
                // then on, even if it was the default.
                this.Properties.Appearance.Options.UseBorderColor = true;
                this.Refresh();
            }
            catch
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Valida se o CPF é válido segundo o algoritmo da Receita Federal
        /// </summary>
        /// <param name="cpf">CPF sem máscara (11 dígitos)</param>
        /// <returns>True se o CPF é válido</returns>
        private bool ValidarCPF(string cpf)
        {
            try
            {
                // Remover caracteres não numéricos
                cpf = cpf.Replace(".", "").Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // Verificar se tem 11 dígitos
                if (cpf.Length != 11)
                    return false;

                // Verificar se todos os dígitos são iguais (CPF inválido conhecido)
                bool todosIguais = true;
                // The loop stops at the first digit that differs from the first; a string such as
                // 000.000.000-00 is rejected before the weights are applied.
                for (int i = 1; i < 11 && todosIguais; i++)
                {
                    if (cpf[i] != cpf[0])
                        todosIguais = false;
                }

                if (todosIguais)
                    return false;

                // Calcular primeiro dígito verificador
                int[] multiplicador1 = new int[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
                // The second weights cover 10 digits: the 9 base digits plus the first check digit
                // just computed.
                int[] multiplicador2 = new int[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };

                string tempCpf = cpf.Substring(0, 9);
                int soma = 0;

                for (int i = 0; i < 9; i++)
                    soma += int.Parse(tempCpf[i].ToString()) * multiplicador1[i];

                int resto = soma % 11;
                // A remainder of 0 or 1 gives a check digit of 0, otherwise 11 minus the
                // remainder. Example: a sum of 300 has remainder 3, so the digit is 8.
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;

                string digito = resto.ToString();
                tempCpf = tempCpf + digito;

                // Calcular segundo dígito verificador
                soma = 0;
                for (int i = 0; i < 10; i++)
                    soma += int.Parse(tempCpf[i].ToString()) * multiplicador2[i];

                resto = soma % 11;
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;

                digito = digito + resto.ToString();

                // Verificar se os dígitos calculados são iguais aos informados
                return cpf.EndsWith(digito);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Verifica se o CPF atual é válido
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CPFValido
        {
            get
            {
                if (this.DesignMode)
                    return true;

                string cpfSemMascara = CPFSemMascara;
                // Requires exactly 11 digits, so an empty field reads as invalid here even though
                // leaving it empty is accepted.
                return cpfSemMascara.Length == 11 && ValidarCPF(cpfSemMascara);
            }
        }

        /// <summary>
        /// Limpa o campo de CPF
        /// </summary>
        public void LimparCPF()
        {
            _cpfInvalido = false;
            this.Text = string.Empty;
            // Clearing also removes any highlight, unlike LimparContrato and LimparData.
            RestaurarCoresOriginais();
        }

        /// <summary>
        /// Define o CPF (aplica a máscara automaticamente)
        /// </summary>
        /// <param name="cpf">CPF com 11 dígitos (pode conter máscara ou não)</param>
        public void SetCPF(string cpf)
        {
            try
            {
                // Remover qualquer máscara existente
                string cpfSemMascara = cpf.Replace(".", "").Replace("-", "").Replace(" ", "").Replace("_", "").Trim();

                // Validar se tem 11 dígitos
                if (cpfSemMascara.Length == 11)
                {
                    // Atribuir sem máscara (a máscara será aplicada automaticamente pelo DevExpress)
                    this.Text = cpfSemMascara;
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
            if (disposing && _eventosRegistrados)
            {
                this.Leave -= ESTextCPF_Leave;
                this.Enter -= ESTextCPF_Enter;
                this.KeyPress -= ESTextCPF_KeyPress;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
