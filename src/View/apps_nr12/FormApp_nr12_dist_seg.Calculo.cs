/*
 * Loads the safety-distance tables, runs the calculation in either of two input modes and copies
 * results out of the form. CarregarTabelas looks for the tables JSON on disk through
 * EncontrarArquivoJson, falls back to the embedded resource, and stores the parsed tables in _t1
 * and _t2. BtnCalcular_Click will not run until _t2 is set. In regular-opening mode it re-reads
 * the JSON file, asks AberturasSolver for the permitted opening and writes a text report to
 * memo_fenda. Otherwise it solves one of HH, HPS or SH from the other two against _t2, writes the
 * result back into that field, locks it and updates plotCotas1.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NR12.Iso13857.Domain;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using Gestao.Controls;
using Gestao.Logging;
using Gestao.Theme;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Atualiza a imagem da parte do corpo com base na faixa selecionada
        /// </summary>
        private void AtualizarImagemParteCorpo(EMaxResult resEMax)
        {
            // The body part is resolved first, then turned into a file name, and that file is
            // loaded into the picture box. The image depends only on resEMax and its selected
            // band, not on any other field of the form.
            try
            {
                // Without the picture box there is nowhere to show an image, so neither the load
                // nor the clearing branch runs.
                if (pictureBox1 == null)
                {
                    return;
                }

                // Verificar se há faixa selecionada (especialmente para Fenda)
                if (resEMax.faixaSelecionada != null)
                {
                    // Determinar a parte do corpo baseado na faixa selecionada e tipo de abertura
                    string parteCorpo = DeterminarParteCorpo("", resEMax);
                    
                    // Determinar o nome do arquivo
                    string nomeArquivo = DeterminarNomeArquivo(parteCorpo);
                    
                    // Carregar a imagem
                    CarregarImagemProtecao(nomeArquivo);
                }
                else
                {
                    // Sem faixa selecionada, limpar a imagem
                    pictureBox1.Image = null;
                    Gestao.Logging.LogHelper.Debug($"🔍 CARREGAMENTO DE IMAGEM: Nenhuma faixa selecionada, limpando imagem");
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged and never rethrown, so a missing or unreadable image
                // cannot interrupt the caller. The picture box is cleared only in the no-band
                // branch, not on error.
                Gestao.Logging.LogHelper.Error("Erro ao atualizar imagem da parte do corpo", ex);
            }
        }

        /// <summary>
        /// Two tooltip mechanisms are used. A balloon-style WinForms ToolTip covers the HH, HPS and
        /// SH fields, the opening-type combo and the two buttons. A separate DevExpress
        /// ToolTipController is used only for nudDistanciaD. Each call builds new instances of both
        /// and attaches them to the same controls.
        /// </summary>
        private void ConfigurarTooltips()
        {
            var toolTip = new System.Windows.Forms.ToolTip();
            toolTip.IsBalloon = true;
            toolTip.ToolTipTitle = "NBR ISO 13857";
            
            // Tooltips para os campos de entrada
            toolTip.SetToolTip(nudHh, "HH - Altura da zona de perigo em mm\nOrigem: NBR ISO 13857 - altura máxima que uma pessoa pode alcançar");
            toolTip.SetToolTip(nudHps, "HPS - Altura da proteção em mm\nOrigem: NBR ISO 13857 - altura da barreira de proteção");
            toolTip.SetToolTip(nudSh, "SH - Distância horizontal em mm\nOrigem: NBR ISO 13857 - distância mínima entre proteção e zona de perigo");
            
            // Tooltip para DistanciaD (ToolTipController)
            if (nudDistanciaD != null)
            {
                // The distance editor gets its tip from this controller rather than from the
                // WinForms ToolTip above, which is never attached to nudDistanciaD.
                var toolTipController = new DevExpress.Utils.ToolTipController();
                toolTipController.AllowHtmlText = true; // Permitir HTML mínimo
                toolTipController.ShowBeak = true;
                // An AutoPopDelay of int.MaxValue milliseconds keeps the tip open while the
                // pointer stays over the field. It appears after 300 ms, and after 100 ms when
                // moving in from another tip. With CloseOnClick false, clicking into the field
                // does not dismiss it.
                toolTipController.AutoPopDelay = int.MaxValue;
                toolTipController.InitialDelay = 300;
                toolTipController.ReshowDelay = 100;
                toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
                toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
                
                nudDistanciaD.ToolTipController = toolTipController;
                
                // Criar SuperToolTip
                DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
                toolTipItem.Text = "Medir na normal até o 1º ponto perigoso";
                superToolTip.Items.Add(toolTipItem);
                
                // The SuperToolTip is registered on the same controller that was assigned to the
                // editor above. It holds a single plain text item.
                toolTipController.SetSuperTip(nudDistanciaD, superToolTip);
            }
            toolTip.SetToolTip(cmbAberturaTipo, "Tipo real da malha");
            
            // Tooltips para botões
            toolTip.SetToolTip(btnLimpar, "Limpar todos os campos (Ctrl+L)");
            toolTip.SetToolTip(btnCopiarMCProtecaoFixa, "Copiar resultado para área de transferência (Ctrl+C)");
        }

        /// <summary>
        /// Each call adds another KeyDown subscription, so calling this more than once makes
        /// FormApp_nr12_dist_seg_KeyDown run that many times per key press.
        /// </summary>
        private void ConfigurarAtalhos()
        {
            // Atalhos de teclado
            this.KeyDown += FormApp_nr12_dist_seg_KeyDown;
        }


        /// <summary>
        /// The disk file takes precedence over the embedded resource. The resource is used when no
        /// file is found, or when the file is empty or whitespace only. _t1 and _t2 are assigned
        /// only after LoadFromJson returns, so a parse failure leaves both fields as they were and
        /// jumps to the catch.
        /// </summary>
        private void CarregarTabelas()
        {
            try
            {
                var json = EncontrarArquivoJson();
                string? jsonContent = null;

                // The path is checked again here, so a file removed after the search falls through
                // to the embedded resource instead of raising on the read.
                if (json != null && File.Exists(json))
                {
                    jsonContent = File.ReadAllText(json);
                }

                // Fallback para recurso embutido se arquivo físico não estiver disponível/vazio
                if (string.IsNullOrWhiteSpace(jsonContent))
                {
                    // If the embedded text is also null or blank, the error branch below runs, and
                    // _t2 stays unset for BtnCalcular_Click to report.
                    jsonContent = Gestao.Properties.Resources.tabelas_iso13857_json;
                }

                if (!string.IsNullOrWhiteSpace(jsonContent))
                {
                    var (t1, t2) = Iso13857Tables.LoadFromJson(jsonContent);
                    _t1 = t1;
                    _t2 = t2;

                    AtualizarStatus("Tabelas carregadas com sucesso", "Sistema pronto para cálculos");
                }
                else
                {
                    // The message lists only the first two of the seven locations that
                    // EncontrarArquivoJson searches.
                    string currentDir = Application.StartupPath;
                    string errorMessage = $"Erro ao carregar tabelas: conteúdo JSON vazio.\n\n" +
                        $"Verifique se o arquivo existe em:\n" +
                        $"• {Path.Combine(currentDir, "Resources", "tabelas_iso13857.json")}\n" +
                        $"• {Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "tabelas_iso13857.json")}\n\n" +
                        $"Ou se o recurso embutido está presente em Gestao.Properties.Resources.";
                    AtualizarStatus("Tabelas não carregadas", "Conteúdo JSON não encontrado");
                    MessageBox.Show(errorMessage, "Erro - Tabelas ISO 13857", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                // The status line is updated for every failure. A FileNotFoundException gets no
                // dialog; any other exception type shows a warning box with its message.
                AtualizarStatus("Erro ao carregar tabelas", ex.Message);
                // Não exibir mensagem para arquivo não encontrado
                if (ex is not FileNotFoundException)
                {
                    MessageBox.Show("Erro ao carregar tabelas: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the first candidate that exists, in list order, as a full path, or null. The
        /// order sets the priority: a Resources folder next to the executable wins over one three
        /// levels up, which is where a project folder sits relative to a build output directory
        /// such as bin/Debug/net8.0.
        /// </summary>
        private string? EncontrarArquivoJson()
        {
            // Lista de caminhos possíveis para o assembly atual
            var caminhosPossiveis = new[]
            {
                // Caminho atual (diretório de execução)
                Path.Combine(Application.StartupPath, "Resources", "tabelas_iso13857.json"),
                // Caminho em relação ao diretório base da aplicação
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "tabelas_iso13857.json"),
                // Caminho em relação ao diretório de execução (bin/Debug/net8.0)
                Path.Combine(Application.StartupPath, "..", "..", "..", "Resources", "tabelas_iso13857.json"),
                // Caminho em relação ao diretório base da aplicação (bin/Debug/net8.0)
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Resources", "tabelas_iso13857.json"),
                // Caminho relativo ao diretório de trabalho
                @"Resources\tabelas_iso13857.json",
                // Caminho em relação ao diretório de trabalho
                Path.Combine(Directory.GetCurrentDirectory(), "Resources", "tabelas_iso13857.json"),
                // Caminho em relação ao assembly executando
                Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)!, "Resources", "tabelas_iso13857.json")
            };

            // Tentar cada caminho possível
            foreach (var caminho in caminhosPossiveis)
            {
                // GetFullPath resolves the '..' segments and makes the relative candidate absolute
                // against the current directory. An exception for one candidate is swallowed so
                // the search moves on to the next.
                try
                {
                    // Normalizar o caminho
                    var caminhoNormalizado = Path.GetFullPath(caminho);
                    
                    if (File.Exists(caminhoNormalizado))
                    {
                        // The normalized absolute path is returned, not the candidate as written,
                        // so callers get a path that is independent of later changes to the
                        // working directory.
                        return caminhoNormalizado;
                    }
                }
                catch (Exception)
                {
                }
            }
            
            // Callers must handle null. CarregarTabelas then tries the embedded resource, while
            // the calculation paths stop with a status message or 'N/A'.
            return null; // Não foi possível encontrar o arquivo
        }

        /// <summary>
        /// Searches for tabela4_14_inversa.json the same way, with five candidates and no
        /// normalization. There is no try/catch in the loop.
        /// </summary>
        private string? EncontrarArquivoJsonTabela4Inversa()
        {
            // Lista de caminhos possíveis para o arquivo tabela4_14_inversa.json
            var caminhosPossiveis = new[]
            {
                Path.Combine(Application.StartupPath, "Resources", "tabela4_14_inversa.json"),
                Path.Combine(Application.StartupPath, "..", "..", "..", "Resources", "tabela4_14_inversa.json"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "tabela4_14_inversa.json"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Resources", "tabela4_14_inversa.json"),
                @"Resources\tabela4_14_inversa.json"
            };

            // Tentar cada caminho possível
            foreach (var caminho in caminhosPossiveis)
            {
                // File.Exists returns false rather than throwing for malformed or inaccessible
                // paths, so a bad candidate is simply skipped.
                if (File.Exists(caminho))
                {
                    // The path is returned as written. The last candidate is relative and resolves
                    // against the working directory at the time it is used; the others may keep
                    // '..' segments.
                    return caminho;
                }
            }

            return null;
        }


        /// <summary>
        /// Two modes are selected by rbAberturaPorDistancia. Regular-opening mode derives the
        /// largest permitted opening for a distance D from the band table. The other mode solves
        /// one of HH, HPS or SH from _t2. Both modes require _t2 to have been loaded by
        /// CarregarTabelas, though only the second reads it. Any exception from the solvers, file
        /// reads or control updates is caught at the end and shown to the user.
        /// </summary>
        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar telemetria do botão Calcular
                Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_dist_seg",
                    "btnCalcular",
                    "Calcular Distância de Segurança",
                    "Iniciar cálculo conforme NBR ISO 13857"
                );

                // Verificar se os controles foram inicializados
                if (nudHh == null || nudHps == null || nudSh == null)
                {
                    AtualizarStatus("Erro de inicialização", "Controles não foram inicializados corretamente");
                    return;
                }

                // _t2 stays null when CarregarTabelas failed. This check runs before the mode is
                // chosen, so regular-opening mode is blocked as well.
                if (_t2 == null)
                {
                    AtualizarStatus("Erro de inicialização", "Tabela 2 não foi carregada corretamente");
                    MessageBox.Show(
                        "A Tabela 2 da NBR ISO 13857 não está carregada. Tente novamente ou reinstale. \n\nSe o problema persistir, verifique o arquivo 'Resources\\tabelas_iso13857.json' ou o recurso embutido do projeto.",
                        "Tabela 2 não carregada",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    return;
                }

                // Verificar se está no modo de aberturas regulares
                if (rbAberturaPorDistancia != null && rbAberturaPorDistancia.Checked)
                {
                    // Modo: Aberturas Regulares - calcular e_max
                    var tipoAberturaReal = cmbAberturaTipo?.Text ?? "fenda"; // Tipo real da malha
                    // In the regular-opening mode the dedicated distance field supplies D. Any
                    // fraction in the numeric value is truncated by the int cast.
                    int d = (int)nudDistanciaD.Value;

                    // Carregar JSON
                    var json = EncontrarArquivoJson();
                    // This mode reads the JSON file from disk and has no embedded-resource
                    // fallback. When the tables exist only as the resource, the calculation stops
                    // here with a status message.
                    if (json == null)
                    {
                        AtualizarStatus("Arquivo de tabelas não encontrado", "Verifique Resources/tabelas_iso13857.json");
                        return;
                    }

                    // The file is re-read on every click, so changes to it take effect without
                    // reopening the form. A read failure lands in the outer catch.
                    string jsonContent = File.ReadAllText(json);
                    // The combo text is passed exactly as shown. The literal 'fenda' is used only
                    // when the combo itself is null; an empty combo text is passed on as empty.
                    var faixas = AberturasRepo.GetFaixas_14Mais(tipoAberturaReal, jsonContent);
                    
                    // D comes from nudDistanciaD truncated to whole millimetres, so 150.9 becomes
                    // 150. A null e_max from the solver is reported as 'not possible', and the
                    // solver's messages are joined with spaces as the detail text.
                    EMaxResult resEMax = AberturasSolver.CalcularEMaxPorDistancia(tipoAberturaReal, d, faixas);

                    if (resEMax.e_max == null)
                    {
                        AtualizarStatus($"e_max não possível para a distância informada", string.Join(" ", resEMax.mensagens));
                    }
                    else
                    {
                        AtualizarStatus($"e_max permitido = {resEMax.e_max} mm (14+, Tabela 4)", string.Join(" ", resEMax.mensagens));
                    }

                    // Montar memória de cálculo detalhada
                    System.Text.StringBuilder memCalc = new System.Text.StringBuilder();
                    string linhaResultado;
                    // The first memo line summarises the result. The same null check on
                    // faixaSelecionada is repeated below for the RESULTADO and OBSERVAÇÕES
                    // sections.
                    if (resEMax.faixaSelecionada != null)
                    {
                        var fs = resEMax.faixaSelecionada;
                        linhaResultado = $"Abertura selecionada: e entre {fs.e_min} e {fs.e_max} mm — e_max permitido = {resEMax.e_max} mm (sr exigido {fs.sr} mm).";
                    }
                    else
                    {
                        linhaResultado = $"Abertura não possível para D = {d} mm. Reduza e ou aumente D.";
                    }
                    memCalc.AppendLine(linhaResultado);

                    memCalc.AppendLine();
                    memCalc.AppendLine("=== MEMÓRIA DE CÁLCULO — ABERTURA REGULAR (Tabela 4, 14+) ===");
                    // The timestamp uses the local clock and a fixed day/month/year pattern,
                    // independent of the current culture's date format.
                    memCalc.AppendLine($"Data/Hora: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                    memCalc.AppendLine($"Tipo de abertura: {tipoAberturaReal}");
                    memCalc.AppendLine("População: 14+ (conforme requisito)");
                    memCalc.AppendLine();
                    memCalc.AppendLine("ENTRADA:");
                    memCalc.AppendLine($"  Distância disponível D (normal à proteção): {d} mm");
                    memCalc.AppendLine();
                    memCalc.AppendLine("REGRAS UTILIZADAS:");
                    memCalc.AppendLine("  • Norma: NBR ISO 13857 — Tabela 4 (aberturas regulares)");
                    memCalc.AppendLine("  • População 14+ fixada (demais populações desconsideradas)");
                    memCalc.AppendLine("  • Sem interpolação entre faixas");
                    // These rule lines are fixed report text. The selection itself is made by
                    // AberturasSolver.CalcularEMaxPorDistancia and is not checked against this
                    // description here.
                    memCalc.AppendLine("  • Seleção conservadora: escolher a MAIOR faixa cujo sr ≤ D");
                    memCalc.AppendLine("  • Se nenhuma faixa atende: resultado 'não possível' e recomendações");
                    memCalc.AppendLine();
                    memCalc.AppendLine("ALGORITMO (resumo):");
                    memCalc.AppendLine("  1) Carregar faixas {e_min, e_max, sr} do tipo informado, população 14+");
                    memCalc.AppendLine("  2) Ordenar por sr crescente e, em seguida, por e_max");
                    memCalc.AppendLine("  3) Filtrar faixas com sr ≤ D e selecionar a de maior e_max (sem interpolar)");
                    memCalc.AppendLine();
                    
                    if (resEMax.faixaSelecionada != null)
                    {
                        var fs = resEMax.faixaSelecionada;
                        memCalc.AppendLine("RESULTADO:");
                        memCalc.AppendLine($"  Faixa selecionada: e_min = {fs.e_min} mm, e_max = {fs.e_max} mm, sr = {fs.sr} mm");
                        memCalc.AppendLine($"  e_max permitido: {resEMax.e_max} mm");
                        memCalc.AppendLine();
                    }
                    else
                    {
                        memCalc.AppendLine("RESULTADO:");
                        memCalc.AppendLine("  Não há faixa com sr ≤ D. Reduza a abertura (e) e/ou aumente D.");
                        memCalc.AppendLine();
                    }

                    // Mostrar até 12 faixas disponíveis
                    memCalc.AppendLine("TABELA UTILIZADA (faixas disponíveis para 14+ — resumo):");
                    // At most the first 12 bands are printed, in the order GetFaixas_14Mais
                    // returned them. With 15 bands, 12 lines are printed, followed by '... (+3
                    // faixas)'.
                    var todasFaixas = faixas.Take(12).ToList();
                    foreach (var f in todasFaixas)
                    {
                        memCalc.AppendLine($"  - {f.e_min} ≤ e ≤ {f.e_max} mm  |  sr = {f.sr} mm");
                    }
                    if (faixas.Count > todasFaixas.Count)
                    {
                        memCalc.AppendLine($"  ... (+{faixas.Count - todasFaixas.Count} faixas)");
                    }
                    memCalc.AppendLine();

                    memCalc.AppendLine("OBSERVAÇÕES:");
                    if (resEMax.faixaSelecionada != null)
                    {
                        memCalc.AppendLine($"- Abertura máxima permitida: {resEMax.e_max} mm");
                        memCalc.AppendLine($"- Faixa selecionada: e entre {resEMax.faixaSelecionada.e_min} e {resEMax.faixaSelecionada.e_max} mm");
                        memCalc.AppendLine($"- Distância de segurança requerida: {resEMax.faixaSelecionada.sr} mm");
                    }
                    memCalc.AppendLine("- Qualquer abertura acima do valor máximo comprometerá a proteção");
                    memCalc.AppendLine("- Para proteger com aberturas maiores, seria necessário");
                    memCalc.AppendLine("  aumentar a distância de segurança (D)");

                    // Adicionar nota especial sobre regra da fenda < 65mm
                    if (_regraFenda65mmAplicada)
                    {
                        // _regraFenda65mmAplicada is only read in this method. The note is
                        // appended whenever that form field is true, whatever opening type was
                        // chosen for this calculation.
                        memCalc.AppendLine();
                        memCalc.AppendLine("NOTA ESPECIAL - REGRA DA FENDA < 65mm:");
                        memCalc.AppendLine("Conforme NBR ISO 13857:2021, quando o comprimento da");
                        memCalc.AppendLine("abertura tipo fenda for < 65mm, o polegar limitará");
                        memCalc.AppendLine("acesso e a distância de segurança pode ser reduzida");
                        memCalc.AppendLine("para ≥200mm ao invés dos 850mm padrão.");
                        memCalc.AppendLine("Esta regra foi aplicada automaticamente neste cálculo.");
                    }

                    // Atualizar MemoEdit com memória de cálculo
                    if (memo_fenda != null)
                    {
                        // The memo text is replaced, not appended, so it shows only the latest
                        // calculation.
                        memo_fenda.Text = memCalc.ToString();
                    }

                    // Atualizar ProtectionAdditionalInfo após o cálculo
                    MostrarAvisoProtecaoAdicional();
                }
                else
                {
                    // Modo: Cálculo Tradicional de Altura/Distância
                    if (!ValidarEntrada())
                    {
                        return;
                    }

                    // The three inputs are truncated to integers and captured before any field is
                    // overwritten below. The memo and plot calls therefore receive the values the
                    // user entered, even after a result is written back.
                    int hh = (int)nudHh.Value;
                    int hps = (int)nudHps.Value;
                    int sh = (int)nudSh.Value;

                    // Verificar se os RadioButtons foram inicializados
                    if (rbSolveHps == null || rbSolveSh == null || rbSolveHh == null)
                    {
                        AtualizarStatus("Erro de inicialização", "RadioButtons não foram inicializados corretamente");
                        return;
                    }

                    // Verificar qual RadioButton está selecionado (apenas um está checked)
                    SolveResult res;

                    // Only the HPS and SH radio buttons are tested; any other state, including
                    // none checked, takes the HH branch. Each solver receives the two known
                    // values: HPS from HH and SH, SH from HH and HPS, HH from HPS and SH.
                    if (rbSolveHps.Checked)
                    {
                        // Calcular HPS
                        res = Iso13857TableSolver.SolveHpsMin(_t2, hh, sh);
                    }
                    else if (rbSolveSh.Checked)
                    {
                        // Calcular SH com notas especiais
                        res = Iso13857TableSolver.SolveShMin_ComNotas(_t2, hh, hps);
                    }
                    else
                    {
                        // Calcular HH com múltiplas faixas (sem interpolação)
                        var resHh = Iso13857TableSolver.SolveHh_Faixas_ComNotas(_t2, hps, sh);

                        // Tratar caso "não alcançável"
                        if (resHh.Status == SolveStatus.Erro)
                        {
                            // When HH cannot be reached, the memo still receives the error report,
                            // and no field is changed or locked.
                            AtualizarStatus("Cálculo sem resultado", string.Join(" ", resHh.Mensagens));
                            // Memória de cálculo de erro específica para HH
                            AtualizarMemoriaCalculoFaixas(resHh, hh, hps, sh);
                            return;
                        }

                        // Exibir faixas possíveis (sem interpolação)
                        string faixasTxt = string.Join(" | ", resHh.Faixas.Select(f => $"{f.Min} a {f.Max} mm"));
                        // Usar MinSugerido calculado pela lógica (não necessariamente o primeiro interval.Min)
                        AtualizarStatus(
                            $"HH possível: {faixasTxt}. HH mínimo sugerido {resHh.HhMinSugerido} mm. HPS usado {resHh.HpsUsado} mm. Sem interpolação.",
                            string.Join(" ", resHh.Mensagens)
                        );

                        // Memória de cálculo antes da modificação dos parâmetros
                        AtualizarMemoriaCalculoFaixas(resHh, hh, hps, sh);

                        // Aplicar HH sugerido e travar controle
                        var f0 = resHh.Faixas.OrderByDescending(f => f.Max).First();
                        // The value applied is HhMinSugerido when it is positive, otherwise the
                        // largest Max among the bands. For example, with bands 1000–1400 and
                        // 2200–2500 and no positive suggestion, hhApply is 2500. First() throws on
                        // an empty band list, and the outer catch reports it.
                        int hhApply = (resHh.HhMinSugerido ?? 0) > 0 ? (int)resHh.HhMinSugerido! : f0.Max;
                        // The field is written and locked only when the solver returned a
                        // suggestion. With HhMinSugerido null, hhApply still reaches the plot but
                        // nudHh keeps the user's value and stays editable. A suggestion of 0 is
                        // not null, so the field then receives the band maximum.
                        if (resHh.HhMinSugerido != null)
                        {
                            // Math.Max and Math.Min clamp the value into the editor's
                            // MinValue..MaxValue range. For example, 3000 with a MaxValue of 2500
                            // is stored as 2500.
                            nudHh.Value = Math.Min(nudHh.Properties.MaxValue, Math.Max(nudHh.Properties.MinValue, hhApply));
                            nudHh.Properties.ReadOnly = true;
                            nudHh.Enabled = false;
                            nudHh.BackColor = Color.FromArgb(240, 240, 240);
                        }

                        // Atualizar PlotCotas com valores das faixas
                        if (plotCotas1 != null)
                        {
                            // The plot receives the original hh, hps and sh, together with the
                            // applied HH, the HPS the solver used and the unchanged sh. HH is then
                            // set as the objective and made to blink.
                            plotCotas1.Atualizar(hh, hps, sh, hhApply, resHh.HpsUsado, sh, isMinimumValue: true);
                            // Configurar para piscar HH por ser o objetivo
                            plotCotas1.SetObjectiveVariable("HH");
                            plotCotas1.StartBlinkingObjective("HH", 10);
                        }

                        // The shared code below reads res, which this branch never assigns, so the
                        // HH flow has to end here.
                        return; // fluxo tratado
                    }

                    // Exibir resultado (HPS ou SH)
                    ExibirResultado(res);

                    // Destacar o campo que foi calculado e travar
                    if (res.Status != SolveStatus.Erro)
                    {
                        // Verificar se HPS foi calculado (o RadioButton está marcado para HPS)
                        if (rbSolveHps.Checked && res.HpsUsado > 0)
                        {
                            // Aplicar o resultado HPS no NumericUpDown
                            nudHps.Value = Math.Min(nudHps.Properties.MaxValue, Math.Max(nudHps.Properties.MinValue, res.HpsUsado));
                            // Coloração especial para HPS (mesma cor do Nível de Desempenho Requerido do CCM)
                            DestacarCampoResultado(nudHps);
                            // Travar campo HPS para impedir edição
                            nudHps.Properties.ReadOnly = true;
                            // The computed field is made read-only and disabled so its value
                            // cannot be edited, and the gray back color shows that it is locked.
                            nudHps.Enabled = false;
                            nudHps.BackColor = Color.FromArgb(240, 240, 240);
                            // Aplicar estilo azul escuro em negrito no texto do campo
                            nudHps.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                            // A new bold Font is built from the editor's current appearance font,
                            // or from the system default when none is set. UseForeColor must be
                            // true for the dark-blue ForeColor to take effect.
                            nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                            nudHps.Properties.Appearance.Options.UseForeColor = true;

                            MostrarAvisoProtecaoAdicional();
                        }
                        else if (rbSolveSh.Checked && res.ShUsado.HasValue && res.ShUsado.Value > 0)
                        {
                            // Aplicar o resultado SH no NumericUpDown
                            nudSh.Value = Math.Min(nudSh.Properties.MaxValue, Math.Max(nudSh.Properties.MinValue, res.ShUsado.Value));
                            // Coloração especial para SH
                            DestacarCampoResultado(nudSh);
                            // Travar campo SH para impedir edição
                            nudSh.Properties.ReadOnly = true;
                            // The same apply, highlight and lock sequence is used for SH. It runs
                            // only when the solver returned an SH value above zero; a null ShUsado
                            // leaves nudSh untouched.
                            nudSh.Enabled = false;
                            nudSh.BackColor = Color.FromArgb(240, 240, 240);
                            // Aplicar estilo azul escuro em negrito no texto do campo
                            nudSh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                            nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                            nudSh.Properties.Appearance.Options.UseForeColor = true;
                        }
                        else if (rbSolveHh.Checked && res.HhUsado > 0)
                        {
                            // Aplicar o resultado HH no NumericUpDown
                            nudHh.Value = Math.Min(nudHh.Properties.MaxValue, Math.Max(nudHh.Properties.MinValue, res.HhUsado));
                            // Coloração especial para HH
                            DestacarCampoResultado(nudHh);
                            // Travar campo HH para impedir edição
                            nudHh.Properties.ReadOnly = true;
                            nudHh.Enabled = false;
                            nudHh.BackColor = Color.FromArgb(240, 240, 240);
                            // Aplicar estilo azul escuro em negrito no texto do campo
                            nudHh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                            nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                            nudHh.Properties.Appearance.Options.UseForeColor = true;
                        }

                        // Atualizar PlotCotas com TODOS os valores calculados (HH, HPS e SH)
                        if (plotCotas1 != null)
                        {
                            // Determinar qual variável é o objetivo (conforme o RadioButton selecionado)
                            string objetivoVar = "";
                            bool hhTravado = false;

                            if (rbSolveHps.Checked)
                            {
                                objetivoVar = "HPS";
                                hhTravado = true; // HH original foi fornecido pelo usuário
                            }
                            else if (rbSolveSh.Checked)
                            {
                                objetivoVar = "SH";
                                hhTravado = true; // HH original foi fornecido pelo usuário
                            }
                            else if (rbSolveHh.Checked)
                            {
                                objetivoVar = "HH";
                                hhTravado = true; // HH foi a variável calculada
                            }

                            // Atualizar PlotCotas SEMPRE com todos os valores
                            plotCotas1.Atualizar(hh, hps, sh,
                                res.HhUsado,
                                res.HpsUsado,
                                res.ShUsado,
                                hhTravado);

                            // Configurar blinking na variável objetivo
                            System.Diagnostics.Debug.WriteLine($"[CÁLCULO DEBUG] Objetivo definido: '{objetivoVar}', HH travado: {hhTravado}");
                            // Debug.WriteLine calls are compiled only into builds that define
                            // DEBUG, so these traces do not appear in release builds.
                            System.Diagnostics.Debug.WriteLine($"[CÁLCULO DEBUG] Valores calculados: HH={res.HhUsado}, HPS={res.HpsUsado}, SH={res.ShUsado ?? 0}");

                            // An objective is set and made to blink only when one of the three
                            // radio buttons is checked. With none checked, the plot still receives
                            // the new values but gets no objective.
                            if (!string.IsNullOrEmpty(objetivoVar))
                            {
                                plotCotas1.SetObjectiveVariable(objetivoVar);
                                plotCotas1.StartBlinkingObjective(objetivoVar, 10);
                                System.Diagnostics.Debug.WriteLine($"[CÁLCULO DEBUG] PlotCotas configurado para piscar: '{objetivoVar}'");
                            }
                            else
                            {
                                System.Diagnostics.Debug.WriteLine($"[CÁLCULO DEBUG] ERRO: Nenhum objetivoVar determinado!");
                            }
                        }

                        MostrarAvisoProtecaoAdicional();
                    }
                    else
                    {
                        // Em caso de erro, ainda assim definir a variável objetivo baseada no RadioButton selecionado
                        if (plotCotas1 != null)
                        {
                            // On a solver error, the plot values are not updated and nothing
                            // blinks. Only the objective variable is set from the checked radio
                            // button.
                            string objetivoVar = "";
                            if (rbSolveHps.Checked) objetivoVar = "HPS";
                            else if (rbSolveSh.Checked) objetivoVar = "SH";
                            else if (rbSolveHh.Checked) objetivoVar = "HH";

                            if (!string.IsNullOrEmpty(objetivoVar))
                            {
                                plotCotas1.SetObjectiveVariable(objetivoVar);
                            }
                        }

                        // The additional-protection notice is refreshed after both successful and
                        // failed results.
                        MostrarAvisoProtecaoAdicional();
                    }
                }
            }
            catch (Exception ex)
            {
                // The status line and a dialog both show the message, so the form stays usable
                // after a failure inside the handler.
                AtualizarStatus("Erro no cálculo", ex.Message);
                MessageBox.Show("Erro no cálculo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// A failure here is recorded through telemetry and then rethrown, so it leaves the event
        /// handler instead of being shown in a message box as in the other handlers.
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                Gestao.Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_dist_seg",
                    "btnLimpar",
                    "Limpar Campos Proteção Fixa",
                    "Limpar campos da aba Proteção Fixa"
                );

                LimparCamposProtecaoFixa();
            }
            catch (Exception ex)
            {
                Gestao.Utilities.FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_dist_seg", 
                    "Erro ao limpar campos de Proteção Fixa", 
                    ex
                );
                // A bare throw keeps the original stack trace of the exception from
                // LimparCamposProtecaoFixa.
                throw;
            }
        }


        /// <summary>
        /// Copies the plain text of memoCalculo_protecao_fixa, not the memo_fenda report written by
        /// regular-opening mode.
        /// </summary>
        private void BtnCopiar_Click(object sender, EventArgs e)
        {
            try
            {
                Gestao.Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_dist_seg",
                    "btnCopiar",
                    "Copiar Memória de Cálculo Proteção",
                    "Copiar conteúdo do memoCalculo_protecao_fixa"
                );

                // Clipboard.SetText rejects a null or empty string with an exception, so an empty
                // memo gets a warning toast instead of reaching that call.
                if (memoCalculo_protecao_fixa != null && !string.IsNullOrEmpty(memoCalculo_protecao_fixa.Text))
                {
                    // Copiar a memória de cálculo de proteção fixa para a área de transferência
                    Clipboard.SetText(memoCalculo_protecao_fixa.Text);
                    MostrarToast("Conteúdo do Memória de Cálculo - Proteção fixa copiado para a área de transferência", ThemeManager.GetSuccessColor());
                }
                else
                {
                    MostrarToast("Nenhum conteúdo disponível no 'memoCalculo_protecao_fixa' para copiar", ThemeManager.GetWarningColor());
                }
            }
            catch (Exception ex)
            {
                // Clipboard calls can fail when another process holds the clipboard. Such failures
                // are recorded and shown here instead of propagating.
                Gestao.Utilities.FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_dist_seg",
                    "Erro ao copiar memória de cálculo de proteção",
                    ex
                );

                MessageBox.Show("Erro ao copiar memória de cálculo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Builds an image of groupBox1 with a title and legend and puts it on the clipboard. The
        /// legend values are read back from the text of label1, label3 and label5, not recomputed,
        /// so they match whatever those labels show at the moment of the click.
        /// </summary>
        private void btn_copiar_Click(object sender, EventArgs e)
        {
            try
            {
                Gestao.Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_dist_seg",
                    "btn_copiar",
                    "Copiar Screenshot GroupBox",
                    "Capturar imagem do groupBox1 com título e legenda"
                );

                // Capturar screenshot do groupBox1
                if (groupBox1 != null)
                {
                    // The capture, and the composition built from it, are disposed when their
                    // using blocks end, after the clipboard call.
                    using (var bitmap = CaptureControlAsImage(groupBox1))
                    {
                        if (bitmap != null)
                        {
                            // Extrair valores dos labels
                            string intervalo = ExtrairValorDoLabel(label1, "Intervalo:");
                            string eMaxPermitido = ExtrairValorDoLabel(label3, "e_max permitido:");
                            string parteCorpo = ExtrairValorDoLabel(label5, "Parte protegida:");
                            // valorE is derived from the already-stripped interval text. For
                            // example, label text 'Intervalo: 10 a 20 mm' gives intervalo '10 a 20
                            // mm' and valorE '10 a 20'.
                            string valorE = ExtrairValorE(intervalo);

                            // Verificar se a caixa de distância está preenchida
                            string distancia = "N/A";
                            // A missing control or a distance of zero is shown as 'N/A'. Otherwise
                            // the value is truncated to whole millimetres, so 120.7 becomes '120
                            // mm'.
                            if (nudDistanciaD != null && nudDistanciaD.Value > 0)
                            {
                                distancia = $"{(int)nudDistanciaD.Value} mm";
                            }

                            // Criar composição com título e legenda
                            using (var composedImage = CriarComposicaoComTituloELegenda(bitmap, intervalo, eMaxPermitido, parteCorpo, valorE, distancia))
                            {
                                // If the composition could not be built, the plain capture is
                                // copied instead, with a shorter toast text.
                                if (composedImage != null)
                                {
                                    // Copiar a composição para a área de transferência
                                    Clipboard.SetImage(composedImage);
                                    MostrarToast("Screenshot (Abertura Regular) com título e legenda copiado para a área de transferência", ThemeManager.GetSuccessColor());
                                }
                                else
                                {
                                    // Fallback: copiar apenas o groupBox
                                    Clipboard.SetImage(bitmap);
                                    MostrarToast("Screenshot (Abertura Regular) copiado para a área de transferência", ThemeManager.GetSuccessColor());
                                }
                            }
                        }
                        else
                        {
                            MostrarToast("Erro ao capturar screenshot do (Abertura Regular)", ThemeManager.GetWarningColor());
                        }
                    }
                }
                else
                {
                    MostrarToast("GroupBox1 não encontrado", ThemeManager.GetWarningColor());
                }
            }
            catch (Exception ex)
            {
                Gestao.Utilities.FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_dist_seg",
                    "Erro ao copiar screenshot do groupBox1",
                    ex
                );

                MessageBox.Show("Erro ao copiar screenshot: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Extrai o valor de um label (remove o prefixo e espaços)
        /// </summary>
        private string ExtrairValorDoLabel(Label label, string prefixo)
        {
            // A null label or empty text gives 'N/A'. The prefix is matched case-insensitively
            // after trimming, so '  intervalo: 10 mm ' returns '10 mm'. Text without the prefix is
            // returned whole, trimmed.
            if (label == null || string.IsNullOrEmpty(label.Text))
                return "N/A";

            string texto = label.Text.Trim();
            if (texto.StartsWith(prefixo, StringComparison.OrdinalIgnoreCase))
            {
                return texto.Substring(prefixo.Length).Trim();
            }
            return texto;
        }

        /// <summary>
        /// Extrai o valor de "e" do intervalo (remove " mm" se presente)
        /// </summary>
        private string ExtrairValorE(string intervalo)
        {
            // 'N/A' is returned for empty input, for the 'N/A' placeholder that
            // ExtrairValorDoLabel produces, and for any text containing 'Não aplicável'. Replace
            // removes every ' mm', not just a trailing one: '10 mm a 20 mm' becomes '10 a 20'.
            if (string.IsNullOrEmpty(intervalo) || intervalo == "N/A" || intervalo.Contains("Não aplicável"))
                return "N/A";

            // Remover " mm" se presente
            return intervalo.Replace(" mm", "").Trim();
        }

        /// <summary>
        /// Obtém o valor de Sr calculado para a abertura atual
        /// </summary>
        private string ObterValorSr()
        {
            // Sr is recomputed from the current combo and distance values rather than read from a
            // stored result. It reflects what the fields hold now, which can differ from the last
            // calculation shown.
            try
            {
                // Se estiver no modo de aberturas regulares, tentar obter Sr do último cálculo
                if (cmbAberturaTipo != null && nudDistanciaD != null)
                {
                    // The combo text is lowercased using the current culture before the lookup.
                    // Only a null Text falls back to 'fenda'; an empty one stays empty.
                    var tipoAbertura = cmbAberturaTipo.Text?.ToLower() ?? "fenda";
                    int d = (int)nudDistanciaD.Value;

                    var jsonPath = EncontrarArquivoJson();
                    // Like the regular-opening calculation, this reads only the disk file, so
                    // without it the result is 'N/A'.
                    if (jsonPath != null)
                    {
                        var jsonContent = File.ReadAllText(jsonPath);
                        var faixas = AberturasRepo.GetFaixas_14Mais(tipoAbertura, jsonContent);
                        var resEMax = AberturasSolver.CalcularEMaxPorDistancia(tipoAbertura, d, faixas);
                        
                        if (resEMax.faixaSelecionada != null)
                        {
                            return $"{resEMax.faixaSelecionada.sr} mm";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at debug level and produce the same 'N/A' as a missing band,
                // so callers cannot tell the two apart.
                Gestao.Logging.LogHelper.Debug("Erro ao obter valor Sr: " + ex.Message);
            }

            return "N/A";
        }
    }
}
