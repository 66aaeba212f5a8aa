using System;
using System.Drawing;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;

namespace Gestao._controles
{
    /// <summary>
    /// Componente de caixa de texto para Email com validação automática de formato
    /// </summary>
    public class ESTextEmail : ESTexedit
    {
        #region Propriedades do Componente

        private bool _emailInvalido = false;
        private bool _eventosRegistrados = false;
        private bool _validando = false;
        private Color _corFundoOriginal;
        private Color _corBordaOriginal;
        private bool _usavaCorBorda;

        /// <summary>
        /// Valida se o email está no formato correto ao sair do campo
        /// </summary>
        [Category("Behavior")]
        [DisplayName("_ValidarEmail")]
        [Description("Ativa ou desativa a validação automática do Email")]
        [DefaultValue(true)]
        public bool _ValidarEmail { get; set; } = true;

        /// <summary>
        /// Cor de fundo quando o email é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorEmailInvalido")]
        [Description("Cor de fundo quando o Email digitado é inválido")]
        public Color _CorEmailInvalido { get; set; } = Color.LightCoral;

        /// <summary>
        /// Cor da borda quando o email é inválido
        /// </summary>
        [Category("Appearance")]
        [DisplayName("_CorBordaEmailInvalido")]
        [Description("Cor da borda quando o Email digitado é inválido")]
        public Color _CorBordaEmailInvalido { get; set; } = Color.Red;

        #endregion

        #region Construtor e Inicialização

        /// <summary>
        /// Construtor do componente
        /// </summary>
        public ESTextEmail() : base()
        {
            // The same initialization runs again from OnCreateControl once the control is created.
            // The _eventosRegistrados flag keeps the Leave handler from being attached twice.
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
                // Only typed input is lowercased here. SetEmail applies ToLower itself because
                // text assigned in code bypasses this.
                Properties.CharacterCasing = CharacterCasing.Lower; // Converte para minúsculo
                // This 100-character cap is tighter than the 64 + 1 + 255 limits checked in
                // ValidarEmail, so typed input never reaches those limits.
                Properties.MaxLength = 100; // Limite razoável para email

                // Registra o evento Leave apenas uma vez
                if (!_eventosRegistrados)
                {
                    this.Leave += ESTextEmail_Leave;
                    // Dispose reads this flag to decide whether the handler must be detached.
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

            // This only runs if the constructor skipped initialization, so the handler is still
            // registered exactly once.
            if (!DesignMode && !_eventosRegistrados)
            {
                InicializarControle();
            }
        }

        #endregion

        #region Propriedades Computadas

        /// <summary>
        /// Email sem espaços nas extremidades
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Email
        {
            get
            {
                return this.Text?.Trim() ?? string.Empty;
            }
        }

        #endregion

        #region Validação do Email

        /// <summary>
        /// Valida o email ao sair do campo
        /// </summary>
        private void ESTextEmail_Leave(object sender, EventArgs e)
        {
            // The _validando flag makes a nested Leave, raised by Focus() or a message box, return
            // at once instead of validating again.
            if (DesignMode || _validando) return;

            try
            {
                _validando = true;

                // Email is trimmed, so leading and trailing spaces never make the address invalid.
                string email = Email;

                // Se vazio, não valida (pode ser obrigatório em outro momento)
                if (string.IsNullOrWhiteSpace(email))
                {
                    RestaurarAparencia();
                    _emailInvalido = false;
                    // An empty field is accepted and leaves normally. Whether the field is
                    // required must be enforced elsewhere.
                    return;
                }

                // Se validação está desativada, permite sair normalmente
                if (!_ValidarEmail)
                {
                    RestaurarAparencia();
                    _emailInvalido = false;
                    // With validation off, any text leaves the field, including malformed
                    // addresses.
                    return;
                }

                // Valida o email
                if (!ValidarEmail(email))
                {
                    if (!_emailInvalido)
                    {
                        _corFundoOriginal = this.BackColor;
                        _corBordaOriginal = this.Properties.Appearance.BorderColor;
                        _usavaCorBorda = this.Properties.Appearance.Options.UseBorderColor;
                    }
                    _emailInvalido = true;

                    // Muda a cor de fundo para indicar email inválido
                    this.BackColor = _CorEmailInvalido;
                    this.Properties.Appearance.BorderColor = _CorBordaEmailInvalido;
                    // The DevExpress border color only takes effect when UseBorderColor is true,
                    // so both lines are needed together.
                    this.Properties.Appearance.Options.UseBorderColor = true;

                    // Força atualização visual
                    this.Refresh();

                    // Avisa o usuário e mantém o foco
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("Email inválido! Verifique o formato (exemplo: usuario@dominio.com).",
                            "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.Focus();
                        this.SelectAll(); // Seleciona o texto para facilitar correção
                    }));

                    return;
                }

                // Email válido
                RestaurarAparencia();
                _emailInvalido = false;
            }
            catch
            {
                // If anything throws, the user is let out of the field rather than being trapped
                // in it.
                RestaurarAparencia();
                _emailInvalido = false;
            }
            finally
            {
                // This runs on every return path, so the next exit from the field is validated
                // again.
                _validando = false;
            }
        }

