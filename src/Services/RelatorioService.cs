/*
 * Builds a DevExpress report from a calculation input and its result, then either shows it in a
 * modal preview or exports it to a PDF the user picks and opens that file. Both public methods
 * check their arguments and hand layout to CriarRelatorio, which places every label at absolute
 * coordinates. A running vertical offset, posY, passes through AdicionarSecao and AdicionarLinha,
 * and each returns the offset for the next element, so the order of calls in CriarRelatorio is the
 * order on the page. A counter numbers only the sections actually emitted, and a page break starts
 * the conclusion and signature block on a new page.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using Gestao.Models;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço para geração de relatórios em PDF usando DevExpress XtraReports
    /// </summary>
    public class RelatorioService
    {
        /// <summary>
        /// Gera um relatório PDF para um cálculo de dimensionamento
        /// </summary>
        public void VisualizarRelatorio(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            // Both models are read unconditionally while the report is built, so a null is
            // rejected before any layout work starts.
            if (entrada == null || resultado == null)
            {
                throw new ArgumentNullException("Entrada e resultado são obrigatórios");
            }

            // The report is rebuilt from scratch on every call; nothing is cached between a
            // preview and a later export.
            var report = CriarRelatorio(entrada, resultado);

            // Exibir visualização na tela
            var preview = new ReportPrintTool(report);
            // The preview dialog is modal, so this method returns only after the user closes it.
            preview.ShowPreviewDialog();
        }

        /// <summary>
        /// Gera um PDF e salva em arquivo
        /// </summary>
        public string GerarRelatorioPDF(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            if (entrada == null || resultado == null)
            {
                throw new ArgumentNullException("Entrada e resultado são obrigatórios");
            }

            // The report is built before the save dialog opens, so a cancelled dialog still pays
            // the cost of building it.
            var report = CriarRelatorio(entrada, resultado);

            // Selecionar caminho e salvar
            using (var saveDialog = new System.Windows.Forms.SaveFileDialog())
            {
                saveDialog.Filter = "PDF Files|*.pdf";
                saveDialog.Title = "Salvar Relatório PDF";
                // The default name joins a prefix, the machine name with spaces turned into
                // underscores ("Calculo" when the machine is null), and a yyyyMMdd_HHmmss
                // timestamp, so repeated exports of the same machine get distinct names.
                saveDialog.FileName = $"Comando_Bimanual_{entrada.Maquina?.Replace(" ", "_") ?? "Calculo"}_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";

                // Any result other than OK (Cancel, closing the window) skips the export and falls
                // through to the null return.
                if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // Export and the shell launch that follows share one try block. If the
                        // file is written but cannot be opened, the error is still reported and
                        // rethrown, and the path is not returned.
                        report.ExportToPdf(saveDialog.FileName);

                        // Abrir o PDF
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(saveDialog.FileName) { UseShellExecute = true });

                        return saveDialog.FileName;
                    }
                    catch (Exception ex)
                    {
                        // The message box tells the user, and the rethrow still lets the caller
                        // see the original exception with its stack trace intact.
                        System.Windows.Forms.MessageBox.Show(
                            $"Erro ao gerar PDF: {ex.Message}",
                            "Erro",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                        throw;
                    }
                }
            }

            // Null means the user cancelled; a successful export returns the full path chosen in
            // the dialog.
            return null;
        }

        /// <summary>
        /// Cria o relatório DevExpress com todos os dados do cálculo
        /// </summary>
        private XtraReport CriarRelatorio(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            var report = new XtraReport();

            // Configurações da página
            report.Margins = new DXMargins(50, 50, 50, 50);
            // Paper is A4 portrait with 50-unit margins on every side. The 700-wide labels below
            // are sized to fit inside that printable width.
            report.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4; // A4 em vez de Letter
            report.Landscape = false; // Portrait

            // Cabeçalho
            var topMarginBand = new TopMarginBand { HeightF = 50 };
            var BottomMarginBand = new BottomMarginBand { HeightF = 50 };
            // All body content is placed in this one detail band at explicit Y offsets.
            // KeepTogether asks the renderer not to split the band's content across pages where it
            // can avoid it.
            var detailBand = new DetailBand { HeightF = 1200 }; // Altura grande para conteúdo
            detailBand.KeepTogether = true;
            // The title sits in the top margin band and the footer in the bottom margin band, so
            // both repeat on every page, while the detail band holds the body.
            report.Bands.AddRange(new Band[] { topMarginBand, detailBand, BottomMarginBand });

            // Título do Relatório
            var lblTitulo = new XRLabel
            {
                Text = "RELATÓRIO TÉCNICO - COMANDO BIMANUAL",
                Font = new DXFont("Segoe UI", 16, DXFontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0, 0, 700, 30),
                TextAlignment = TextAlignment.TopCenter
            };
            // The title takes Y 0 to 30 and the subtitle 30 to 50, so the two together fill the
            // 50-unit top margin exactly.
            topMarginBand.Controls.Add(lblTitulo);

            var lblSubtitulo = new XRLabel
            {
                Text = "Cálculo de Distância Mínima de Separação - ISO 13855 / ISO 13851 / NR-12",
                Font = new DXFont("Segoe UI", 10, DXFontStyle.Italic),
                BoundsF = new System.Drawing.RectangleF(0, 30, 700, 20),
                TextAlignment = TextAlignment.TopCenter
            };
            topMarginBand.Controls.Add(lblSubtitulo);

            // posY is the next free Y in the detail band, and secao is the number given to the
            // next emitted section.
            float posY = 0;
            int secao = 0;

            // Seção 1: Identificação do Projeto
            secao++;
            // Section 1 traced from posY 0: the heading returns 25, then Cliente 45, Máquina 65,
            // Área 85 and Data 105. An optional Responsável line gives 125, and the closing gap
            // adds 10.
            posY = AdicionarSecao(detailBand, $"{secao}. IDENTIFICAÇÃO DO PROJETO", posY);
            posY = AdicionarLinha(detailBand, "Cliente:", entrada.Cliente ?? "Não informado", posY);
            posY = AdicionarLinha(detailBand, "Máquina/Equipamento:", entrada.Maquina ?? "Não informado", posY);
            posY = AdicionarLinha(detailBand, "Área/Local:", entrada.LocalInstalacao ?? "Não informado", posY);
            posY = AdicionarLinha(detailBand, "Data da Avaliação:", entrada.DataAvaliacao.ToString("dd/MM/yyyy"), posY);
            // The technical-responsible line is left out entirely rather than shown as "Não
            // informado", so later lines shift up by 20.
            if (!string.IsNullOrEmpty(entrada.ResponsavelTecnico))
            {
                posY = AdicionarLinha(detailBand, "Responsável Técnico:", entrada.ResponsavelTecnico, posY);
            }
            posY += 10;

            // Seção 2: Tipo de Penetração
            secao++;
            posY = AdicionarSecao(detailBand, $"{secao}. TIPO DE PENETRAÇÃO (ISO 13855 §10)", posY);
            // Any value other than Impede_10_2 is labelled as the §10.1 case, so an unexpected
            // enum value falls into that branch.
            var tipoPenetracao = entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2
                ? "§10.2 - Impede penetração (com anteparo fixo)"
                : "§10.1 - Não impede penetração (cálculo completo)";
            posY = AdicionarLinha(detailBand, "Tipo:", tipoPenetracao, posY);
            // The barrier confirmation matters only for the §10.2 case, so it is printed only
            // there, as a tick or a cross.
            if (entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2)
            {
                posY = AdicionarLinha(detailBand, "Confirmação Anteparo:", entrada.ConfirmacaoAnteparo ? "✓ Confirmado" : "✗ Não confirmado", posY);
            }
            posY += 10;

            // Seção 3: Parâmetros do Cálculo
            secao++;
            posY = AdicionarSecao(detailBand, $"{secao}. PARÂMETROS DO CÁLCULO", posY);
            posY = AdicionarLinha(detailBand, "Fator K (velocidade):", $"{entrada.FatorK_mm_s} mm/s", posY);
            // The justification appears only when K is exactly 1600 and some justification text
            // exists; any other K hides it even if text was entered.
            if (entrada.FatorK_mm_s == 1600 && !string.IsNullOrEmpty(entrada.JustificativaK1600))
            {
                posY = AdicionarLinha(detailBand, "Justificativa K=1600:", entrada.JustificativaK1600, posY);
            }
            posY = AdicionarLinha(detailBand, "Tempo T:", $"{entrada.TempoResposta_T_ms} ms", posY);
            posY = AdicionarLinha(detailBand, "Tolerância tF:", $"{entrada.ToleranciaTempoResposta_tF_ms} ms", posY);
            // Milliseconds are divided by 1000 as a decimal and shown to three places, so 250 ms
            // prints as 0.250 s.
            posY = AdicionarLinha(detailBand, "Tempo Total:", $"{entrada.TempoTotal_ms} ms ({entrada.TempoTotal_ms / 1000m:F3} s)", posY);
            posY = AdicionarLinha(detailBand, "DDS:", $"{entrada.DDS_mm} mm", posY);
            posY = AdicionarLinha(detailBand, "Z Total:", $"{entrada.ZTotal_mm} mm", posY);
            // The null-conditional check treats a null list and an empty list alike: no "Fatores
            // Z" heading and no indented rows.
            if (entrada.FatoresZ?.Any() == true)
            {
                posY = AdicionarLinha(detailBand, "Fatores Z:", "", posY);
                foreach (var fatorZ in entrada.FatoresZ)
                {
                    posY = AdicionarLinha(detailBand, $"  - {fatorZ.Descricao}:", $"{fatorZ.Valor_mm} mm", posY);
                }
            }
            posY += 10;

            // Seção 4: Resultado do Cálculo
            secao++;
            posY = AdicionarSecao(detailBand, $"{secao}. RESULTADO DO CÁLCULO", posY);
            posY = AdicionarLinha(detailBand, "Fórmula:", "S = (K × T) + DDS + Z", posY);
            // The time shown is the result's TempoTotalUtilizado_s, not the input milliseconds.
            // With K 1600 and 0.300 s the line reads "S = (1600 × 0.300) + DDS + Z" with the input
            // values filled in.
            posY = AdicionarLinha(detailBand, "Cálculo:", $"S = ({entrada.FatorK_mm_s} × {resultado.TempoTotalUtilizado_s:F3}) + {entrada.DDS_mm} + {entrada.ZTotal_mm}", posY);
            // S is printed from the result object, not recomputed here. The highlight flag draws
            // both columns in bold dark red.
            posY = AdicionarLinha(detailBand, "DISTÂNCIA MÍNIMA DE SEPARAÇÃO (S):", $"{resultado.DistanciaMinima_S_mm:F2} mm", posY, destaque: true);
            posY += 10;

            // Seção 5: Condições de Instalação
            secao++;
            posY = AdicionarSecao(detailBand, $"{secao}. CONDIÇÕES DE INSTALAÇÃO (ISO 13851)", posY);
            posY = AdicionarLinha(detailBand, "Altura dos botões:", $"{entrada.AlturaBotoes_mm} mm", posY);
            posY = AdicionarLinha(detailBand, "Distância entre botões:", $"{entrada.DistanciaEntreBotoes_mm} mm", posY);
            posY = AdicionarLinha(detailBand, "Performance Level:", entrada.PerformanceLevel ?? "Não informado", posY);
            // The description is shown only when a step exists and the text has non-whitespace
            // characters.
            if (entrada.ExisteDesnivel)
            {
                posY = AdicionarLinha(detailBand, "Desnível/Plataforma:", "Sim", posY);
                if (!string.IsNullOrWhiteSpace(entrada.DescricaoReferenciaPiso))
                {
                    posY = AdicionarLinha(detailBand, "Descrição:", entrada.DescricaoReferenciaPiso, posY);
                }
            }
            posY += 10;

            // Seção 6: Avisos
            if (resultado.Avisos?.Any() == true)
            {
                // Optional sections increment the counter only when they are emitted. Without
                // warnings, details or attachments, the conclusion becomes section 6.
                secao++;
                posY = AdicionarSecao(detailBand, $"{secao}. AVISOS E OBSERVAÇÕES", posY);
                foreach (var aviso in resultado.Avisos)
                {
                    posY = AdicionarLinha(detailBand, "", aviso, posY);
                }
                posY += 10;
            }

            // Seção 7: Detalhamento do Cálculo
            if (resultado.DetalhamentoCalculo?.Any() == true)
            {
                secao++;
                posY = AdicionarSecao(detailBand, $"{secao}. DETALHAMENTO DO CÁLCULO", posY);
                // All detail lines go into one monospaced multiline label that can grow downward
                // when rendered.
                var lblDetalhe = new XRLabel
                {
                    Text = string.Join("\n", resultado.DetalhamentoCalculo),
                    Font = new DXFont("Consolas", 9),
                    BoundsF = new System.Drawing.RectangleF(10, posY, 680, 200),
                    Multiline = true,
                    CanGrow = true
                };
                detailBand.Controls.Add(lblDetalhe);
                // The offset advances by the label's set height, so this adds 200 + 10 = 210
                // whatever the line count.
                posY += lblDetalhe.HeightF + 10;
            }

            // Seção 8: Anexos (se houver)
            if (entrada.Anexos?.Any() == true)
            {
                secao++;
                posY = AdicionarSecao(detailBand, $"{secao}. ANEXOS E EVIDÊNCIAS", posY);

                foreach (var anexo in entrada.Anexos)
                {
                    // Each attachment gets a name/type/size row. The size comes from
                    // FormatarTamanho, for example 2048 bytes giving "2 KB".
                    posY = AdicionarLinha(detailBand, $"  - {anexo.NomeArquivo}:", $"{anexo.TipoArquivo} ({FormatarTamanho(anexo.TamanhoBytes)})", posY);

                    // Se for foto, tenta adicionar ao relatório
                    if (anexo.TipoArquivo == "Foto" && File.Exists(anexo.CaminhoCompleto))
                    {
                        try
                        {
                            // A photo that exists on disk becomes a 600x200 picture at X 50,
                            // zoomed to fit while keeping its proportions.
                            var picBox = new XRPictureBox
                            {
                                ImageSource = ImageSource.FromFile(anexo.CaminhoCompleto),
                                LocationF = new System.Drawing.PointF(50, posY),
                                SizeF = new System.Drawing.SizeF(600, 200),
                                Sizing = ImageSizeMode.ZoomImage,
                                Name = $"pic_{anexo.NomeArquivo.Replace(" ", "_")}"
                            };
                            detailBand.Controls.Add(picBox);
                            // Moving 205 leaves a 5-unit gap under the 200-high picture. A photo
                            // that fails to load falls back to the same 10-unit gap as other
                            // attachments.
                            posY += 205;
                        }
                        catch (Exception)
                        {
                            // Se falhar ao carregar imagem, apenas mostra nome
                            posY += 10;
                        }
                    }
                    else
                    {
                        posY += 10;
                    }
                }
                posY += 10;
            }

            // NOVA PÁGINA PARA CONCLUSÃO E ASSINATURA
            secao++;
            // The break is placed at the current offset, so the conclusion heading placed at that
            // same offset starts at the top of the next page.
            var pageBreak = new XRPageBreak
            {
                LocationF = new System.Drawing.PointF(0, posY)
            };
            detailBand.Controls.Add(pageBreak);

            // Conclusão (começa no topo da nova página)
            posY = AdicionarSecao(detailBand, $"{secao}. CONCLUSÃO", posY);
            // The conclusion repeats S to two decimal places and falls back to the word
            // "especificada" when no machine name was given.
            var textoConclusao = $"Com base nos cálculos realizados conforme ISO 13855, ISO 13851 e NR-12, " +
                $"a distância mínima de separação S = {resultado.DistanciaMinima_S_mm:F2} mm foi determinada " +
                $"para garantir a segurança na operação do comando bimanual instalado na máquina {entrada.Maquina ?? "especificada"}.";
            var lblConclusao = new XRLabel
            {
                Text = textoConclusao,
                Font = new DXFont("Segoe UI", 10, DXFontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 680, 60),
                TextAlignment = TextAlignment.TopJustify,
                Multiline = true,
                CanGrow = true
            };
            detailBand.Controls.Add(lblConclusao);
            // As with the details label, this advances by the set height, 60 + 10, not by any
            // growth at render time.
            posY += lblConclusao.HeightF + 10;

            // Assinatura
            var lblAssinatura = new XRLabel
            {
                Text = "________________________________________",
                Font = new DXFont("Segoe UI", 10, DXFontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 400, 20),
                TextAlignment = TextAlignment.TopLeft
            };
            detailBand.Controls.Add(lblAssinatura);
            // The signature underline is 20 high, and the 25-unit step leaves 5 units before the
            // three-line name block.
            posY += 25;

            // The three lines are split by newline characters, which Multiline renders as separate
            // lines inside a 50-high box.
            var lblNome = new XRLabel
            {
                Text = "Carlos Modelo Pereira\nEngenheiro Mecânico\nCREA-XX: XX-000000/D",
                Font = new DXFont("Segoe UI", 10, DXFontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 400, 50),
                TextAlignment = TextAlignment.TopLeft,
                Multiline = true
            };
            detailBand.Controls.Add(lblNome);
            posY += 55;

            // Rodapé
            var lblRodape = new XRLabel
            {
                Text = $"Relatório gerado em {DateTime.Now:dd/MM/yyyy HH:mm:ss} - Sistema de Gestão RenteTec",
                Font = new DXFont("Segoe UI", 8),
                BoundsF = new System.Drawing.RectangleF(0, BottomMarginBand.HeightF - 40, 700, 15),
                TextAlignment = TextAlignment.TopCenter
            };
            BottomMarginBand.Controls.Add(lblRodape);

            // Número da página
            var lblPagina = new XRLabel
            {
                Font = new DXFont("Segoe UI", 9, DXFontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0, BottomMarginBand.HeightF - 20, 700, 20),
                TextAlignment = TextAlignment.TopCenter,
                Padding = new DevExpress.XtraPrinting.PaddingInfo(0f, 0f, 5f, 0f, 96f)
            };
            // The page label has no static text; the expression fills it before printing with the
            // current and total page numbers, for example "2 de 3".
            lblPagina.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Page#] de [TotalPages#]"));
            BottomMarginBand.Controls.Add(lblPagina);

            return report;
        }

        /// <summary>
        /// Draws a bold dark-blue heading 20 high at X 10 and returns posY + 25, leaving a 5-unit
        /// gap before the first row. The page-break flag is accepted but not read.
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY, bool adicionarQuebraDePagina = false)
        {
            var lblTitulo = new XRLabel
            {
                Text = titulo,
                Font = new DXFont("Segoe UI", 11, DXFontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(10, posY, 680, 20),
                ForeColor = System.Drawing.Color.DarkBlue
            };
            band.Controls.Add(lblTitulo);
            return posY + 25;
        }

        /// <summary>
        /// Draws one row as two labels on the same Y: the caption in a 250-wide column at X 20 and
        /// the value in a 400-wide column at X 270.
        /// </summary>
        private float AdicionarLinha(DetailBand band, string label, string valor, float posY, bool destaque = false)
        {
            var lblLabel = new XRLabel
            {
                Text = label,
                Font = new DXFont("Segoe UI", 10, destaque ? DXFontStyle.Bold : DXFontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(20, posY, 250, 18),
                ForeColor = destaque ? System.Drawing.Color.DarkRed : System.Drawing.Color.Black
            };
            band.Controls.Add(lblLabel);

            var lblValor = new XRLabel
            {
                Text = valor,
                Font = new DXFont("Segoe UI", 10, destaque ? DXFontStyle.Bold : DXFontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(270, posY, 400, 18),
                ForeColor = destaque ? System.Drawing.Color.DarkRed : System.Drawing.Color.Black
            };
            band.Controls.Add(lblValor);

            // Each row uses 18 units of height plus a 2-unit gap, so a section of n rows takes
            // 20·n below its heading.
            return posY + 20;
        }

        /// <summary>
        /// Picks the largest unit the value reaches. Under 1024 bytes prints raw, so 512 gives "512
        /// B".
        /// </summary>
        private string FormatarTamanho(long bytes)
        {
            if (bytes < 1024) return $"{bytes} B";
            // Division here is on integers and truncates, so 1536 bytes shows as "1 KB".
            if (bytes < 1024 * 1024) return $"{bytes / 1024:N0} KB";
            // Dividing by a double keeps the fraction, so 5,242,880 bytes gives 5.0 MB, with the
            // decimal separator set by the current culture.
            return $"{bytes / (1024.0 * 1024):N1} MB";
        }
    }
}
