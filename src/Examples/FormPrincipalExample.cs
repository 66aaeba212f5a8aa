using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Components;
using Gestao.Forms;

namespace Gestao.Examples
{
    /// <summary>
    /// Exemplo de formulário principal com StatusBar Profissional
    /// </summary>
    public class FormPrincipalExample : Form
    {
        private ProfessionalStatusBar statusBarProfissional;

        public FormPrincipalExample()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the status bar is added to the Controls
            // collection that the layout already set up.
            ConfigurarStatusBar();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FormPrincipalExample";
            this.Text = "Aplicação com StatusBar Profissional";
            this.Size = new System.Drawing.Size(1000, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void ConfigurarStatusBar()
        {
            // Criar StatusBar Profissional
            statusBarProfissional = new ProfessionalStatusBar();
            
            // Configurar versão da aplicação
            statusBarProfissional.VersaoAplicacao = "1.2.18";

            // Adicionar ao formulário
            this.Controls.Add(statusBarProfissional);

            // Simular conexão com banco (em produção, vinculado aos eventos reais)
            SimularConexaoBanco();
        }

        /// <summary>
        /// Simular conexão com banco para demonstração
        /// </summary>
        private void SimularConexaoBanco()
        {
            // Em produção, isso seria vinculado aos eventos reais do BD
            statusBarProfissional.AtualizarStatusConexaoBanco(true, "gestao.db");
        }

        /// <summary>
        /// Evento fictício para quando conexão com BD mudar
        /// </summary>
        public void OnConexaoBancoAlterada(bool conectado, string? nomeBanco = null)
        {
            // Calling this before ConfigurarStatusBar has run would dereference a null status bar;
            // the constructor always runs it first.
            statusBarProfissional.AtualizarStatusConexaoBanco(conectado, nomeBanco);
        }

        /// <summary>
        /// Atualizar versão da aplicação dinamicamente
        /// </summary>
        public void AtualizarVersaoAplicacao(string novaVersao)
        {
            statusBarProfissional.AtualizarVersao(novaVersao);
        }

        /// <summary>
        /// Forçar atualização imediata da statusbar
        /// </summary>
        public async void AtualizarStatusBarCompleta()
        {
            // As an async void method, exceptions from the refresh cannot be awaited by the caller
            // and surface on the UI synchronization context.
            await statusBarProfissional.AtualizarTudoAsync();
        }

        /// <summary>
        /// The status bar refresh is stopped before the base closing logic so it does not update a
        /// control on a form that is going away; the null check covers closing before
        /// configuration.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Parar atualização ao fechar
            statusBarProfissional?.PararAtualizacao();
            base.OnFormClosing(e);
        }
    }
}
