using System;
using System.Drawing;
using System.Windows.Forms;
using Gestao.Components;
using Gestao.Logging;

namespace Gestao.Integration
{
    /// <summary>
    /// Exemplo de como integrar a StatusBar profissional no FormPrincipal
    /// Este arquivo mostra as modificações necessárias sem alterar o código original
    /// </summary>
    public class FormPrincipalIntegration : Form
    {
        // 🎯 NOVO: StatusBar Profissional
        private ProfessionalStatusBar statusBarProfissional;

        public FormPrincipalIntegration()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            this.Name = "FormPrincipalIntegration";
            this.Text = "FormPrincipal Integration Example";
            this.Size = new System.Drawing.Size(800, 600);
            
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como inicializar a StatusBar profissional
        /// Método para ser chamado no FormPrincipal durante a inicialização
        /// </summary>
        private void InicializarStatusBarProfissional()
        {
            try
            {
                // Criar instância da StatusBar profissional
                statusBarProfissional = new ProfessionalStatusBar();
                
                // Configurar versão da aplicação
                statusBarProfissional.VersaoAplicacao = Application.ProductVersion ?? "1.2.18";
                
                // Adicionar ao formulário
                this.Controls.Add(statusBarProfissional);
                
                // Posicionar no bottom
                statusBarProfissional.Dock = DockStyle.Bottom;
                
                LogHelper.Info("StatusBar profissional inicializada com sucesso");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao inicializar StatusBar profissional", ex);
            }
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como atualizar status de conexão na StatusBar
        /// Chamar este método quando o status do banco mudar
        /// </summary>
        private void AtualizarStatusBancoNaStatusBar(bool conectado, string? nomeBanco = null)
        {
            try
            {
                statusBarProfissional?.AtualizarStatusConexaoBanco(conectado, nomeBanco);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar status do banco na StatusBar", ex);
            }
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como atualizar versão da aplicação na StatusBar
        /// Chamar este método quando a versão mudar
        /// </summary>
        private void AtualizarVersaoNaStatusBar(string novaVersao)
        {
            try
            {
                statusBarProfissional?.AtualizarVersao(novaVersao);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar versão na StatusBar", ex);
            }
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como forçar atualização completa da StatusBar
        /// </summary>
        private async void AtualizarStatusBarCompleta()
        {
            try
            {
                // If the status bar is null, the ?. gives a null task and awaiting it throws
                // NullReferenceException, which the catch below then logs.
                await statusBarProfissional?.AtualizarTudoAsync();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar StatusBar completa", ex);
            }
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como parar a atualização automática
        /// Chamar no OnFormClosing ou quando necessário
        /// </summary>
        private void PararAtualizacaoStatusBar()
        {
            try
            {
                statusBarProfissional?.PararAtualizacao();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao parar atualização da StatusBar", ex);
            }
        }

        private void ExemploIntegracaoBanco()
        {
        }

        /// <summary>
        /// 🎯 EXEMPLO: Como substituituir a lógica antiga de status na DatabaseStatusBar
        /// Método para ser chamado no OnFormShown do FormPrincipal
        /// </summary>
        private void VerificarConexaoBancoPeriodicamente()
        {
            try
            {
                // Verificar se o banco está conectado
                var conectado = VerificarSeBancoEstaConectado();
                
                // Obter nome do banco
                var nomeBanco = ObterNomeBancoAtual();
                
                // Atualizar StatusBar profissional
                AtualizarStatusBancoNaStatusBar(conectado, nomeBanco);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar conexão do banco", ex);
                // After any failure the bar shows the database as disconnected with no name, so it
                // does not keep showing an old connected state.
                AtualizarStatusBancoNaStatusBar(false, null);
            }
        }

        /// <summary>
        /// Always returns true here, so the bar shows a connection no matter what the database is
        /// actually doing.
        /// </summary>
        private bool VerificarSeBancoEstaConectado()
        {
            return true;
        }

        private string ObterNomeBancoAtual()
        {
            return "gestao.db";
        }
    }
}
