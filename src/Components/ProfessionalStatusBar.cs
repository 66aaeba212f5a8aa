/*
 * Bottom-docked WinForms control that builds a StatusStrip with five labels: local IPv4, public
 * IP, machine name, database state and version, with a separator between each pair. The
 * constructor sizes the control, builds the strip, starts a 30-second timer and then fires an
 * async load. That load fills the local IP, awaits the public IP lookup and refreshes the database
 * label. Each tick re-queries the public IP only while the last lookup succeeded, and refreshes
 * the database label from BancoConectado and NomeBancoDados. Lookup failures show gray
 * "Indisponível" text or hide the public-IP panel instead of propagating.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Threading.Tasks;

namespace Gestao.Components
{
    /// <summary>
    /// StatusBar profissional para aplicação Gestão 3.0
    /// </summary>
    public class ProfessionalStatusBar : UserControl
    {
        #region Campos Privados
        
        /// <summary>
        /// The label fields are assigned by the CriarPainel methods, so nothing may write to them
        /// before ConfigurarStatusBar has run.
        /// </summary>
        private ToolStripStatusLabel lblIpLocal;
        private ToolStripStatusLabel lblIpExterno;
        private ToolStripStatusLabel lblNomeComputador;
        private ToolStripStatusLabel lblStatusBanco;
        private ToolStripStatusLabel lblVersao;
        /// <summary>
        /// Separators are kept as fields so one can be hidden together with its neighbouring label.
        /// </summary>
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripSeparator separator4;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so its handler can write to the labels
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timerAtualizacao;
        /// <summary>
        /// Set only after a successful public IP lookup and cleared whenever the panel is hidden;
        /// the timer checks it, so after one failure the timer stops retrying the public IP.
        /// </summary>
        private bool ipExternoDisponivel = false;
        
        #endregion

        #region Propriedades Públicas
        
        /// <summary>
        /// Indica se o banco de dados está conectado
        /// </summary>
        public bool BancoConectado { get; set; } = false;
        
        /// <summary>
        /// Nome do banco de dados atual
        /// </summary>
        public string NomeBancoDados { get; set; } = "Desconhecido";
        
        /// <summary>
        /// Versão da aplicação
        /// </summary>
        public string VersaoAplicacao { get; set; } = "1.0.0";
        
        #endregion

        #region Construtor
        
        /// <summary>
        /// The order matters: the labels must exist before CarregarInformacoesIniciais writes to
        /// them. The timer is started before the first load finishes.
        /// </summary>
        public ProfessionalStatusBar()
        {
            InitializeComponent();
            ConfigurarStatusBar();
            InicializarTimer();
            // This is an async void call, so the constructor returns while the public IP request
            // may still be in flight.
            CarregarInformacoesIniciais();
        }
        
        #endregion

        #region Inicialização
        
        /// <summary>
        /// Sets only the host control's size, colour and docking; the visible content is the
        /// StatusStrip that ConfigurarStatusBar adds afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            // UserControl
            this.Name = "ProfessionalStatusBar";
            this.Size = new Size(800, 22);
            this.BackColor = SystemColors.Control;
            this.Dock = DockStyle.Bottom;
            
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Items are appended in display order, left to right, so the call order below is the
        /// on-screen order.
        /// </summary>
        private void ConfigurarStatusBar()
        {
            // StatusStrip principal
            var statusStrip = new StatusStrip
            {
                Name = "statusStripPrincipal",
                Size = new Size(800, 22),
                BackColor = SystemColors.Control,
                SizingGrip = false
            };
            
            // Painel 1: IP Local
            CriarPainelIpLocal(statusStrip);
            
            // Separador
            statusStrip.Items.Add(separator1 = new ToolStripSeparator());
            
            // Painel 2: IP Externo
            CriarPainelIpExterno(statusStrip);
            
            // Separador
            statusStrip.Items.Add(separator2 = new ToolStripSeparator());
            
            // Painel 3: Nome do Computador
            CriarPainelNomeComputador(statusStrip);
            
            // Separador
            statusStrip.Items.Add(separator3 = new ToolStripSeparator());
            
            // Painel 4: Status do Banco
            CriarPainelStatusBanco(statusStrip);
            
            // Separador
            statusStrip.Items.Add(separator4 = new ToolStripSeparator());
            
            // Painel 5: Versão
            CriarPainelVersao(statusStrip);
            
            // No field references the strip itself; it is reached only through Controls and
            // through the label and separator fields.
            this.Controls.Add(statusStrip);
        }
        
        private void CriarPainelIpLocal(StatusStrip statusStrip)
        {
            // The "Carregando..." text stays until CarregarIpLocal replaces it during the initial
            // load.
            lblIpLocal = new ToolStripStatusLabel
            {
                Name = "lblIpLocal",
                Text = "IP Local: Carregando...",
                AutoSize = true,
                ForeColor = Color.DarkBlue
            };
            statusStrip.Items.Add(lblIpLocal);
        }
        
        private void CriarPainelIpExterno(StatusStrip statusStrip)
        {
            lblIpExterno = new ToolStripStatusLabel
            {
                Name = "lblIpExterno",
                Text = "IP Externo: Carregando...",
                AutoSize = true,
                ForeColor = Color.DarkGreen
            };
            statusStrip.Items.Add(lblIpExterno);
        }
        
        private void CriarPainelNomeComputador(StatusStrip statusStrip)
        {
            // The machine name is read once here; neither the timer nor AtualizarTudoAsync
            // refreshes it.
            lblNomeComputador = new ToolStripStatusLabel
            {
                Name = "lblNomeComputador",
                Text = $"PC: {Environment.MachineName}",
                AutoSize = true,
                ForeColor = Color.DarkSlateGray
            };
            statusStrip.Items.Add(lblNomeComputador);
        }
        
        private void CriarPainelStatusBanco(StatusStrip statusStrip)
        {
            // Orange "Verificando..." is shown only until the first AtualizarStatusBanco call
            // overwrites it.
            lblStatusBanco = new ToolStripStatusLabel
            {
                Name = "lblStatusBanco",
                Text = "Banco: Verificando...",
                AutoSize = true,
                ForeColor = Color.Orange
            };
            statusStrip.Items.Add(lblStatusBanco);
        }
        
        private void CriarPainelVersao(StatusStrip statusStrip)
        {
            // The property initializer runs before the constructor body, so this shows the default
            // "1.0.0". Assigning VersaoAplicacao directly later does not update the label;
            // AtualizarVersao does.
            lblVersao = new ToolStripStatusLabel
            {
                Name = "lblVersao",
                Text = $"Versão: {VersaoAplicacao}",
                AutoSize = true,
                ForeColor = Color.DarkMagenta
            };
            statusStrip.Items.Add(lblVersao);
        }
        
        private void InicializarTimer()
        {
            timerAtualizacao = new System.Windows.Forms.Timer
            {
                Interval = 30000 // 30 segundos
            };
            timerAtualizacao.Tick += TimerAtualizacao_Tick;
            // The first tick comes 30000 ms, or 30 seconds, after construction.
            timerAtualizacao.Start();
        }
        
        /// <summary>
        /// This is async void, so exceptions could not reach the caller. Each of the three steps
        /// catches its own errors.
        /// </summary>
        private async void CarregarInformacoesIniciais()
        {
            CarregarIpLocal();
            // Awaited so the database label is refreshed only after the public IP attempt ends.
            // With three services and a 3-second timeout each, that can take about nine seconds.
            await CarregarIpExternoAsync();
            AtualizarStatusBanco();
        }
        
        #endregion

        #region Métodos de Carregamento
        
        /// <summary>
        /// A null or empty address and any exception both end in the gray "Indisponível" text. A
        /// found address restores dark blue, so a later success undoes an earlier failure.
        /// </summary>
        private void CarregarIpLocal()
        {
            try
            {
                var ipLocal = ObterIpLocal();
                if (!string.IsNullOrEmpty(ipLocal))
                {
                    lblIpLocal.Text = $"IP Local: {ipLocal}";
                    lblIpLocal.ForeColor = Color.DarkBlue;
                }
                else
                {
                    lblIpLocal.Text = "IP Local: Indisponível";
                    lblIpLocal.ForeColor = Color.Gray;
                }
            }
            catch (Exception)
            {
                lblIpLocal.Text = "IP Local: Indisponível";
                lblIpLocal.ForeColor = Color.Gray;
            }
        }
        
        /// <summary>
        /// Success writes the address and sets ipExternoDisponivel, which keeps the timer
        /// refreshing it. A null result or an exception hides the panel and clears the flag, which
        /// stops timer refreshes.
        /// </summary>
        private async Task CarregarIpExternoAsync()
        {
            try
            {
                var ipExterno = await ObterIpExternoAsync();
                if (!string.IsNullOrEmpty(ipExterno))
                {
                    lblIpExterno.Text = $"IP Externo: {ipExterno}";
                    lblIpExterno.ForeColor = Color.DarkGreen;
                    ipExternoDisponivel = true;
                }
                else
                {
                    // Ocultar painel se internet não disponível
                    OcultarPainelIpExterno();
                }
            }
            catch (Exception)
            {
                // Ocultar painel se erro ao obter IP externo
                OcultarPainelIpExterno();
            }
        }
        
        /// <summary>
        /// separator2 sits right after the public IP label, so hiding both leaves "IP Local | PC"
        /// with no doubled separator.
        /// </summary>
        private void OcultarPainelIpExterno()
        {
            lblIpExterno.Visible = false;
            separator2.Visible = false;
            ipExternoDisponivel = false;
        }
        
        #endregion

        #region Métodos de Obtenção de IP
        
        /// <summary>
        /// Obtém o IP local da máquina
        /// </summary>
        private string ObterIpLocal()
        {
            try
            {
                // Takes the first interface, in the order the OS reports them, that is up and not
                // a loopback type. On it, returns the first IPv4 unicast address that is not
                // loopback. With several adapters, whichever is listed first wins.
                var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var networkInterface in networkInterfaces)
                {
                    if (networkInterface.OperationalStatus == OperationalStatus.Up &&
                        networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        foreach (var ip in networkInterface.GetIPProperties().UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                                !System.Net.IPAddress.IsLoopback(ip.Address))
                            {
                                return ip.Address.ToString();
                            }
                        }
                    }
                }
                // No qualifying address: null, which CarregarIpLocal shows as unavailable.
                return null;
            }
            catch (Exception)
            {
                // Any exception also yields null, so the caller sees one "unavailable" case.
                return null;
            }
        }
        
        /// <summary>
        /// Obtém o IP externo (público) usando serviços públicos
        /// </summary>
        private async Task<string> ObterIpExternoAsync()
        {
            try
            {
                // One client per call, disposed when the method exits through the using
                // declaration.
                using var httpClient = new HttpClient();
                // The timeout applies per request, so each service below gets its own 3 seconds.
                httpClient.Timeout = TimeSpan.FromSeconds(3); // Timeout reduzido para 3s
                
                // Serviços públicos para obter IP externo
                var servicos = new[]
                {
                    "https://api.ipify.org",
                    "https://ipinfo.io/ip",
                    "https://icanhazip.com"
                };
                
                // Services are tried in order, and the first reply that parses as an IP address is
                // returned. A reply that does not parse falls through to the next service, the
                // same as a failed request.
                foreach (var servico in servicos)
                {
                    try
                    {
                        var resposta = await httpClient.GetStringAsync(servico);
                        // Trim strips surrounding whitespace, such as a trailing newline, which
                        // would otherwise make TryParse fail.
                        var ip = resposta.Trim();
                        
                        // Validar se é um IP válido
                        if (System.Net.IPAddress.TryParse(ip, out _))
                        {
                            // TryParse accepts both IPv4 and IPv6 text, so either form can reach
                            // the label.
                            return ip;
                        }
                    }
                    catch (Exception)
                    {
                        // Tentar próximo serviço se este falhar
                        continue;
                    }
                }
                
                return null; // Todos os serviços falharam
            }
            catch (Exception)
            {
                return null; // Erro geral
            }
        }
        
        #endregion

        #region Métodos de Atualização
        
        /// <summary>
        /// Atualiza o status do banco de dados
        /// </summary>
        public void AtualizarStatusBanco()
        {
            // Reads BancoConectado and NomeBancoDados on every call. Setting those properties
            // alone changes nothing on screen until this runs, whether directly, through
            // AtualizarStatusConexaoBanco or on the next tick.
            try
            {
                if (BancoConectado)
                {
                    lblStatusBanco.Text = $"Banco: {NomeBancoDados} - Conectado";
                    lblStatusBanco.ForeColor = Color.Green;
                }
                else
                {
                    lblStatusBanco.Text = "Banco: Desconectado";
                    lblStatusBanco.ForeColor = Color.Red;
                }
            }
            catch (Exception)
            {
                lblStatusBanco.Text = "Banco: Erro";
                lblStatusBanco.ForeColor = Color.Red;
            }
        }
        
        /// <summary>
        /// Atualiza a versão da aplicação
        /// </summary>
        public void AtualizarVersao(string novaVersao)
        {
            try
            {
                // Exceptions are swallowed; a null novaVersao displays "Versão: " with nothing
                // after it.
                VersaoAplicacao = novaVersao;
                lblVersao.Text = $"Versão: {VersaoAplicacao}";
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Runs every 30 seconds on the UI thread. The local IP and machine name are not refreshed
        /// here, only the public IP (while the flag is set) and the database label.
        /// </summary>
        private async void TimerAtualizacao_Tick(object sender, EventArgs e)
        {
            // Atualiza informações periodicamente
            if (ipExternoDisponivel)
            {
                await CarregarIpExternoAsync();
            }
            AtualizarStatusBanco();
        }
        
        #endregion

        #region Métodos Públicos para Atualização Externa
        
        /// <summary>
        /// Atualiza o status da conexão com o banco de dados
        /// </summary>
        public void AtualizarStatusConexaoBanco(bool conectado, string nomeBanco = null)
        {
            BancoConectado = conectado;
            // A null or empty nomeBanco keeps the previous name, so a caller can change only the
            // connected flag.
            if (!string.IsNullOrEmpty(nomeBanco))
            {
                NomeBancoDados = nomeBanco;
            }
            AtualizarStatusBanco();
        }
        
        /// <summary>
        /// Atualiza todas as informações de uma vez
        /// </summary>
        public async Task AtualizarTudoAsync()
        {
            // Same sequence as the initial load, but awaitable, so callers can wait for the public
            // IP attempt to finish.
            CarregarIpLocal();
            // Unlike the timer, this always tries the public IP, whatever ipExternoDisponivel
            // holds.
            await CarregarIpExternoAsync();
            AtualizarStatusBanco();
        }
        
        /// <summary>
        /// Para o timer de atualização
        /// </summary>
        public void PararAtualizacao()
        {
            // Stopping prevents further ticks but does not cancel a public IP request already in
            // flight.
            timerAtualizacao?.Stop();
        }
        
        /// <summary>
        /// Inicia o timer de atualização
        /// </summary>
        public void IniciarAtualizacao()
        {
            timerAtualizacao?.Start();
        }
        
        #endregion

        #region Limpeza de Recursos
        
        /// <summary>
        /// Stopping and disposing the timer before base disposal means no further ticks fire once
        /// the child labels are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerAtualizacao?.Stop();
                timerAtualizacao?.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
    }
}
