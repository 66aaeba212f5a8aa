using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gestao.Theme;
using Gestao.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using Gestao.Services;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Linq.Expressions;
using Gestao.Logging;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Data.Sqlite;
using DevExpress.CodeParser;
using System.Security.Principal;
using Gestao.Utilities;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : XtraForm
    {
        /// <summary>
        /// Carrega imagens do Resources.resx (método primário) ou sistema de arquivos (fallback)
        /// </summary>
        /// <param name="nomeArquivo">Nome do arquivo (ex: "1 - ponta_dedos.jpg")</param>
        private void CarregarImagemProtecao(string nomeArquivo)
        {
            // All failures are logged and never rethrown. The outer catch clears the picture and
            // records a form error, so a bad image never stops the form.
            try
            {
                // A null picture box or empty name returns early and leaves any image already
                // shown in place. Only the later failure paths clear it.
                if (pictureBox1 == null || string.IsNullOrEmpty(nomeArquivo))
                {
                    LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Controles não disponíveis ou nome de arquivo vazio");
                    return;
                }

                LogHelper.Info($"🖼️ CARREGAMENTO DE IMAGEM: Iniciando busca por '{nomeArquivo}'");
                
                // MÉTODO PRIMÁRIO: Tentar carregar do Resources.resx (embeddado no executável)
                // Isso garante funcionamento em qualquer máquina, mesmo sem pasta Resources
                try
                {
        // The embedded resource is tried first, so a file of the same name on disk is only used
        // when the resource lookup fails or yields no Image.
        string nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeArquivo);
                    // Known names keep their spaces, so "1 - ponta_dedos.jpg" is looked up as "1 -
                    // ponta_dedos". Other names are stripped and capitalised.
                    string nomeNormalizado = NormalizarNomeRecurso(nomeSemExtensao);
                    
                    LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Tentando Resources.resx - Nome normalizado: '{nomeNormalizado}'");
                    
                    // Usa ResourceManager para acesso dinâmico e confiável aos recursos
                    var resourceManager = new System.Resources.ResourceManager("Gestao.Properties.Resources", typeof(Gestao.Properties.Resources).Assembly);
                    
                    try
                    {
                        // The lookup is by the exact normalised name. A miss returns null rather
                        // than throwing and falls through to the disk search.
                        object? recursoObj = resourceManager.GetObject(nomeNormalizado);
                        
                        if (recursoObj is Image imagemResx)
                        {
                            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox1.Image = imagemResx;
                            LogHelper.Info($"✅ CARREGAMENTO DE IMAGEM: SUCESSO! Imagem '{nomeArquivo}' carregada do Resources.resx (Recurso: '{nomeNormalizado}')");
                            LogHelper.Debug($"📊 CARREGAMENTO DE IMAGEM: Dimensões da imagem: {imagemResx.Width}x{imagemResx.Height} pixels");
                            FormTelemetryManager.RegisterControlChange(
                                nameof(FormApp_nr12_dist_seg), 
                                nameof(pictureBox1), 
                                "Imagem Carregada",
                                $"Fonte: Resources.resx | Arquivo: {nomeArquivo} | Recurso: {nomeNormalizado} | Dimensões: {imagemResx.Width}x{imagemResx.Height}");
                            // Returning here skips the disk search entirely.
                            return; // Sucesso! Imagem carregada do recurso embedado
                        }
                        else if (recursoObj != null)
                        {
                            LogHelper.Warning($"⚠️ CARREGAMENTO DE IMAGEM: Recurso '{nomeNormalizado}' encontrado mas não é uma Image (Tipo: {recursoObj.GetType().Name})");
                        }
                        else
                        {
                            LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Recurso '{nomeNormalizado}' não encontrado no Resources.resx");
                        }
                    }
                    finally
                    {
                        // Runs on every outcome of the lookup, including the early return after a
                        // successful load.
                        resourceManager.ReleaseAllResources();
                    }
                }
                catch (Exception exResx)
                {
                    // Any exception from the resource path only downgrades to the disk search. It
                    // never ends the method.
                    LogHelper.Warning($"⚠️ CARREGAMENTO DE IMAGEM: Erro ao tentar Resources.resx: {exResx.Message}");
                    // Continua para o método fallback (arquivos do disco)
                }
                
                // MÉTODO FALLBACK: Tentar carregar do sistema de arquivos (compatibilidade)
                LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Tentando fallback para pastas Resources e Images...");
                
                // 1. Primeiro tenta carregar da pasta Resources com nome mapeado (formato: 1_ponta_dedos.jpg)
                string nomeMapeado = MapearNomeParaResources(nomeArquivo);
                
                // The order decides the winner, because only the first existing path is used.
                // Mapped names such as "1_ponta_dedos.jpg" come before the original names, and the
                // Resources folders come before the Images folders. The "..\..\.." entries reach a
                // folder three levels above the executable.
                string[] pathsTeste = {
                    // Pasta Resources com nome mapeado - múltiplos paths para compatibilidade
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", nomeMapeado),
                    Path.Combine(Application.StartupPath, "Resources", nomeMapeado),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Resources", nomeMapeado),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Resources", nomeMapeado),
                    // Pasta Resources com nome original (compatibilidade)
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", nomeArquivo),
                    Path.Combine(Application.StartupPath, "Resources", nomeArquivo),
                    // Pasta Images (compatibilidade)
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", nomeArquivo),
                    Path.Combine(Application.StartupPath, "Images", nomeArquivo),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Images", nomeArquivo),
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Images", nomeArquivo)
                };

                LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Caminhos testados: {string.Join(" | ", pathsTeste)}");

                // Only existence is checked here. A file that exists but cannot be decoded goes to
                // the inner catch, and the later paths are not tried.
                var caminhoEncontrado = pathsTeste.FirstOrDefault(File.Exists);
                
                if (caminhoEncontrado != null)
                {
                    try
                    {
                        // Carrega a imagem como cópia e libera o arquivo imediatamente
                        // Isso evita bloqueio do arquivo no sistema de arquivos
                        byte[] imageBytes = File.ReadAllBytes(caminhoEncontrado);
                        
                        // Cria a imagem a partir dos bytes
                        var ms = new System.IO.MemoryStream(imageBytes);
                        // The bytes were read in full first, so the file on disk is not held open
                        // while the image is in use.
                        var img = System.Drawing.Image.FromStream(ms);
                        
                        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                        pictureBox1.Image = img;
                        
                        LogHelper.Info($"✅ CARREGAMENTO DE IMAGEM: SUCESSO! Imagem '{nomeArquivo}' carregada do arquivo: {caminhoEncontrado}");
                        LogHelper.Debug($"📊 CARREGAMENTO DE IMAGEM: Dimensões da imagem: {img.Width}x{img.Height} pixels | Tamanho do arquivo: {imageBytes.Length} bytes");
                        
                        // Rastreia carregamento de imagem de proteção
                        FormTelemetryManager.RegisterControlChange(
                            nameof(FormApp_nr12_dist_seg), 
                            nameof(pictureBox1), 
                            "Imagem Carregada",
                            $"Fonte: Arquivo | Caminho: {caminhoEncontrado} | Dimensões: {img.Width}x{img.Height} | Tamanho: {imageBytes.Length} bytes");
                        
                        return; // Sucesso, sai da função
                    }
                    catch (Exception ex)
                    {
                        // A read or decode failure leaves the picture empty and is not recorded in
                        // telemetry, unlike the not-found case.
                        LogHelper.Error($"❌ CARREGAMENTO DE IMAGEM: Erro ao carregar arquivo {caminhoEncontrado}: {ex.Message}", null);
                        pictureBox1.Image = null;
                    }
                }
                else
                {
                    pictureBox1.Image = null;
                    LogHelper.Warning($"❌ CARREGAMENTO DE IMAGEM: FALHA! Imagem '{nomeArquivo}' não encontrada em nenhum local");
                    LogHelper.Warning($"❌ CARREGAMENTO DE IMAGEM: Tentou Resources.resx e caminhos: {string.Join(" | ", pathsTeste)}");
                    // Rastreia falha no carregamento de imagem
                    FormTelemetryManager.RegisterControlChange(
                        nameof(FormApp_nr12_dist_seg), 
                        nameof(pictureBox1), 
                        "Imagem Não Encontrada",
                        $"Arquivo: {nomeArquivo} | Caminhos testados: {string.Join(", ", pathsTeste)}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ CARREGAMENTO DE IMAGEM: Erro geral ao carregar imagem {nomeArquivo}: {ex.Message}", ex);
                if (pictureBox1 != null)
                {
                    pictureBox1.Image = null;
                }
                // Rastreia erro no carregamento de imagem
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), $"Erro ao carregar imagem {nomeArquivo}", ex);
            }
        }
        
        /// <summary>
        /// Determina o nome do arquivo com base no tipo de corpo
        /// </summary>
        /// <param name="parteCorpo">Tipo de parte do corpo</param>
        /// <returns>Nome do arquivo ou null se não encontrado</returns>
        private string? DeterminarNomeArquivo(string parteCorpo)
        {
            // Null, empty or whitespace-only input gives null, and no image can be chosen.
            if (string.IsNullOrWhiteSpace(parteCorpo))
            {
                return null;
            }

            // Lower-casing makes the keyword checks case-insensitive, so "Mão" and "MÃO" both
            // contain "mão".
            var tipoCorpo = parteCorpo.Trim().ToLowerInvariant();

            // Mapear para nomes de arquivo exatos baseados nas imagens fornecidas pelo usuário
            if (tipoCorpo.Contains("ponta") && tipoCorpo.Contains("dedo"))
            {
                // Checked first because it needs both words. "Ponta do dedo até articular"
                // therefore maps here, not to image 2.
                return "1 - ponta_dedos.jpg";
            }
            else if (tipoCorpo.Contains("articular") || tipoCorpo.Contains("junta"))
            {
                // "articular" or "junta" alone is enough. This must stay before the hand and arm
                // checks so a text naming several parts resolves to the most specific one.
                return "2 - dedo_ate_articular.jpg";
            }
            else if (tipoCorpo.Contains("mão") || tipoCorpo.Contains("mao"))
            {
                // Both the accented and unaccented spellings are accepted. Text mentioning both
                // "mão" and "braço" maps to the hand.
                return "3 - mao.jpg";
            }
            else if (tipoCorpo.Contains("braço") || tipoCorpo.Contains("braco"))
            {
                return "4 - braco.jpg";
            }

            // Anything unmatched gives null, and the caller has no image name to load.
            return null;
        }

        /// <summary>
        /// Normaliza nome de arquivo para nome de recurso válido no .NET
        /// Nomes conhecidos são mantidos; os demais perdem espaços, traços, underscores e parênteses e têm a primeira letra maiúscula
        /// </summary>
        private string NormalizarNomeRecurso(string nomeArquivo)
        {
            // Null and empty are returned unchanged, not replaced by an empty string.
            if (string.IsNullOrEmpty(nomeArquivo))
                return nomeArquivo;

            // Remove extensão se houver
            string nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeArquivo);
            
            // Mapeamento direto para nomes de recursos conhecidos
            switch (nomeSemExtensao.ToLowerInvariant())
            {
                // These four are returned as written, spaces included, so they must match the
                // resource keys exactly.
                case "1 - ponta_dedos": return "1 - ponta_dedos";
                case "2 - dedo_ate_articular": return "2 - dedo_ate_articular";
                case "3 - mao": return "3 - mao";
                case "4 - braco": return "4 - braco";
            }
            
            // Se não é um dos conhecidos, normaliza removendo espaços, traços, underscores e parênteses
            string nome = nomeSemExtensao.Replace(" ", "").Replace("-", "").Replace("_", "").Replace("(", "").Replace(")", "");
            
            // Capitaliza a primeira letra
            if (nome.Length > 0)
            {
                // Example: "tela_fixa" becomes "telafixa" and then "Telafixa". A name starting
                // with a digit, such as "5-x", becomes "5x", because ToUpper leaves digits as they
                // are.
                char primeiraLetra = char.ToUpper(nome[0]);
                nome = primeiraLetra + nome.Substring(1);
            }
            
            return nome;
        }
        
        /// <summary>
        /// Mapeia nome de arquivo com espaços para nome de recurso (formato: 1_ponta_dedos.jpg)
        /// </summary>
        private string MapearNomeParaResources(string nomeArquivo)
        {
            // Null and empty are passed through unchanged.
            if (string.IsNullOrEmpty(nomeArquivo))
                return nomeArquivo;

            string nomeSemExtensao = Path.GetFileNameWithoutExtension(nomeArquivo);
            string extensao = Path.GetExtension(nomeArquivo);
            
            // Converte os nomes conhecidos mantendo a extensão original; os demais ficam inalterados
            switch (nomeSemExtensao.ToLowerInvariant())
            {
                // Only " - " becomes "_". The original extension is reattached, so "1 -
                // ponta_dedos.PNG" gives "1_ponta_dedos.PNG".
                case "1 - ponta_dedos":
                    return "1_ponta_dedos" + extensao;
                case "2 - dedo_ate_articular":
                    return "2_dedo_ate_articular" + extensao;
                case "3 - mao":
                    return "3_mao" + extensao;
                case "4 - braco":
                    return "4_braco" + extensao;
                default:
                    // Unknown names come back whole, with their extension, so the mapped and
                    // original paths in the search list are then identical.
                    return nomeArquivo;
            }
        }

        /// <summary>
        /// The steps run in this order on purpose. The theme comes first so the white backgrounds
        /// set afterwards are not overwritten by it. Defaults are set before the fixed-protection
        /// copy button is created.
        /// </summary>
        private void ConfigurarFormulario()
    {
        // Configura as propriedades do formulário
        this.Text = "NBR ISO 13857 - Distâncias de Segurança";
        
        // Configuração de posicionamento e tamanho
        this.StartPosition = FormStartPosition.CenterScreen;
        
        // Configuração de botões da janela
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = true;
        // Lets the form see key presses before the focused control does.
        this.KeyPreview = true;
        this.DoubleBuffered = true;
        
        // Configuração de auto scale
        this.AutoScaleMode = AutoScaleMode.Dpi;
        
        // Configuração de borda e redimensionamento
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.SizeGripStyle = SizeGripStyle.Hide;
        
        // Configura o provedor de erros
        _errorProvider = new ErrorProvider();
        // Errors are shown with a steady icon instead of a blinking one.
        _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

        // Aplica o tema antes de inicializar os controles
        ThemeManager.ApplyTheme(this);

        // Configura as cores dos controles após o Designer
        ConfigurarCoresControles();

        // Configura valores padrão
        ConfigurarValoresPadrao();

        // Cria o botao de copia fixa do protetor
        CriarBotaoProtecaoFixa();
    }

    /// <summary>
    /// Both the normal and the focused appearance are forced to white. Otherwise the field would
    /// change colour while it has focus.
    /// </summary>
    private void ConfigurarCoresControles()
    {
        // Fundo branco para cmbAberturaTipo
        if (cmbAberturaTipo != null)
        {
            cmbAberturaTipo.BackColor = Color.White;
            cmbAberturaTipo.Properties.Appearance.BackColor = Color.White;
            cmbAberturaTipo.Properties.Appearance.BackColor2 = Color.White;
            cmbAberturaTipo.Properties.AppearanceFocused.BackColor = Color.White;
            cmbAberturaTipo.Properties.AppearanceFocused.BackColor2 = Color.White;
        }

        // Fundo branco para nudDistanciaD
        if (nudDistanciaD != null)
        {
            nudDistanciaD.BackColor = Color.White;
            nudDistanciaD.Properties.Appearance.BackColor = Color.White;
            nudDistanciaD.Properties.Appearance.BackColor2 = Color.White;
            nudDistanciaD.Properties.AppearanceFocused.BackColor = Color.White;
            nudDistanciaD.Properties.AppearanceFocused.BackColor2 = Color.White;
        }
    }

        /// <summary>
        /// HPS is the default target. The radio highlight and the chart objective are set to match
        /// it, so the chart agrees with the selected option from the start.
        /// </summary>
        private void ConfigurarValoresPadrao()
        {
            // Configurar RadioButtons - padrão: Distância de proteção fixa (HPS)
            rbSolveHps.Checked = true;  // Padrão: HPS (Distância de proteção fixa) - opção padrão
            DestacarRadioButtonSelecionado();
            // Atualiza o gráfico inicial para HPS
            if (plotCotas1 != null)
            {
                plotCotas1.SetObjectiveVariable("HPS");
            }
            
            // Iniciar com campos vazios/zerados
            nudHh.Value = 0;
            // Zeroing these raises their ValueChanged events if the handlers are already attached
            // at that point.
            nudHps.Value = 0;
            nudSh.Value = 0;
        }

        /// <summary>
        /// Handlers run in the order they are subscribed. Calling this twice would attach every
        /// handler twice and run each calculation twice.
        /// </summary>
        private void ConfigurarEventos()
        {
            // Eventos dos botões
            btnLimpar.Click += BtnLimpar_Click;
            btnCopiarMCProtecaoFixa.Click += BtnCopiar_Click;
            btnCopiarMCProtecaoFixa.Visible = true;
            
            // Eventos dos botões inferiores
            btn_copiar.Click += btn_copiar_Click;
            btn_copiarmc.Click += btn_copiarmc_Click;

            // Eventos dos Radio Buttons
            rbSolveHps.CheckedChanged += RadioButton_CheckedChanged;
            rbSolveSh.CheckedChanged += RadioButton_CheckedChanged;
            rbSolveHh.CheckedChanged += RadioButton_CheckedChanged;
            
            // Recria o botao de copia fixa ao trocar de aba (se voltar para Tabela 8)
            if (tabDistSeg != null)
            {
                tabDistSeg.SelectedIndexChanged += TabDistSeg_SelectedIndexChanged;
            }
            
            // Inicializar visual do RadioButton selecionado
            DestacarRadioButtonSelecionado();
            
            // Evento de cálculo automático quando digitar no campo Distância Real (Hps)
            // Recalcula automaticamente como na tabela 09
            if (nudHh != null)
            {
                // nudHh recalculates live and again when focus leaves it.
                nudHh.ValueChanged += NudHh_ValueChanged_AutoCalc;
                nudHh.Leave += Nud_Leave_AutoCalc;
            }
            
            // Evento de cálculo automático quando digitar no campo Distância Segura (Sh)
            // Recalcula automaticamente como na tabela 09
            if (nudHps != null)
            {
                nudHps.ValueChanged += NudHps_ValueChanged_AutoCalc;
                nudHps.Leave += Nud_Leave_AutoCalc;
            }
            
            // Evento para campo Altura do Risco (HH) - detectar quando o usuario termina de editar
            // NOTA: Nao faz a atualizacao em tempo real (ValueChanged), apenas quando sai do campo (Leave)
            if (nudSh != null)
            {
                // nudSh has no live auto-calculation. It recalculates only when focus leaves it,
                // although Nud_ValueChanged still runs on every change.
                nudSh.Leave += Nud_Leave_AutoCalc;
            }
            
            // Eventos do botão copiar gráfico
            if (btn_copia_grafico != null)
            {
                btn_copia_grafico.Click += BtnCopiaGrafico_Click;
            }
            
            // These are subscribed after the auto-calculation handlers, so on nudHh and nudHps
            // they run after the recalculation.
            nudHh.ValueChanged += Nud_ValueChanged; // Distância Real da Zona de Proteção
            nudHps.ValueChanged += Nud_ValueChanged; // Distância Segura da Zona de Proteção
            nudSh.ValueChanged += Nud_ValueChanged; // Altura do Risco
            
            // Evento para verificar aviso ao alterar HPS (Distância Segura)
            if (nudHps != null)
            {
                // This is the third ValueChanged handler on nudHps, so the warning check sees the
                // value after the recalculation and Nud_ValueChanged have run.
                nudHps.ValueChanged += NudHps_ValueChanged_VerificarAviso;
            }
            
            // Monitoramento completo de todos os controles importantes
            ConfigurarMonitoramentoCompleto();
        }
        
        /// <summary>
        /// Configura monitoramento completo para todos os controles importantes
        /// </summary>
        private void ConfigurarMonitoramentoCompleto()
        {
            // If one subscription throws, the ones after it are skipped. The error is logged and
            // not rethrown.
            try
            {
                // Monitoramento para nudDistanciaD
                if (nudDistanciaD != null)
                {
                    nudDistanciaD.ValueChanged += NudDistanciaD_ValueChanged;
                    nudDistanciaD.TextChanged += NudDistanciaD_TextChanged;
                    nudDistanciaD.KeyPress += NudDistanciaD_KeyPress;
                    nudDistanciaD.Enter += NudDistanciaD_Enter;
                    nudDistanciaD.Leave += NudDistanciaD_Leave;
                    LogHelper.Debug($"Monitoramento configurado para nudDistanciaD");
                }
                
                // Monitoramento para cmbAberturaTipo
                if (cmbAberturaTipo != null)
                {
                    cmbAberturaTipo.SelectedIndexChanged += CmbAberturaTipo_SelectedIndexChanged_Monitorado;
                    cmbAberturaTipo.TextChanged += CmbAberturaTipo_TextChanged;
                    LogHelper.Debug($"Monitoramento configurado para cmbAberturaTipo");
                }
                
                // Monitoramento para memo_fenda
                if (memo_fenda != null)
                {
                    memo_fenda.TextChanged += Memo_fenda_TextChanged;
                    memo_fenda.KeyPress += Memo_fenda_KeyPress;
                    LogHelper.Debug($"Monitoramento configurado para memo_fenda");
                }
                
                // Monitoramento para pictureBox1 (imagens de proteção)
                if (pictureBox1 != null)
                {
                    pictureBox1.Paint += PictureBox1_Paint;
                    LogHelper.Debug($"Monitoramento configurado para pictureBox1");
                }
                
                // Monitoramento para chkNotaAFenda
                if (chkNotaAFenda != null)
                {
                    chkNotaAFenda.CheckedChanged += ChkNotaAFenda_CheckedChanged_Monitorado;
                    LogHelper.Debug($"Monitoramento configurado para chkNotaAFenda");
                }

                LogHelper.Info($"✅ Monitoramento completo configurado para {nameof(FormApp_nr12_dist_seg)}");
                
                // DIAGNÓSTICO AUTOMÁTICO DO SISTEMA DE LOGS
                LogHelper.Info($"🔍 EXECUTANDO DIAGNÓSTICO AUTOMÁTICO DO SISTEMA DE LOGS");
                // The log configuration check runs only after every subscription has succeeded.
                VerificarConfiguracaoNLog();
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), "Erro ao configurar monitoramento completo", ex);
                LogHelper.Error($"Erro ao configurar monitoramento completo", ex);
            }
        }

        /// <summary>
        /// Evento quando o usuario entra no campo nudDistanciaD (foco)
        /// Prepara para possível edição manual que deve remover o destaque visual
        /// </summary>
        private void NudDistanciaD_Enter(object sender, EventArgs e)
        {
            // Entering the field only arms removal of the highlight. Nothing is removed until the
            // value or text changes, or focus leaves.
            try
            {
                // Se o destaque existir e o usuario entrou no campo, marca que esta editando manualmente
                // Assim, qualquer mudanca posterior removera o destaque
                if (_destaqueAplicadoPorCopia)
                {
                    // Set only while a copied value is highlighted. Without a highlight, entering
                    // the field changes nothing.
                    _usuarioEditandoManual = true;
                    LogHelper.Debug($"Usuário entrou no campo nudDistanciaD - destaque pode ser removido se editar");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro no evento Enter do nudDistanciaD", ex);
            }
        }

        /// <summary>
        /// Evento quando o usuario sai do campo nudDistanciaD (perde o foco)
        /// Remove o destaque visual se o usuario editou manualmente
        /// </summary>
        private void NudDistanciaD_Leave(object sender, EventArgs e)
        {
            // The flag is reset on every exit, so the next edit must re-arm it through Enter or
            // KeyPress.
            try
            {
                // Se o destaque existir e o usuario editou manualmente, remove o destaque
                if (_destaqueAplicadoPorCopia && _usuarioEditandoManual)
                {
                    // Entering and then leaving also counts as an edit, so the highlight is
                    // removed even if the value was not changed.
                    RemoverDestaqueVisualDistanciaD();
                    LogHelper.Debug($"Usuário editou manualmente - destaque removido");
                }
                
                // Reseta a flag de edicao manual
                _usuarioEditandoManual = false;
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro no evento Leave do nudDistanciaD", ex);
            }
        }

        /// <summary>
        /// Code that changes the value while the user is not editing keeps the highlight. Only
        /// changes made after Enter or a key press remove it.
        /// </summary>
        private void NudDistanciaD_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (nudDistanciaD != null)
                {
                    FormTelemetryManager.RegisterControlChange(
                        nameof(FormApp_nr12_dist_seg), 
                        nameof(nudDistanciaD), 
                        "Valor Alterado", 
                        $"Novo valor: {nudDistanciaD.Value} mm");
                    LogHelper.Debug($"nudDistanciaD valor alterado para: {nudDistanciaD.Value} mm");
                    
                    // Se o destaque existir e o usuario editou manualmente, remove o destaque
                    if (_destaqueAplicadoPorCopia && _usuarioEditandoManual)
                    {
                        RemoverDestaqueVisualDistanciaD();
                    }
                    
                    // Se não há tipo de abertura selecionado, seleciona o primeiro item
                    if (cmbAberturaTipo != null && cmbAberturaTipo.SelectedIndex < 0 && cmbAberturaTipo.Properties.Items.Count > 0)
                    {
                        // An opening type is picked before calculating so that the calculation
                        // always has a type whenever at least one item exists.
                        cmbAberturaTipo.SelectedIndex = 0;
                        LogHelper.Debug($"Tipo de abertura não estava selecionado - selecionando automaticamente o primeiro item");
                    }
                    
                    // Calcula e mostra a imagem quando há distância informada
                    if (nudDistanciaD.Value > 0)
                    {
                        // Recalculates on every change above zero, keystrokes included.
                        CalcularProtecao();
                    }
                    else
                    {
                        // Se o valor é 0 ou negativo, limpa a imagem e resultados
                        if (pictureBox1 != null)
                        {
                            // Zero or a negative value clears the picture and all three result
                            // labels together, so no stale result stays on screen.
                            pictureBox1.Image = null;
                        }
                        if (label1 != null)
                        {
                            label1.Text = string.Empty;
                        }
                        if (label3 != null)
                        {
                            label3.Text = string.Empty;
                        }
                        if (label5 != null)
                        {
                            label5.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    LogHelper.Warning($"❌ nudDistanciaD é null no evento ValueChanged");
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), "Erro ao monitorar nudDistanciaD", ex);
                LogHelper.Error($"Erro ao monitorar nudDistanciaD", ex);
            }
        }
        
        /// <summary>
        /// Fires on each keystroke, before the value is committed, so the highlight can go before
        /// ValueChanged runs.
        /// </summary>
        private void NudDistanciaD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (nudDistanciaD != null)
                {
                    FormTelemetryManager.RegisterControlChange(
                        nameof(FormApp_nr12_dist_seg), 
                        nameof(nudDistanciaD), 
                        "Texto Alterado", 
                        $"Texto: '{nudDistanciaD.Text}'");
                    LogHelper.Debug($"nudDistanciaD texto alterado para: '{nudDistanciaD.Text}'");
                    
                    // Se o destaque existir e o usuario editou manualmente, remove o destaque
                    if (_destaqueAplicadoPorCopia && _usuarioEditandoManual)
                    {
                        RemoverDestaqueVisualDistanciaD();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are sent to telemetry only and not written to the log.
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), "Erro ao monitorar texto nudDistanciaD", ex);
            }
        }
        
        private void NudDistanciaD_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                FormTelemetryManager.RegisterControlChange(
                    nameof(FormApp_nr12_dist_seg), 
                    nameof(nudDistanciaD), 
                    "Tecla Pressionada", 
                    $"Tecla: '{e.KeyChar}' ({(int)e.KeyChar})");
                LogHelper.Debug($"nudDistanciaD tecla pressionada: '{e.KeyChar}'");
                
                // Marca que o usuario esta editando manualmente assim que pressiona qualquer tecla
                // Isso garante que o destaque seja removido mesmo se o usuario nao entrou pelo Enter
                if (_destaqueAplicadoPorCopia && !_usuarioEditandoManual)
                {
                    // A key press counts as an edit even without a preceding Enter, such as after
                    // a programmatic focus. The highlight is removed at once.
                    _usuarioEditandoManual = true;
                    RemoverDestaqueVisualDistanciaD();
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), "Erro ao monitorar tecla nudDistanciaD", ex);
            }
        }
        
        /// <summary>
        /// This handler only logs and records telemetry. It does not recalculate.
        /// </summary>
        private void CmbAberturaTipo_SelectedIndexChanged_Monitorado(object sender, EventArgs e)
        {
            try
            {
                if (cmbAberturaTipo != null)
                {
                    FormTelemetryManager.RegisterControlChange(
                        nameof(FormApp_nr12_dist_seg), 
                        nameof(cmbAberturaTipo), 
                        "Seleção Alterada", 
                        $"Índice: {cmbAberturaTipo.SelectedIndex}, Texto: '{cmbAberturaTipo.Text}'");
                    LogHelper.Debug($"cmbAberturaTipo seleção alterada - Índice: {cmbAberturaTipo.SelectedIndex}, Texto: '{cmbAberturaTipo.Text}'");
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_dist_seg), "Erro ao monitorar cmbAberturaTipo", ex);
            }
        }
    }
}
