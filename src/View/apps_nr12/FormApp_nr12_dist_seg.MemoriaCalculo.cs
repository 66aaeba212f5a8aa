/*
 * Builds the plain-text calculation report for the fixed-guard tab from a SolveResult, in one of
 * two modes: HH and HPS given, which reports the minimum SH, or HH and SH given, which reports the
 * minimum HPS. Each report is assembled in a StringBuilder and assigned once to
 * memoCalculo_protecao_fixa, so a failed build leaves the previous text in place. The file also
 * copies the plot to the clipboard on a white background, with a drawn legend and, when it is
 * shown, the warning panel. Smaller handlers reset spin-edit colours, re-check the HPS warning and
 * map Ctrl+L to clearing the active tab. Every entry point catches exceptions and logs them
 * instead of rethrowing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NR12.Iso13857.Domain;
using Gestao.Logging;

namespace Gestao.View.apps_nr12 {
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Atualiza a memória de cálculo quando o SH foi calculado (HH + HPS → SH)
        /// </summary>
        private void AtualizarMemoriaCalculoSH(SolveResult res, int hh, int hps, string tabelaNome) {
            // Any exception while building the text is logged at the end, not rethrown, so a
            // reporting problem never reaches the calculation code that called this method.
            try {
                // With no memo control there is nowhere to show the report, so the method returns
                // before building any text.
                if (memoCalculo_protecao_fixa == null) return;

                // The whole report is built in memory first, so the memo gets a single Text
                // assignment at the end rather than many partial updates.
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("═══════════════════════════════════════════════");
                sb.AppendLine("MEMÓRIA DE CÁLCULO - NBR ISO 13857");
                sb.AppendLine("═══════════════════════════════════════════════");
                sb.AppendLine();
                // Uses the local clock at the moment the report is built, not the time the solver
                // ran.
                sb.AppendLine($"Data/Hora: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                sb.AppendLine("Modo: HH + HPS → SH mínimo");
                sb.AppendLine($"Tabela: {tabelaNome}");
                sb.AppendLine();
                sb.AppendLine("ENTRADA:");
                sb.AppendLine($"  HH informado: {hh} mm");
                sb.AppendLine($"  HPS informado: {hps} mm");
                sb.AppendLine();

                // Exactness compares the table values the solver used with the values the user
                // typed. For example, hh = 1500 with HhUsado = 1400 counts as adjusted. The
                // printed wording calls any mismatch a downward adjustment, but the direction
                // comes from the solver and is not checked here.
                bool hhExato = res.HhUsado == hh;
                bool hpsExato = res.HpsUsado == hps;

                sb.AppendLine("REGRAS UTILIZADAS:");
                sb.AppendLine("  • Norma: NBR ISO 13857");
                if (hhExato) {
                    sb.AppendLine($"  • HH = {hh} mm (valor exato da tabela)");
                } else {
                    sb.AppendLine($"  • HH ajustado de {hh} para {res.HhUsado} mm (conservador - para baixo)");
                }
                if (hpsExato) {
                    sb.AppendLine($"  • HPS = {hps} mm (valor exato da tabela)");
                } else {
                    sb.AppendLine($"  • HPS ajustado de {hps} para {res.HpsUsado} mm (conservador - para baixo)");
                }
                sb.AppendLine("  • Sem interpolação entre valores");
                sb.AppendLine();

                // A full result needs a non-error status and a value in the nullable ShUsado. A
                // non-error status with ShUsado null is also reported through the error branch
                // below.
                if (res.Status != SolveStatus.Erro && res.ShUsado.HasValue) {
                    sb.AppendLine("RESULTADO:");
                    // Both branches print the same minimum line. Zero only adds a note that the
                    // height alone already prevents reaching over.
                    if (res.ShUsado.Value == 0) {
                        sb.AppendLine($"  SH mínimo: ≥ {res.ShUsado.Value} mm");
                        sb.AppendLine("  (Valor zero indica que a altura já impede alcance por cima)");
                    } else {
                        sb.AppendLine($"  SH mínimo: ≥ {res.ShUsado.Value} mm");
                    }

                    // When both values matched the table, a confirmation is printed. Otherwise
                    // both pairs are listed, and the inline conditionals still mark whichever of
                    // the two happened to be exact.
                    if (hhExato && hpsExato) {
                        sb.AppendLine($"  HH usado na tabela: {res.HhUsado} mm (valor exato)");
                        sb.AppendLine($"  HPS usado na tabela: {res.HpsUsado} mm (valor exato)");
                        sb.AppendLine();
                        sb.AppendLine("  ✓ Valores informados correspondem exatamente aos valores da tabela.");
                        sb.AppendLine("  ✓ Nenhum ajuste foi necessário.");
                    } else {
                        sb.AppendLine($"  HH informado: {hh} mm");
                        sb.AppendLine($"  HH usado na tabela: {res.HhUsado} mm {(hhExato ? "(exato)" : $"(ajustado de {hh} mm)")}");
                        sb.AppendLine($"  HPS informado: {hps} mm");
                        sb.AppendLine($"  HPS usado na tabela: {res.HpsUsado} mm {(hpsExato ? "(exato)" : $"(ajustado de {hps} mm)")}");
                        sb.AppendLine();
                        sb.AppendLine("  ⚠ Valores ajustados para baixo (conservador) conforme norma.");
                    }
                    sb.AppendLine();

                    // Mensagens may be null or empty. In either case the observations section is
                    // left out entirely.
                    if (res.Mensagens != null && res.Mensagens.Count > 0) {
                        sb.AppendLine("OBSERVAÇÕES:");
                        foreach (var msg in res.Mensagens) {
                            sb.AppendLine($"  - {msg}");
                        }
                        sb.AppendLine();
                    }

                    sb.AppendLine("INTERPRETAÇÃO:");
                    if (hhExato && hpsExato) {
                        sb.AppendLine($"  Com HH = {hh} mm (exato) e HPS = {hps} mm (exato),");
                    } else {
                        sb.AppendLine($"  Com HH = {hh} mm (usado {res.HhUsado} mm) e HPS = {hps} mm (usado {res.HpsUsado} mm),");
                    }
                    // Same zero handling as in the result section, repeated for the interpretation
                    // paragraph.
                    if (res.ShUsado.Value == 0) {
                        sb.AppendLine($"  a distância horizontal mínima (SH) necessária é ≥ {res.ShUsado.Value} mm.");
                        sb.AppendLine("  (Valor zero indica que a altura já impede alcance por cima)");
                    } else {
                        sb.AppendLine($"  a distância horizontal mínima (SH) necessária é ≥ {res.ShUsado.Value} mm.");
                    }
                    sb.AppendLine();

                    sb.AppendLine("RECOMENDAÇÕES:");
                    sb.AppendLine("  - Garantir que a distância entre a proteção e a zona de perigo");
                    if (res.ShUsado.Value == 0) {
                        sb.AppendLine($"    seja de pelo menos {res.ShUsado.Value} mm (altura já impede alcance)");
                    } else {
                        sb.AppendLine($"    seja de pelo menos {res.ShUsado.Value} mm (valor mínimo)");
                    }

                    // This threshold is checked against the HPS the user entered, while the HH
                    // check below uses the table value res.HhUsado. For example, hps = 1350 adds
                    // the note whatever table row was used.
                    if (hps < 1400) {
                        sb.AppendLine("  - HPS abaixo de 1400 mm: avaliar medidas de proteção adicionais");
                    }
                    if (res.HhUsado > 2700) {
                        sb.AppendLine("  - HH acima de 2700 mm: avaliar barreira vertical conforme item 4.2.1");
                    }
                } else {
                    // The error branch prints only the solver messages. It has no interpretation
                    // or recommendations, because there is no SH value to explain.
                    sb.AppendLine("RESULTADO:");
                    sb.AppendLine("  ✗ ERRO NO CÁLCULO");
                    sb.AppendLine();
                    if (res.Mensagens != null && res.Mensagens.Count > 0) {
                        sb.AppendLine("MENSAGENS DE ERRO:");
                        foreach (var msg in res.Mensagens) {
                            sb.AppendLine($"  - {msg}");
                        }
                    }
                }

                // The closing rule is added in both the success and the error branch.
                sb.AppendLine();
                sb.AppendLine("═══════════════════════════════════════════════");

                // Replaces any earlier report in the memo, including one produced by the HPS mode.
                memoCalculo_protecao_fixa.Text = sb.ToString();
            } catch (Exception ex) {
                // The memo keeps its previous text, because Text is only assigned after the build
                // succeeds.
                LogHelper.Error("Erro ao atualizar memória de cálculo SH", ex);
            }
        }

        /// <summary>
        /// Atualiza a memória de cálculo quando o HPS foi calculado (HH + SH → HPS)
        /// </summary>
        private void AtualizarMemoriaCalculoHPS(SolveResult res, int hh, int sh, string tabelaNome) {
            // Same error policy as the SH report: failures are logged and the memo is left
            // unchanged.
            try {
                if (memoCalculo_protecao_fixa == null) return;

                var sb = new System.Text.StringBuilder();
                sb.AppendLine("═══════════════════════════════════════════════");
                sb.AppendLine("MEMÓRIA DE CÁLCULO - NBR ISO 13857");
                sb.AppendLine("═══════════════════════════════════════════════");
                sb.AppendLine();
                sb.AppendLine($"Data/Hora: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                sb.AppendLine("Modo: HH + SH → HPS mínimo");
                sb.AppendLine($"Tabela: {tabelaNome}");
                sb.AppendLine();
                sb.AppendLine("ENTRADA:");
                sb.AppendLine($"  HH informado: {hh} mm");
                sb.AppendLine($"  SH informado: {sh} mm");
                sb.AppendLine();

                // Only HH is compared with the table here. SH is printed as entered, because this
                // result exposes no separate SH-used value to compare against.
                bool hhExato = res.HhUsado == hh;

                sb.AppendLine("REGRAS UTILIZADAS:");
                sb.AppendLine("  • Norma: NBR ISO 13857");
                if (hhExato) {
                    sb.AppendLine($"  • HH = {hh} mm (valor exato da tabela)");
                } else {
                    // This mode words the HH adjustment as upward, the opposite of the SH mode.
                    // The text only labels the solver's choice and does not check it.
                    sb.AppendLine($"  • HH ajustado de {hh} para {res.HhUsado} mm (conservador - para cima)");
                }
                sb.AppendLine($"  • SH = {sh} mm");
                sb.AppendLine("  • Sem interpolação entre valores");
                sb.AppendLine();

                // Unlike the SH mode, where zero is a valid result, an HpsUsado of zero or less is
                // treated as a failure and falls through to the error section.
                if (res.Status != SolveStatus.Erro && res.HpsUsado > 0) {
                    sb.AppendLine("RESULTADO:");
                    sb.AppendLine($"  HPS mínimo: ≥ {res.HpsUsado} mm");
                    sb.AppendLine();

                    if (hhExato) {
                        sb.AppendLine($"  HH usado na tabela: {res.HhUsado} mm (valor exato)");
                        sb.AppendLine();
                        sb.AppendLine("  ✓ HH informado corresponde exatamente ao valor da tabela.");
                        sb.AppendLine("  ✓ Nenhum ajuste foi necessário.");
                    } else {
                        sb.AppendLine($"  HH informado: {hh} mm");
                        sb.AppendLine($"  HH usado na tabela: {res.HhUsado} mm (ajustado de {hh} mm)");
                        sb.AppendLine();
                        sb.AppendLine("  ⚠ HH ajustado para cima (conservador) conforme norma.");
                    }
                    sb.AppendLine();

                    if (res.Mensagens != null && res.Mensagens.Count > 0) {
                        sb.AppendLine("OBSERVAÇÕES:");
                        foreach (var msg in res.Mensagens) {
                            sb.AppendLine($"  - {msg}");
                        }
                        sb.AppendLine();
                    }

                    sb.AppendLine("INTERPRETAÇÃO:");
                    if (hhExato) {
                        sb.AppendLine($"  Com HH = {hh} mm (exato) e SH = {sh} mm,");
                    } else {
                        sb.AppendLine($"  Com HH = {hh} mm (usado {res.HhUsado} mm) e SH = {sh} mm,");
                    }
                    sb.AppendLine($"  a altura mínima da proteção (HPS) necessária é ≥ {res.HpsUsado} mm (valor mínimo).");
                    sb.AppendLine();

                    sb.AppendLine("RECOMENDAÇÕES:");
                    sb.AppendLine($"  - Garantir que a altura da proteção (HPS) seja de pelo menos {res.HpsUsado} mm (valor mínimo)");

                    // Here the 1400 mm check uses the computed HpsUsado, whereas the SH mode
                    // checks the HPS value the user entered.
                    if (res.HpsUsado < 1400) {
                        sb.AppendLine("  - HPS abaixo de 1400 mm: avaliar medidas de proteção adicionais");
                    }
                    if (res.HhUsado > 2700) {
                        sb.AppendLine("  - HH acima de 2700 mm: avaliar barreira vertical conforme item 4.2.1");
                    }
                } else {
                    sb.AppendLine("RESULTADO:");
                    sb.AppendLine("  ✗ ERRO NO CÁLCULO");
                    sb.AppendLine();
                    if (res.Mensagens != null && res.Mensagens.Count > 0) {
                        sb.AppendLine("MENSAGENS DE ERRO:");
                        foreach (var msg in res.Mensagens) {
                            sb.AppendLine($"  - {msg}");
                        }
                    }
                }

                sb.AppendLine();
                sb.AppendLine("═══════════════════════════════════════════════");

                // Overwrites whatever report the memo showed before, from either mode.
                memoCalculo_protecao_fixa.Text = sb.ToString();
            } catch (Exception ex) {
                LogHelper.Error("Erro ao atualizar memória de cálculo HPS", ex);
            }
        }

        /// <summary>
        /// Limpa os resultados dos cálculos
        /// </summary>
        private void LimparResultado() {
            // Null-checks each control separately, so a missing control does not stop the others
            // from being reset.
            try {
                // Resetar campos numéricos para cor padrão
                if (nudHh != null) {
                    // Paints the background white; whatever colour the field had before is
                    // replaced.
                    nudHh.Properties.Appearance.BackColor = Color.White;
                    // DevExpress applies Appearance.BackColor only when UseBackColor is true, so
                    // both lines are needed for the white to show.
                    nudHh.Properties.Appearance.Options.UseBackColor = true;
                }
                if (nudHps != null) {
                    nudHps.Properties.Appearance.BackColor = Color.White;
                    nudHps.Properties.Appearance.Options.UseBackColor = true;
                }
                if (nudSh != null) {
                    nudSh.Properties.Appearance.BackColor = Color.White;
                    nudSh.Properties.Appearance.Options.UseBackColor = true;
                }
                // Limpar memória de cálculo
                if (memoCalculo_protecao_fixa != null) {
                    // Empties the report, so a stale result is not left beside cleared inputs.
                    memoCalculo_protecao_fixa.Text = "";
                }
            } catch (Exception ex) {
                LogHelper.Error("Erro ao limpar resultado", ex);
            }
        }

        private void BtnCopiaGrafico_Click(object sender, EventArgs e) {
            // Both branches build an off-screen bitmap, fill it with white and draw the plot with
            // its background colour turned white. They then draw the legend below and put the
            // image on the clipboard.
            try {
                // Without the plot control there is nothing to copy, so the user is told through
                // the status area and the method stops.
                if (plotCotas1 == null) {
                    AtualizarStatus("Erro", "Gráfico não disponível");
                    return;
                }

                // Verificar se há aviso visível
                bool temAviso = _avisoFixoProtecao != null && 
                               this.Controls.Contains(_avisoFixoProtecao) && 
                               _avisoFixoProtecao.Visible;

                // The warning counts only if it exists, is a direct child of the form's Controls
                // (Contains does not search nested containers) and is visible.
                if (temAviso) {
                    // Calcular área necessária para incluir gráfico + aviso
                    var plotScreenPos = plotCotas1.PointToScreen(Point.Empty);
                    var avisoScreenPos = _avisoFixoProtecao.PointToScreen(Point.Empty);
                    // The form's client origin on screen is subtracted from both screen positions,
                    // which puts the plot and the warning in one shared coordinate space.
                    var formScreenPos = this.PointToScreen(Point.Empty);

                    // Posições relativas ao formulário
                    var plotRelativePos = new Point(
                        plotScreenPos.X - formScreenPos.X,
                        plotScreenPos.Y - formScreenPos.Y
                    );
                    var avisoRelativePos = new Point(
                        avisoScreenPos.X - formScreenPos.X,
                        avisoScreenPos.Y - formScreenPos.Y
                    );

                    // Calcular área mínima que contém ambos
                    int minX = Math.Min(plotRelativePos.X, avisoRelativePos.X);
                    // The four values form the smallest box covering both controls. For example, a
                    // plot at (10,50) sized 600x400 and a warning at (10,460) sized 600x60 give
                    // minX 10, minY 50, maxX 610 and maxY 520, a 600x470 box.
                    int minY = Math.Min(plotRelativePos.Y, avisoRelativePos.Y);
                    int maxX = Math.Max(plotRelativePos.X + plotCotas1.Width, avisoRelativePos.X + _avisoFixoProtecao.Width);
                    int maxY = Math.Max(plotRelativePos.Y + plotCotas1.Height, avisoRelativePos.Y + _avisoFixoProtecao.Height);

                    int totalWidth = maxX - minX;
                    int totalHeight = maxY - minY;

                    // Espaço para legenda abaixo do gráfico
                    const int legendColumnWidth = 400;
                    // The legend sits 20 px from the left edge and 20 px below the captured area.
                    // The width term makes the image at least 400 + 2×20 = 440 px wide.
                    const int legendSpacing = 20;
                    // A fixed 180 px is reserved for the legend. DesenharLegenda's real height is
                    // not measured, so this value and the legend layout must be kept in step by
                    // hand.
                    const int legendBottomMargin = 180;

                    // Ajustar largura para incluir a largura da legenda
                    int finalWidth = Math.Max(totalWidth, legendColumnWidth + legendSpacing * 2);

                    // Altura: área do gráfico e aviso + espaço da legenda
                    int finalHeight = totalHeight + legendBottomMargin + legendSpacing;

                    // Criar bitmap com área calculada (gráfico + aviso)
                    using (var bitmap = new Bitmap(finalWidth, finalHeight)) {
                        // Continuing the example, the bitmap is max(600, 440) = 600 wide and 470 +
                        // 180 + 20 = 670 tall.
                        using (var g = Graphics.FromImage(bitmap)) {
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            // Any area not covered by the plot, the warning or the legend stays
                            // white in the copied image.
                            g.Clear(Color.White);

                            // Desenhar gráfico com fundo branco (não o cor bege do background)
                            using (var plotBmpWhite = new Bitmap(plotCotas1.Width, plotCotas1.Height)) {
                                // plotBmp holds the raw render of the control, and plotBmpWhite
                                // receives the recoloured copy.
                                using (var plotBmp = new Bitmap(plotCotas1.Width, plotCotas1.Height)) {
                                    // DrawToBitmap renders the control as it currently looks,
                                    // including its background colour.
                                    plotCotas1.DrawToBitmap(plotBmp, new Rectangle(0, 0, plotCotas1.Width, plotCotas1.Height));
                                    
                                    // Criar uma cópia com fundo branco, substituindo a cor bege
                                    using (var graphicsWhite = Graphics.FromImage(plotBmpWhite)) {
                                        // Every pixel is overwritten by the loop below, so this
                                        // clear only sets a starting state.
                                        graphicsWhite.Clear(Color.White);
                                        
                                        // Substituir cor bege por branco
                                        var backColorBeige = plotCotas1.BackColor;
                                        // Visits every pixel with GetPixel/SetPixel, so the time
                                        // taken grows with the plot area. Any pixel within 10 per
                                        // channel of the plot's BackColor becomes white, and all
                                        // other pixels are copied unchanged.
                                        for (int x = 0; x < plotBmp.Width; x++) {
                                            for (int y = 0; y < plotBmp.Height; y++) {
                                                var pixel = plotBmp.GetPixel(x, y);
                                                // Se a cor do pixel for similar a bege, substituir por branco
                                                if (IsSimilarColor(pixel, backColorBeige, 10)) {
                                                    plotBmpWhite.SetPixel(x, y, Color.White);
                                                } else {
                                                    plotBmpWhite.SetPixel(x, y, pixel);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Subtracting the box origin places the plot inside the bitmap. In
                                // the example, the plot lands at (0,0) and the warning at (0,410).
                                g.DrawImage(plotBmpWhite, plotRelativePos.X - minX, plotRelativePos.Y - minY);
                            }

                            // Desenhar aviso (mantendo cores originais)
                            using (var avisoBmp = new Bitmap(_avisoFixoProtecao.Width, _avisoFixoProtecao.Height)) {
                                // The warning is rendered as is, with no recolouring, so its own
                                // colours survive in the copy.
                                _avisoFixoProtecao.DrawToBitmap(avisoBmp, new Rectangle(0, 0, _avisoFixoProtecao.Width, _avisoFixoProtecao.Height));
                                g.DrawImage(avisoBmp, avisoRelativePos.X - minX, avisoRelativePos.Y - minY);
                            }

                            // Adicionar legenda abaixo do gráfico
                            int legendX = legendSpacing;
                            // The legend goes 20 px below the combined box, always at x = 20,
                            // whatever the horizontal position of the plot.
                            int legendY = totalHeight + legendSpacing;
                            DesenharLegenda(g, legendX, legendY, legendColumnWidth);
                        }

                        // The image is placed on the clipboard while the bitmap is still inside
                        // its using block.
                        Clipboard.SetImage(bitmap);
                        AtualizarStatus("Gráfico copiado", "Gráfico e aviso copiados para a área de transferência");
                    }
                } else {
                    // Copiar apenas o gráfico com fundo branco + legenda
                    // Espaço para legenda abaixo do gráfico
                    const int legendColumnWidth = 400;
                    // Same legend constants as the other branch. For example, a 300 px wide plot
                    // gives an image max(300, 440) = 440 px wide.
                    const int legendSpacing = 20;
                    const int legendBottomMargin = 180;
                    
                    // Largura: usar largura do gráfico ou da legenda (o que for maior)
                    int finalWidth = Math.Max(plotCotas1.Width, legendColumnWidth + legendSpacing * 2);
                    
                    // Altura: usar altura do gráfico + espaço da legenda
                    int finalHeight = plotCotas1.Height + legendBottomMargin + legendSpacing;
                    
                    // Height is the plot height plus 180 px reserved for the legend plus 20 px
                    // spacing.
                    using (var bitmap = new Bitmap(finalWidth, finalHeight)) {
                        using (var g = Graphics.FromImage(bitmap)) {
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            g.Clear(Color.White);

                            // Desenhar gráfico no canto superior esquerdo
                            using (var plotBmp = new Bitmap(plotCotas1.Width, plotCotas1.Height)) {
                                plotCotas1.DrawToBitmap(plotBmp, new Rectangle(0, 0, plotCotas1.Width, plotCotas1.Height));
                                
                                // Criar uma cópia com fundo branco, substituindo a cor bege
                                using (var plotBmpWhite = new Bitmap(plotCotas1.Width, plotCotas1.Height)) {
                                    using (var graphicsWhite = Graphics.FromImage(plotBmpWhite)) {
                                        graphicsWhite.Clear(Color.White);
                                        
                                        // Substituir cor bege por branco
                                        var backColorBeige = plotCotas1.BackColor;
                                        // Same per-pixel replacement of near-BackColor pixels as
                                        // in the warning branch, with the same tolerance of 10.
                                        for (int x = 0; x < plotBmp.Width; x++) {
                                            for (int y = 0; y < plotBmp.Height; y++) {
                                                var pixel = plotBmp.GetPixel(x, y);
                                                // Se a cor do pixel for similar a bege, substituir por branco
                                                if (IsSimilarColor(pixel, backColorBeige, 10)) {
                                                    plotBmpWhite.SetPixel(x, y, Color.White);
                                                } else {
                                                    plotBmpWhite.SetPixel(x, y, pixel);
                                                }
                                            }
                                        }
                                    }
                                    
                                    // With no warning to align, the plot is drawn at the bitmap
                                    // origin.
                                    g.DrawImage(plotBmpWhite, 0, 0);
                                }
                            }

                            // Adicionar legenda abaixo do gráfico
                            int legendX = legendSpacing;
                            // The legend starts 20 px below the bottom edge of the plot.
                            int legendY = plotCotas1.Height + legendSpacing;
                            DesenharLegenda(g, legendX, legendY, legendColumnWidth);
                        }

                        Clipboard.SetImage(bitmap);
                        AtualizarStatus("Gráfico copiado", "Gráfico e legenda copiados para a área de transferência");
                    }
                }
            } catch (Exception ex) {
                // Any failure is logged and also shown in the status area with the exception
                // message.
                LogHelper.Error("Erro ao copiar gráfico", ex);
                AtualizarStatus("Erro ao copiar gráfico", ex.Message);
            }
        }

        /// <summary>
        /// Verifica se duas cores são similares dentro de uma tolerância
        /// </summary>
        private bool IsSimilarColor(Color color1, Color color2, int tolerance) {
            // Compares the red, green and blue channels independently and ignores alpha. The
            // bounds are inclusive, so (245,245,220) against (240,240,215) differs by 5 per
            // channel and counts as similar at tolerance 10.
            return Math.Abs(color1.R - color2.R) <= tolerance &&
                   Math.Abs(color1.G - color2.G) <= tolerance &&
                   Math.Abs(color1.B - color2.B) <= tolerance;
        }

        /// <summary>
        /// Desenha a legenda explicativa
        /// </summary>
        private void DesenharLegenda(System.Drawing.Graphics g, int x, int y, int width) {
            // The fonts are created for each call and disposed at the end of the method.
            var fontTitle = new Font("Segoe UI", 10, FontStyle.Bold);
            var fontText = new Font("Segoe UI", 9, FontStyle.Regular);
            var fontSymbol = new Font("Segoe UI", 9, FontStyle.Bold);
            int lineHeight = 20;
            int padding = 10;
            // Layout flows top to bottom. currentY advances after each drawn row, starting 10 px
            // inside the given y.
            int currentY = y + padding;

            // Título
            var titleText = "Legenda - NBR ISO 13857";
            // The title is measured so that the next row starts below its real rendered height
            // instead of a fixed step.
            var titleSize = g.MeasureString(titleText, fontTitle);
            g.DrawString(titleText, fontTitle, Brushes.Black, x + padding, currentY);
            currentY += (int)titleSize.Height + 10;
            
            // Linha separadora
            g.DrawLine(Pens.Gray, x + padding, currentY, x + width - padding, currentY);
            // The width parameter is used only for the separator line. Text is drawn at fixed x
            // offsets and is not wrapped or clipped.
            currentY += 10;

            // HH
            g.DrawString("HH", fontSymbol, Brushes.Black, x + padding, currentY);
            // The description starts 40 px after the symbol. The HPS row below uses 50 px instead
            // of 40.
            g.DrawString(" - Altura da zona de perigo (mm)", fontText, Brushes.Black, x + padding + 40, currentY);
            currentY += lineHeight;
            g.DrawString("   Altura máxima que uma pessoa pode alcançar", fontText, Brushes.Gray, x + padding + 10, currentY);
            // Each entry is a bold symbol line followed by a grey explanation line, with 5 px of
            // extra space before the next entry.
            currentY += lineHeight + 5;

            // HPS
            g.DrawString("HPS", fontSymbol, Brushes.Blue, x + padding, currentY);
            g.DrawString(" - Altura da proteção (mm)", fontText, Brushes.Black, x + padding + 50, currentY);
            currentY += lineHeight;
            g.DrawString("   Altura da barreira de proteção", fontText, Brushes.Gray, x + padding + 10, currentY);
            currentY += lineHeight + 5;

            // SH
            g.DrawString("SH", fontSymbol, Brushes.Green, x + padding, currentY);
            g.DrawString(" - Distância horizontal de segurança (mm)", fontText, Brushes.Black, x + padding + 40, currentY);
            currentY += lineHeight;
            // The last line does not advance currentY, because nothing is drawn after it.
            g.DrawString("   Distância mínima entre proteção e zona de perigo", fontText, Brushes.Gray, x + padding + 10, currentY);
            
            // Fonts are released here, after all drawing is finished.
            fontTitle.Dispose();
            fontText.Dispose();
            fontSymbol.Dispose();
        }

		/// <summary>
		/// Changing a value resets that spin edit's background to white, the same reset
		/// LimparResultado applies to all three fields.
		/// </summary>
		private void Nud_ValueChanged(object sender, EventArgs e) {
            try {
                // A sender that is not a SpinEdit is ignored without error.
                var nud = sender as DevExpress.XtraEditors.SpinEdit;
                if (nud != null) {
                    nud.Properties.Appearance.BackColor = Color.White;
                    nud.Properties.Appearance.Options.UseBackColor = true;
                }
            } catch (Exception ex) {
                LogHelper.Error("Erro ao alterar valor NUD", ex);
            }
        }

        /// <summary>
        /// Verifica o aviso de proteção adicional ao alterar o HPS
        /// </summary>
        private void NudHps_ValueChanged_VerificarAviso(object sender, EventArgs e) {
            try {
                // Re-evaluates the additional-protection warning on every HPS change. Any failure
                // is logged and does not interrupt the edit.
                MostrarAvisoProtecaoAdicional();
            } catch (Exception ex) {
                LogHelper.Error("Erro ao verificar aviso de proteção adicional", ex);
            }
        }

        /// <summary>
        /// Processa atalhos de teclado do formulário
        /// </summary>
        private void FormApp_nr12_dist_seg_KeyDown(object sender, KeyEventArgs e) {
            // Errors raised while clearing fields are logged, so they cannot escape the key
            // handler.
            try {
                // Ctrl + L: Limpa os campos da aba ativa
                if (e.Control && e.KeyCode == Keys.L) {
                    // Ctrl+L clears only the tab that is currently selected. Any other selected
                    // tab is left untouched.
                    if (tabDistSeg != null) {
                        if (tabDistSeg.SelectedTab == tabAberturaRegular) {
                            LimparCamposAberturaRegular();
                        } else if (tabDistSeg.SelectedTab == tabPageSobreProtecao) {
                            LimparCamposProtecaoFixa();
                        }
                    }
                    // The key is marked handled whenever Ctrl+L is pressed, even when no tab
                    // matched or tabDistSeg is null.
                    e.Handled = true;
                }

            } catch (Exception ex) {
                LogHelper.Error("Erro no evento KeyDown", ex);
            }
        }
    }
}
