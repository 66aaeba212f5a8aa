/*
 * Shows a picture for the opening type chosen in cmbAberturaTipo, controls the slot-only "Nota A"
 * checkbox and its note text in memo_fenda, and fills the result labels from an EMaxResult. The
 * picture comes from a three-stage fallback that stops at the first stage yielding an image: the
 * executing assembly's manifest resources, then the project resource table under a name built by
 * NormalizarNomeRecursoGrade, then a fixed list of folders on disk. Nota A visibility is decided
 * either from the combo text alone or from type, SR, body part and interval text together. Every
 * path that hides the checkbox also unchecks it and calls AtualizarStatusNotaA(false). The methods
 * that touch the form's controls catch their own exceptions, so failures are logged or ignored
 * instead of reaching the caller.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NR12.Iso13857.Domain;
using Gestao.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using System.Runtime.InteropServices;
using System.IO;
using System.Text.Json;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário para estimativa da distância mínima fixa (ISO 13857)
    /// Inclui: tipo de abertura, intervalo, fator k, e_max, DM e visualização gráfica
    /// </summary>
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns without touching the picture when either control is null. An empty combo text,
        /// or one that matches no known type, clears the picture instead, and any exception is
        /// logged and swallowed by the outer catch.
        /// </summary>
        private void AtualizarVisualizacaoAberturaTipo()
        {
            try
            {
                Gestao.Logging.LogHelper.Info("🖼️ ATUALIZAR VISUALIZAÇÃO TIPO ABERTURA: Iniciando...");
                
                if (picAberturaTipo == null)
                {
                    Gestao.Logging.LogHelper.Warning("❌ picAberturaTipo é null");
                    return;
                }
                
                if (cmbAberturaTipo == null)
                {
                    Gestao.Logging.LogHelper.Warning("❌ cmbAberturaTipo é null");
                    return;
                }
                
                // Lowercasing lets the substring tests below ignore case. A null Text becomes an
                // empty string, which the next check treats as "no type".
                var tipoAbertura = cmbAberturaTipo.Text?.ToLower() ?? "";
                Gestao.Logging.LogHelper.Info($"🔍 Tipo de abertura detectado: '{tipoAbertura}' (Texto original: '{cmbAberturaTipo.Text}')");
                
                if (string.IsNullOrEmpty(tipoAbertura))
                {
                    Gestao.Logging.LogHelper.Warning("⚠️ Tipo de abertura vazio - limpando imagem");
                    picAberturaTipo.Image = null;
                    return;
                }
                
                string caminhoImagem = null;
                // The tests run in this order, so text containing both "fenda" and "circular" gets
                // the slot image. "Quadrada" lowers to "quadrada" and selects grade_quadrada.png,
                // while "Hexagonal" matches nothing and leaves the name null.
                if (tipoAbertura.Contains("fenda"))
                {
                    caminhoImagem = "grade_fenda.png";
                }
                else if (tipoAbertura.Contains("quadrado") || tipoAbertura.Contains("quadrada"))
                {
                    caminhoImagem = "grade_quadrada.png";
                }
                else if (tipoAbertura.Contains("circular"))
                {
                    caminhoImagem = "grade_circular.png";
                }
                
                Gestao.Logging.LogHelper.Info($"📁 Nome do arquivo determinado: '{caminhoImagem}'");
                
                if (string.IsNullOrEmpty(caminhoImagem))
                {
                    Gestao.Logging.LogHelper.Warning("⚠️ Nome do arquivo não determinado - limpando imagem");
                    picAberturaTipo.Image = null;
                    return;
                }
                
                System.Drawing.Image imagem = null;
                
                // Método 1: Usar EmbeddedResource (se configurado)
                try
                {
                    // The three names run from fully qualified to bare. The first one that returns
                    // a non-null stream wins, and break ends the loop at that match.
                    var assembly = Assembly.GetExecutingAssembly();
                    var nomesRecursos = new[] 
                    {
                        $"Gestao.icones.{caminhoImagem}",
                        $"icones.{caminhoImagem}",
                        $"{caminhoImagem}"
                    };
                    
                    Gestao.Logging.LogHelper.Info($"🔍 Tentando carregar como EmbeddedResource...");
                    foreach (var nomeRecurso in nomesRecursos)
                    {
                        using (var stream = assembly.GetManifestResourceStream(nomeRecurso))
                        {
                            if (stream != null)
                            {
                                imagem = System.Drawing.Image.FromStream(stream);
                                Gestao.Logging.LogHelper.Info($"✅ Imagem carregada como EmbeddedResource: {nomeRecurso} - Dimensões: {imagem.Width}x{imagem.Height}");
                                // The copy is made while the stream is still open, so the image
                                // kept for the PictureBox does not depend on the stream that the
                                // using block closes.
                                imagem = new System.Drawing.Bitmap(imagem);
                                break;
                            }
                        }
                    }
                    
                    if (imagem == null)
                    {
                        Gestao.Logging.LogHelper.Debug($"⚠️ EmbeddedResource não encontrado. Nomes testados: {string.Join(", ", nomesRecursos)}");
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is only logged at debug level. The next stage still runs,
                    // because it only checks whether imagem is null.
                    Gestao.Logging.LogHelper.Debug($"⚠️ Erro ao tentar EmbeddedResource: {ex.Message}");
                }
                
                // Método 2: Carregar do Resources.resx
                if (imagem == null)
                {
                    try
                    {
                        // Nome do recurso no Resources.resx (Designer gera nomes baseados no nome do arquivo)
                        var nomeRecursoResx = NormalizarNomeRecursoGrade(caminhoImagem);
                        Gestao.Logging.LogHelper.Info($"🔍 Tentando carregar do Resources.resx - Nome do recurso: '{nomeRecursoResx}'");
                        
                        // A new ResourceManager for the Gestao.Properties.Resources table is
                        // created on each call, looked up once, and has its cached resource sets
                        // released at the end of this block.
                        var resourceManager = new System.Resources.ResourceManager("Gestao.Properties.Resources", typeof(Gestao.Properties.Resources).Assembly);
                        var recurso = resourceManager.GetObject(nomeRecursoResx);
                        
                        if (recurso != null)
                        {
                            Gestao.Logging.LogHelper.Info($"✅ Recurso encontrado no Resources.resx - Tipo: {recurso.GetType().Name}");
                            // An object that is found but is not an Image is only logged, so
                            // imagem stays null and the disk fallback still runs.
                            if (recurso is System.Drawing.Image imgRecurso)
                            {
                                imagem = imgRecurso;
                                Gestao.Logging.LogHelper.Info($"✅ Imagem {caminhoImagem} carregada do Resources.resx (Recurso: {nomeRecursoResx}) - Dimensões: {imgRecurso.Width}x{imgRecurso.Height}");
                            }
                            else
                            {
                                Gestao.Logging.LogHelper.Warning($"⚠️ Recurso '{nomeRecursoResx}' encontrado mas não é uma Image (Tipo: {recurso.GetType().Name})");
                            }
                        }
                        else
                        {
                            Gestao.Logging.LogHelper.Debug($"🔍 Recurso '{nomeRecursoResx}' não encontrado no Resources.resx");
                        }
                        
                        resourceManager.ReleaseAllResources();
                    }
                    catch (Exception ex)
                    {
                        Gestao.Logging.LogHelper.Warning($"⚠️ Não foi possível carregar {caminhoImagem} do Resources.resx: {ex.Message}");
                        Gestao.Logging.LogHelper.Debug($"📋 Stack trace: {ex.StackTrace}");
                    }
                }
                
                // Método 3: Tentar carregar de arquivo (fallback)
                if (imagem == null)
                {
                    Gestao.Logging.LogHelper.Info($"🔍 Tentando carregar de arquivo...");
                    // Candidates are tried in this order, and FirstOrDefault below takes the first
                    // that exists, so the folders next to the executable win over the "..",
                    // "Resources" and "Images" locations. When BaseDirectory ends with a
                    // separator, the first of the four nested GetDirectoryName calls only strips
                    // that separator, so that entry climbs three folders.
                    var possiveisCaminhos = new[]
                    {
                        // Caminhos relativos ao executável
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icones", caminhoImagem),
                        System.IO.Path.Combine(Application.StartupPath, "icones", caminhoImagem),
                        
                        // Tentar na raiz do projeto (para desenvolvimento)
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "icones", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "icones", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "icones", caminhoImagem),
                        System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)))), "icones", caminhoImagem),
                        
                        // Tentar em pasta Resources
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", caminhoImagem),
                        System.IO.Path.Combine(Application.StartupPath, "Resources", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Resources", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Resources", caminhoImagem),
                        
                        // Tentar em pasta Images
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", caminhoImagem),
                        System.IO.Path.Combine(Application.StartupPath, "Images", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Images", caminhoImagem),
                        System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Images", caminhoImagem)
                    };
                    
                    Gestao.Logging.LogHelper.Info($"🔍 Caminhos testados ({possiveisCaminhos.Length} caminhos):");
                    // Every candidate is checked and logged before the search, so the log lists
                    // all of them even when an early one exists.
                    foreach (var caminho in possiveisCaminhos)
                    {
                        var existe = System.IO.File.Exists(caminho);
                        Gestao.Logging.LogHelper.Info($"  - {caminho} {(existe ? "✅ EXISTE" : "❌ não existe")}");
                    }
                    
                    // FirstOrDefault gives null when no candidate exists, which leads to the
                    // warning branch that also logs both base folders for comparison.
                    var caminhoEncontrado = possiveisCaminhos.FirstOrDefault(c => System.IO.File.Exists(c));
                    if (caminhoEncontrado != null)
                    {
                        try
                        {
                            Gestao.Logging.LogHelper.Info($"📂 Arquivo encontrado: {caminhoEncontrado}");
                            // Reading all bytes first means the file is closed before decoding and
                            // is not kept locked by the image. The Bitmap copy is made inside the
                            // using block, so no stream stays open behind the displayed image.
                            var bytes = System.IO.File.ReadAllBytes(caminhoEncontrado);
                            Gestao.Logging.LogHelper.Info($"📊 Tamanho do arquivo: {bytes.Length} bytes");
                            using (var ms = new System.IO.MemoryStream(bytes))
                            {
                                imagem = System.Drawing.Image.FromStream(ms);
                                Gestao.Logging.LogHelper.Info($"✅ Imagem carregada do stream - Dimensões: {imagem.Width}x{imagem.Height}, Formato: {imagem.PixelFormat}");
                                imagem = new System.Drawing.Bitmap(imagem);
                                Gestao.Logging.LogHelper.Info($"✅ Bitmap criado - Dimensões: {imagem.Width}x{imagem.Height}");
                            }
                            Gestao.Logging.LogHelper.Info($"✅ Imagem {caminhoImagem} carregada com sucesso do arquivo: {caminhoEncontrado}");
                        }
                        catch (Exception ex)
                        {
                            // A read or decode error is logged and not rethrown, so the PictureBox
                            // step below still runs on whatever imagem holds.
                            Gestao.Logging.LogHelper.Error($"❌ Erro ao carregar arquivo {caminhoEncontrado}: {ex.Message}", ex);
                            Gestao.Logging.LogHelper.Debug($"📋 Stack trace: {ex.StackTrace}");
                        }
                    }
                    else
                    {
                        Gestao.Logging.LogHelper.Warning($"❌ Imagem {caminhoImagem} não encontrada em nenhum dos {possiveisCaminhos.Length} caminhos testados");
                        Gestao.Logging.LogHelper.Info($"📋 BaseDirectory: {AppDomain.CurrentDomain.BaseDirectory}");
                        Gestao.Logging.LogHelper.Info($"📋 StartupPath: {Application.StartupPath}");
                    }
                }
                
                Gestao.Logging.LogHelper.Info($"🖼️ Atualizando PictureBox...");
                
                // Limpar imagem anterior se existir
                if (picAberturaTipo.Image != null)
                {
                    Gestao.Logging.LogHelper.Debug($"🗑️ Descartando imagem anterior do PictureBox");
                    picAberturaTipo.Image.Dispose();
                }
                
                if (imagem != null)
                {
                    Gestao.Logging.LogHelper.Info($"✅ Definindo imagem no PictureBox - Dimensões: {imagem.Width}x{imagem.Height}");
                    
                    // Zoom scales the image to fit the box while keeping its aspect ratio. Refresh
                    // repaints at once, and Invalidate queues a further repaint.
                    picAberturaTipo.SizeMode = PictureBoxSizeMode.Zoom;
                    picAberturaTipo.Image = imagem;
                    picAberturaTipo.Refresh();
                    picAberturaTipo.Invalidate();
                    
                    Gestao.Logging.LogHelper.Info($"✅ Imagem definida com sucesso - SizeMode: {picAberturaTipo.SizeMode}, Image != null: {picAberturaTipo.Image != null}, Visible: {picAberturaTipo.Visible}, Enabled: {picAberturaTipo.Enabled}");
                }
                else
                {
                    Gestao.Logging.LogHelper.Warning($"⚠️ Nenhuma imagem carregada - limpando PictureBox");
                    picAberturaTipo.Image = null;
                    picAberturaTipo.Refresh();
                }
                
                Gestao.Logging.LogHelper.Info($"🖼️ ATUALIZAR VISUALIZAÇÃO TIPO ABERTURA: Concluído");
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("❌ Erro ao atualizar visualização do tipo de abertura", ex);
                Gestao.Logging.LogHelper.Debug($"📋 Stack trace completo: {ex.StackTrace}");
            }
        }
        
        /// <summary>
        /// Normaliza o nome do arquivo de imagem para o nome do recurso gerado pelo Resources.Designer.cs
        /// Ex: "grade_fenda.png" -> "grade_fenda", "icones/Image/Grade_fenda.png" -> "grade_fenda"
        /// </summary>
        private string NormalizarNomeRecursoGrade(string nomeArquivo)
        {
            // Beyond the summary's examples, other names lose spaces, hyphens, underscores and
            // parentheses and get an upper-case first letter. For example, "minha-grade (2).png"
            // becomes "minha-grade (2)", then "minhagrade2", then "Minhagrade2". A null or empty
            // name is returned as it is.
            if (string.IsNullOrEmpty(nomeArquivo))
                return nomeArquivo;
            
            // Remover extensão e caminho
            var nomeSemExtensao = System.IO.Path.GetFileNameWithoutExtension(nomeArquivo);
            
            // Mapear nomes específicos conhecidos (case-insensitive para funcionar com qualquer variação)
            switch (nomeSemExtensao.ToLowerInvariant())
            {
                // The three grade names map to lower case whatever the input case, so
                // "GRADE_FENDA.png" returns "grade_fenda". These names skip the generic rule
                // below, which for "grade_fenda" would give "Gradefenda".
                case "grade_fenda":
                    return "grade_fenda";
                case "grade_quadrada":
                    return "grade_quadrada";
                case "grade_circular":
                    return "grade_circular";
            }
            
            // Para outros nomes:
            // 1. Remover espaços e caracteres especiais
            // 2. Converter primeira letra para maiúscula
            var nomeNormalizado = nomeSemExtensao
                .Replace(" ", "")
                .Replace("-", "")
                .Replace("_", "")
                .Replace("(", "")
                .Replace(")", "");
            
            // Converter primeira letra para maiúscula
            if (nomeNormalizado.Length > 0)
            {
                // char.ToUpper follows the current culture, and only the first character changes;
                // the rest keep their case.
                char primeiroChar = char.ToUpper(nomeNormalizado[0]);
                nomeNormalizado = primeiroChar + nomeNormalizado.Substring(1);
            }
            
            return nomeNormalizado;
        }

        /// <summary>
        /// Decides visibility from the combo text alone. Only an exact "fenda" after lowercasing
        /// shows the checkbox, so "Fenda longa" hides it, and SR, body part and interval are not
        /// checked as in the four-argument overload. Nothing happens when chkNotaAFenda is null.
        /// </summary>
        private void AtualizarVisibilidadeNotaAFenda()
        {
            try
            {
                if (chkNotaAFenda != null)
                {
                    // Obter o texto atual do combo
                    var tipoAtual = cmbAberturaTipo?.Text?.ToLower() ?? "";
                    var mostrarNotaA = tipoAtual == "fenda";
                    
                    // Mostrar checkbox apenas para tipo Fenda
                    chkNotaAFenda.Visible = mostrarNotaA;
                    
                    // Se não for fenda, desmarcar e limpar
                    if (!mostrarNotaA)
                    {
                        // Unchecking and resetting the status together keeps a hidden checkbox
                        // from leaving Nota A active.
                        chkNotaAFenda.Checked = false;
                        AtualizarStatusNotaA(false);
                    }
                    
                    Gestao.Logging.LogHelper.Debug($"Checkbox Nota A - Visível: {mostrarNotaA}, Tipo atual: {tipoAtual}");
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao atualizar visibilidade da Nota A", ex);
            }
        }

        /// <summary>
        /// Accepts interval text meaning 20 &lt; e &lt;= 30: "20 &lt; e ≤ 30" becomes "20 &lt; e
        /// &lt;= 30" and matches the first pattern. When neither pattern matches, the first two
        /// digit runs decide, so "20 a 30" returns true and "10 &lt; e &lt;= 20" returns false.
        /// Blank text returns false.
        /// </summary>
        private bool IntervaloEntre20e30ComLimitesCorretos(string intervalo)
        {
            if (string.IsNullOrWhiteSpace(intervalo))
                return false;

            // Normaliza possível caractere unicode para <=
            var normalizado = intervalo.Replace("≤", "<=");

            // Padrões comuns: "20 < e <= 30", "e > 20 e <= 30"
            bool padrao1 = System.Text.RegularExpressions.Regex.IsMatch(
                normalizado, @"20\s*<\s*e\s*<=\s*30", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // The ".*" lets any text sit between the two bounds, as in "e > 20 mm e <= 30".
            bool padrao2 = System.Text.RegularExpressions.Regex.IsMatch(
                normalizado, @"e\s*>\s*20.*<=\s*30", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (padrao1 || padrao2)
                return true;

            // Fallback: extrair os dois valores e verificar se são 20 e 30
            var numeros = System.Text.RegularExpressions.Regex.Matches(normalizado, @"\d+");
            // Text with a single number, such as "até 30", falls through to false.
            if (numeros.Count >= 2)
            {
                int v1 = int.Parse(numeros[0].Value);
                int v2 = int.Parse(numeros[1].Value);
                return v1 == 20 && v2 == 30;
            }

            return false;
        }

        /// <summary>
        /// True only when all four conditions hold: type "fenda" in any case, SR of at least 850,
        /// body part "mão" or "mao" after trimming and ignoring case, and an interval accepted by
        /// IntervaloEntre20e30ComLimitesCorretos. For "Fenda", 850, " Mão ", "20 &lt; e ≤ 30" it is
        /// true, and with SR 849 it is false. A null body part counts as empty and gives false.
        /// </summary>
        private bool DeveMostrarNotaAFenda(string tipo, int srUsado, string parteCorpo, string intervalo)
        {
            bool ehFenda = string.Equals(tipo, "fenda", StringComparison.OrdinalIgnoreCase);
            bool srMaiorOuIgual850 = srUsado >= 850;
            bool parteMao = (parteCorpo ?? string.Empty).Trim().Equals("mão", StringComparison.OrdinalIgnoreCase) ||
                             (parteCorpo ?? string.Empty).Trim().Equals("mao", StringComparison.OrdinalIgnoreCase);
            bool intervalo20_30 = IntervaloEntre20e30ComLimitesCorretos(intervalo);

            return ehFenda && srMaiorOuIgual850 && parteMao && intervalo20_30;
        }

        /// <summary>
        /// Applies the four-condition rule to the checkbox, and when the rule fails it also
        /// unchecks it and resets the status. Exceptions are discarded without logging, unlike the
        /// other control methods here.
        /// </summary>
        private void AtualizarVisibilidadeNotaAFenda(string tipo, int srUsado, string parteCorpo, string intervalo)
        {
            try
            {
                var mostrarNotaA = DeveMostrarNotaAFenda(tipo, srUsado, parteCorpo, intervalo);
                if (chkNotaAFenda != null)
                {
                    chkNotaAFenda.Visible = mostrarNotaA;
                    if (!mostrarNotaA)
                    {
                        chkNotaAFenda.Checked = false;
                        AtualizarStatusNotaA(false);
                    }
                }
            }
            catch
            {
                // Silenciar erros de UI em fluxos não relacionados
            }
        }

        /// <summary>
        /// The note is tracked in memo_fenda by the fixed marker "&lt; 65mm, o polegar limitará
        /// acesso". The same marker prevents adding the note twice and finds it for removal, so
        /// editing that phrase in the memo breaks both.
        /// </summary>
        private void ChkNotaAFenda_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Telemetry is recorded before the type check, so a change that the check below
                // undoes is still registered.
                FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", "chkNotaAFenda", "Mudança de Nota A", "Nota A " + (chkNotaAFenda.Checked ? "ativada" : "desativada"));
                // Verificar o texto atual do combo, não o texto original passado para o construtor
                var tipoAtual = cmbAberturaTipo?.Text?.ToLower() ?? "";
                
                // Só processar se for tipo Fenda (baseado no texto atual do combo)
                if (tipoAtual != "fenda")
                {
                    // When the combo text is not exactly "fenda", the checkbox is forced off and
                    // hidden and the memo is left untouched.
                    if (chkNotaAFenda != null)
                    {
                        chkNotaAFenda.Checked = false;
                        chkNotaAFenda.Visible = false; // Garantir que está oculto
                    }
                    AtualizarStatusNotaA(false);
                    return;
                }

                Gestao.Logging.LogHelper.Debug($"Checkbox Nota A alterado - Marcado: {chkNotaAFenda?.Checked}, Tipo: {tipoAtual}");

                var novoTexto = "Se o comprimento da abertura tipo fenda for < 65mm, o polegar limitará acesso e a distância de segurança pode ser reduzida para ≥ 200 mm.";

                var conteudoAtual = memo_fenda?.Text ?? string.Empty;
                bool jaPresente = !string.IsNullOrWhiteSpace(conteudoAtual) && conteudoAtual.Contains("< 65mm, o polegar limitará acesso");

                if (chkNotaAFenda.Checked)
                {
                    if (!jaPresente)
                    {
                        // Adiciona apenas o texto da Nota A
                        if (string.IsNullOrWhiteSpace(conteudoAtual))
                        {
                            memo_fenda.Text = novoTexto;
                        }
                        else
                        {
                            // TrimEnd first drops trailing blanks and line breaks, so a memo of
                            // "abc" plus a line break becomes "abc", one line break, then the
                            // note.
                            memo_fenda.Text = conteudoAtual.TrimEnd() + Environment.NewLine + novoTexto;
                        }
                    }

                    AtualizarStatusNotaA(true);
                }
                else
                {
                    if (jaPresente)
                    {
                        // Removal keeps every line that lacks the marker, so "abc", a line break
                        // and the note become "abc". Lines are split only on Environment.NewLine.
                        var linhas = conteudoAtual
                            .Split(new[] { Environment.NewLine }, StringSplitOptions.None)
                            .Where(l => !l.Contains("< 65mm, o polegar limitará acesso"))
                            .ToList();
                        memo_fenda.Text = string.Join(Environment.NewLine, linhas);
                    }

                    AtualizarStatusNotaA(false);
                }

                // Garantir que o checkbox permaneça visível após a mudança
                if (chkNotaAFenda != null && tipoAtual == "fenda")
                {
                    // The checkbox is shown again here because the combo text was "fenda" when the
                    // handler ran.
                    chkNotaAFenda.Visible = true;
                    Gestao.Logging.LogHelper.Debug($"Checkbox Nota A mantido visível - Tipo: {tipoAtual}, Marcado: {chkNotaAFenda.Checked}");
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao processar mudança do checkbox Nota A", ex);
            }
        }
        
        /// <summary>
        /// Returns the "aberturas" property of the JSON file found by EncontrarArquivoJson. It
        /// gives null when no file is found, the property is missing, or reading or parsing fails.
        /// The JsonDocument is not disposed here, which keeps the returned element valid.
        /// </summary>
        private System.Text.Json.JsonElement? GetAberturasRoot()
        {
            try
            {
                var path = EncontrarArquivoJson();
                if (path == null)
                    return null;
                var json = System.IO.File.ReadAllText(path);
                var doc = System.Text.Json.JsonDocument.Parse(json);
                if (doc.RootElement.TryGetProperty("aberturas", out var root))
                    return root;
                return null;
            }
            catch { return null; }
        }
        /// <summary>
        /// Each label is written only when it exists. The interval comes from
        /// resEMax.faixaSelecionada: e_min 20 and e_max 30 show "Intervalo: 20 ≤ e ≤ 30 mm". label3
        /// uses the nullable resEMax.e_max, a separate value from the range's e_max.
        /// </summary>
        private void AtualizarLabelsResultado(NR12.Iso13857.Domain.EMaxResult resEMax, string tipo, int D)
        {
            try
            {
                // Atualizar label1 (intervalo de e)
                if (label1 != null)
                {
                    if (resEMax.faixaSelecionada != null)
                    {
                        var faixa = resEMax.faixaSelecionada;
                        label1.Text = $"Intervalo: {faixa.e_min} ≤ e ≤ {faixa.e_max} mm";
                    }
                    else
                    {
                        label1.Text = "Intervalo: Não aplicável";
                    }
                }

                // Atualizar label3 (e_max)
                if (label3 != null)
                {
                    if (resEMax.e_max.HasValue)
                    {
                        label3.Text = $"e_max permitido: {resEMax.e_max.Value} mm";
                    }
                    else
                    {
                        label3.Text = "e_max: Não possível";
                    }
                }

                // Atualizar label5 (parte do corpo)
                if (label5 != null)
                {
                    // Determinar parte do corpo baseado no intervalo e tipo
                    string parteCorpo = DeterminarParteCorpo(tipo, resEMax);
                    // The body part text comes from DeterminarParteCorpo's thresholds on the
                    // selected range.
                    label5.Text = $"Parte protegida: {parteCorpo}";
                }

                Gestao.Logging.LogHelper.Debug($"Labels atualizados: intervalo={label1?.Text}, e_max={label3?.Text}, parte={label5?.Text}");
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao atualizar labels de resultado", ex);
            }
        }

        /// <summary>
        /// Maps the selected range's e_max to a body part using inclusive upper limits of 4, 8, 25
        /// and 100 mm. An e_max of 8 gives "Dedo até articulação", 30 gives "Braço" and 120 gives
        /// "Corpo inteiro". With no selected range the result is "Não aplicável", and any exception
        /// gives "Não determinada".
        /// </summary>
        private string DeterminarParteCorpo(string tipo, NR12.Iso13857.Domain.EMaxResult resEMax)
        {
            try
            {
                if (resEMax.faixaSelecionada == null)
                    return "Não aplicável";

                var faixa = resEMax.faixaSelecionada;
                
                // Determinar parte do corpo baseado no intervalo
                if (faixa.e_max <= 4) return "Ponta dos dedos";
                if (faixa.e_max <= 8) return "Dedo até articulação";
                if (faixa.e_max <= 25) return "Mão";
                if (faixa.e_max <= 100) return "Braço";
                return "Corpo inteiro";
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao determinar parte do corpo", ex);
                return "Não determinada";
            }
        }
    }
}