        /// <summary>
        /// Valida o formato do email
        /// </summary>
        private bool ValidarEmail(string email)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(email))
                    return false;

                // Remove espaços
                email = email.Trim();

                // Email muito curto (mínimo: a@b.co = 6 caracteres)
                if (email.Length < 6)
                    return false;

                // Deve ter exatamente um @
                if (email.Count(c => c == '@') != 1)
                    return false;

                // Divide em usuário e domínio
                string[] partes = email.Split('@');

                if (partes.Length != 2)
                    return false;

                string usuario = partes[0];
                string dominio = partes[1];

                // Valida parte do usuário (antes do @)
                if (string.IsNullOrWhiteSpace(usuario) || usuario.Length > 64)
                    return false;

                // Usuário não pode começar ou terminar com ponto
                if (usuario.StartsWith(".") || usuario.EndsWith("."))
                    return false;

                // Usuário não pode ter dois pontos seguidos
                if (usuario.Contains(".."))
                    return false;

                // Valida parte do domínio (depois do @)
                if (string.IsNullOrWhiteSpace(dominio) || dominio.Length > 255)
                    return false;

                // Domínio deve ter pelo menos um ponto
                if (!dominio.Contains("."))
                    return false;

                // Domínio não pode começar ou terminar com ponto ou hífen
                if (dominio.StartsWith(".") || dominio.EndsWith(".") ||
                    dominio.StartsWith("-") || dominio.EndsWith("-"))
                    return false;

                // Extensão do domínio (última parte) deve ter pelo menos 2 caracteres
                string[] partesDominio = dominio.Split('.');
                string extensao = partesDominio[partesDominio.Length - 1];

                if (extensao.Length < 2)
                    return false;

                // Regex completo para validação de email
                var regex = new Regex(
                    @"^[a-zA-Z0-9.!#$%&'*+/=?^_`{|}~-]+@" +
                    @"[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?" +
                    @"(?:\.[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?)*$",
                    RegexOptions.IgnoreCase);

                if (!regex.IsMatch(email))
                    return false;

                return true;
            }
            catch
            {
                // Any unexpected exception counts as an invalid address, never as a valid one.
                return false;
            }
        }

        /// <summary>
        /// Verifica se o email é válido (pode ser chamado externamente)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EmailValido
        {
            get
            {
                // In the designer the property always reports valid, so design-time rendering
                // never shows an error.
                if (DesignMode) return true;
                return ValidarEmail(Email);
            }
        }

        /// <summary>
        /// Obtém o domínio do email sem o @ (exemplo: "email.com")
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Dominio
        {
            get
            {
                try
                {
                    string email = Email;

                    // The "@" check guarantees that Split returns at least two elements, so index
                    // 1 exists.
                    if (string.IsNullOrWhiteSpace(email) || !email.Contains("@"))
                        return string.Empty;

                    string[] partes = email.Split('@');
                    // The result is the segment after the first "@", read from the trimmed text
                    // without running validation.
                    return partes[1];
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Obtém a parte local do email (antes do @)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ParteLocal
        {
            get
            {
                try
                {
                    string email = Email;

                    if (string.IsNullOrWhiteSpace(email) || !email.Contains("@"))
                        return string.Empty;

                    string[] partes = email.Split('@');
                    // The result is the segment before the first "@", and it is not validated.
                    return partes[0];
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Limpa o campo email e remove o estado de erro
        /// </summary>
        public void LimparEmail()
        {
            // The flag is reset before the text is cleared, so the field is no longer marked
            // invalid.
            RestaurarAparencia();
            _emailInvalido = false;
            this.Text = string.Empty;
        }

        /// <summary>
        /// Restaura as cores originais se o estado de erro estiver ativo
        /// </summary>
        private void RestaurarAparencia()
        {
            if (!_emailInvalido) return;
            this.BackColor = _corFundoOriginal;
            this.Properties.Appearance.BorderColor = _corBordaOriginal;
            this.Properties.Appearance.Options.UseBorderColor = _usavaCorBorda;
        }

        /// <summary>
        /// Define o email a partir de uma string
        /// </summary>
        public void SetEmail(string email)
        {
            try
            {
                // Null or blank input is ignored and the field keeps its current text.
                if (!string.IsNullOrWhiteSpace(email))
                {
                    this.Text = email.Trim().ToLower();
                }
            }
            catch
            {
                // Silencia erros
            }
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
                // The handler is detached only if it was attached, and only on explicit disposal.
                this.Leave -= ESTextEmail_Leave;
                _eventosRegistrados = false;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
