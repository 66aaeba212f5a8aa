/*
 * Builds a DevExpress report that summarises a SIL/PLr risk classification and opens it in a print
 * preview. VisualizarRelatorio hands the caller's selections, the sum, the results and the
 * optional chart bitmaps to CriarRelatorio. CriarRelatorio fills a top margin with the title, a
 * detail band with numbered sections, and a bottom margin with page numbers. The body has no
 * automatic layout: a running vertical coordinate, posY, goes into each Adicionar helper, which
 * places its controls at that Y and returns the next free Y. The calls must therefore run in the
 * order the content should appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Drawing;

namespace Gestao.Services
{
    /// <summary>
    /// Holds no fields, so each call builds an independent report from its arguments alone.
    /// </summary>
    public class RelatorioSilPlrService
    {
        /// <summary>
        /// Public entry point. ShowPreviewDialog is modal, so this call returns only after the user
        /// closes the preview window.
        /// </summary>
        public void VisualizarRelatorio(string severidade, string frequencia, string probabilidade,
                                   int somatoria, string resultadoSIL, string resultadoPLr,
                                   string severidadeSelecionada, string label27, string label28, string label29,
                                   Bitmap imagemPLr, Bitmap imagemSIL)
        {
            XtraReport relatorio = CriarRelatorio(severidade, frequencia, probabilidade, somatoria, resultadoSIL, resultadoPLr, severidadeSelecionada, label27, label28, label29, imagemPLr, imagemSIL);

            ReportPrintTool printTool = new ReportPrintTool(relatorio, false);
            printTool.ShowPreviewDialog();
        }

        /// <summary>
        /// Null or empty string arguments make their lines disappear, but somatoria is always
        /// printed. The section numbers depend on which optional sections are present.
        /// </summary>
        private XtraReport CriarRelatorio(string severidade, string frequencia, string probabilidade,
                                             int somatoria, string resultadoSIL, string resultadoPLr,
                                             string severidadeSelecionada, string label27, string label28, string label29,
                                             Bitmap imagemPLr, Bitmap imagemSIL)
        {
            XtraReport relatorio = new XtraReport();
            // The margins are in report units. With the default hundredths of an inch, A4 is 827
            // wide, so 727 remains for content and the 700-wide labels used throughout fit inside
            // it.
            relatorio.Margins = new DevExpress.Drawing.DXMargins(50, 50, 50, 50);
            relatorio.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            relatorio.Landscape = false;

            // ==========================================
            // CABEÇALHO
            // ==========================================
            TopMarginBand topMargin = new TopMarginBand { HeightF = 60 };

            // The title sits at Y 0 and the subtitle at Y 30. Both fit inside the 60-high top
            // margin band, which repeats on every printed page.
            XRLabel lblTitulo = new XRLabel
            {
                Text = "RELATÓRIO TÉCNICO - SIL/PLr",
                Font = new Font("Segoe UI", 16, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0, 0, 700, 30),
                TextAlignment = TextAlignment.TopCenter
            };

            XRLabel lblSubtitle = new XRLabel
            {
                Text = "Safety Integrity Level / Performance Level",
                Font = new Font("Segoe UI", 10, FontStyle.Italic),
                BoundsF = new System.Drawing.RectangleF(0, 30, 700, 20),
                TextAlignment = TextAlignment.TopCenter
            };

            topMargin.Controls.Add(lblTitulo);
            topMargin.Controls.Add(lblSubtitle);

            // ==========================================
            // RODAPÉ
            // ==========================================
            BottomMarginBand bottomMargin = new BottomMarginBand { HeightF = 50 };

            // [Page#] and [TotalPages#] are placeholders that the report engine replaces on each
            // page, for example "2 de 3".
            XRLabel lblPagina = new XRLabel
            {
                Text = "[Page#] de [TotalPages#]",
                Font = new Font("Segoe UI", 9),
                BoundsF = new System.Drawing.RectangleF(0, 20, 700, 20),
                TextAlignment = TextAlignment.TopCenter
            };

            bottomMargin.Controls.Add(lblPagina);
          
            // ==========================================
            // CORPO DO RELATÓRIO
            // ==========================================
            DetailBand detail = new DetailBand { HeightF = 1200 };
            // The detail band is asked to stay on one page where possible. The explicit page
            // breaks added further down still split it.
            detail.KeepTogether = true;

            // Bands must be registered with the report. Controls added to detail afterwards still
            // appear because the same band object is filled in.
            relatorio.Bands.AddRange(new Band[] { topMargin, detail, bottomMargin });

            // Y offset inside the detail band. Every helper returns the updated value and it must
            // be reassigned each time, or later controls would overlap earlier ones.
            float posY = 0;

            // The counter increments before each section heading, so the numbering is consecutive.
            // When no image is given, the conclusion becomes section 4 instead of 5.
            int contador = 0;

            XRPageBreak pageBreak = null; // para reutilização

            // ==========================================
            // SEÇÃO 1: DEFINIÇÕES - SIL E PLr
            // ==========================================
            contador++;
            // A heading takes 30 units, so posY moves from 0 to 30.
            posY = AdicionarSecao(detail, $"{contador}. DEFINIÇÕES", posY);

            posY = AdicionarTexto(detail, "SIL (Safety Integrity Level):", posY, true, 11);
            posY = AdicionarTexto(detail, "O Safety Integrity Level (SIL) é um índice numérico que define " +
                "o nível de integridade de segurança necessário para um Sistema Instrumentado de Segurança (SIS). " +
                "Os valores de SIL variam de 1 a 4, sendo SIL 4 o mais rigoroso.", posY, false, 10);
            // Adds a small gap between the SIL and PLr definitions. The later 15-unit additions
            // separate whole sections.
            posY += 5;

            posY = AdicionarTexto(detail, "PLr (Performance Level):", posY, true, 11);
            posY = AdicionarTexto(detail, "O Performance Level (PLr) é um índice que define o nível de desempenho necessário " +
                "para sistemas de segurança em máquinas, conforme a norma ISO 13849. " +
                "Os valores de PLr variam de a até e, sendo PLr e o mais rigoroso.", posY, false, 10);
            posY += 15;

            // ==========================================
            // SEÇÃO 2: ESCOLHAS REALIZADAS
            // ==========================================
            contador++;
            posY = AdicionarSecao(detail, $"{contador}. ESCOLHAS REALIZADAS", posY);

            // Only non-empty selections get a two-column label/value row, each 22 units tall.
            if (!string.IsNullOrEmpty(severidade))
            {
                posY = AdicionarLinha(detail, "Severidade (S):", severidade, posY);
            }

            if (!string.IsNullOrEmpty(frequencia))
            {
                posY = AdicionarLinha(detail, "Frequência (F):", frequencia, posY);
            }

            if (!string.IsNullOrEmpty(probabilidade))
            {
                posY = AdicionarLinha(detail, "Probabilidade (P):", probabilidade, posY);
            }

            if (!string.IsNullOrEmpty(severidadeSelecionada))
            {
                posY = AdicionarLinha(detail, "Severidade Selecionada:", severidadeSelecionada, posY);
            }

            if (!string.IsNullOrEmpty(label27))
            {
                // The three label values are printed as single full-width dark blue lines with
                // their own caption, unlike the two-column rows above.
                posY = AdicionarTexto(detail, $"Frequência: {label27}", posY, false, 10, Color.DarkBlue);
            }

            if (!string.IsNullOrEmpty(label28))
            {
                posY = AdicionarTexto(detail, $"Probabilidade: {label28}", posY, false, 10, Color.DarkBlue);
            }

            if (!string.IsNullOrEmpty(label29))
            {
                posY = AdicionarTexto(detail, $"Capacidade de Evitar: {label29}", posY, false, 10, Color.DarkBlue);
            }

            posY += 15;

            // ==========================================
            // SEÇÃO 3: CÁLCULO REALIZADO
            // ==========================================
            contador++;
            posY = AdicionarSecao(detail, $"{contador}. CÁLCULO REALIZADO", posY);

            // Printed in bold even when the sum is zero, because no emptiness check applies to an
            // int.
            posY = AdicionarLinha(detail, $"Somatória (Frequência + Probabilidade + Capacidade de Evitar):", somatoria.ToString(), posY, true);
            posY += 5;

            if (!string.IsNullOrEmpty(resultadoSIL))
            {
                // The SIL result is red and the PLr result is blue. Each row appears only when its
                // string is non-empty.
                posY = AdicionarLinha(detail, $"Resultado SIL:", resultadoSIL, posY, true, Color.Red);
            }

            if (!string.IsNullOrEmpty(resultadoPLr))
            {
                posY = AdicionarLinha(detail, $"Resultado PLr:", resultadoPLr, posY, true, Color.Blue);
            }

            posY += 15;

            // ==========================================
            // SEÇÃO 4: IMAGENS (GRÁFICOS)
            // ==========================================
            if (imagemPLr != null || imagemSIL != null)
            {
                contador++;
                // The break sits at the current posY, so the illustrations heading starts a new
                // page. The break exists only when at least one bitmap was supplied.
                pageBreak = new XRPageBreak();
                pageBreak.LocationF = new PointF(0, posY);
                detail.Controls.Add(pageBreak);
                posY = AdicionarSecao(detail, $"{contador}. ILUSTRAÇÕES", posY);

                if (imagemPLr != null)
                {
                    posY = AdicionarTexto(detail, "Performance Level (PLr):", posY, true, 11);
                    // The caption is placed first and the image directly below the Y returned for
                    // it. Each image is followed by 10 more units beyond the helper's own 10.
                    posY = AdicionarImagem(detail, imagemPLr, posY);
                    posY += 10;
                }

                if (imagemSIL != null)
                {
                    posY = AdicionarTexto(detail, "Safety Integrity Level (SIL):", posY, true, 11);
                    posY = AdicionarImagem(detail, imagemSIL, posY);
                    posY += 10;
                }
            }

            // ==========================================
            // SEÇÃO 5: CONCLUSÃO
            // ==========================================
            contador++;
            // The conclusion always starts on a new page, whether or not the illustrations section
            // was added.
            pageBreak = new XRPageBreak();
            pageBreak.LocationF = new PointF(0, posY);
            detail.Controls.Add(pageBreak);
            posY = AdicionarSecao(detail, $"{contador}. CONCLUSÃO", posY);

            // The ?? operator replaces only null. An empty severidade still prints as "Severidade:
            // ," here, even though the rows above skipped it.
            string conclusao = $"Com base nas escolhas realizadas (Severidade: {severidade ?? "N/A"}, " +
                              $"Frequência: {frequencia ?? "N/A"}, Probabilidade: {probabilidade ?? "N/A"}), " +
                              $"obteve-se uma somatória de {somatoria}. ";

            // The result sentences are appended only when their strings are non-empty, so the
            // conclusion may end right after the sentence about the sum.
            if (!string.IsNullOrEmpty(resultadoSIL))
            {
                conclusao += $"O Sistema Instrumentado de Segurança requer SIL {resultadoSIL}. ";
            }

            if (!string.IsNullOrEmpty(resultadoPLr))
            {
                conclusao += $"O sistema de segurança requer PLr {resultadoPLr}.";
            }

            posY = AdicionarTexto(detail, conclusao, posY, false, 10);
            posY += 20;

            // An underscore line followed by a grey caption forms a signature area at the end of
            // the conclusion.
            posY = AdicionarTexto(detail, "_________________________________________", posY, false, 10);
            posY = AdicionarTexto(detail, "Responsável Técnico", posY, false, 10, Color.Gray);

            return relatorio;
        }

        /// <summary>
        /// Draws a 14pt bold dark blue heading, 25 high, across the full 700 width. Returning posY
        /// + 30 leaves a 5-unit gap below it.
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY)
        {
            XRLabel lblSecao = new XRLabel
            {
                Text = titulo,
                Font = new Font("Segoe UI", 14, FontStyle.Bold),
                ForeColor = Color.DarkBlue,
                BoundsF = new System.Drawing.RectangleF(0, posY, 700, 25),
                Padding = new PaddingInfo(0, 0, 5, 0)
            };

            band.Controls.Add(lblSecao);
            return posY + 30;
        }

        /// <summary>
        /// Lays out a two-column row: the label at X 0 and the value at X 350, each 350 wide and 20
        /// high. Both share the font size (10 bold or 9 regular) and the colour, which defaults to
        /// black. The return of posY + 22 leaves 2 units before the next row.
        /// </summary>
        private float AdicionarLinha(DetailBand band, string label, string valor, float posY,
                                     bool negrito = false, Color? corTexto = null)
        {
            XRLabel lblLabel = new XRLabel
            {
                Text = label,
                Font = new Font("Segoe UI", negrito ? 10 : 9, negrito ? FontStyle.Bold : FontStyle.Regular),
                ForeColor = corTexto ?? Color.Black,
                BoundsF = new System.Drawing.RectangleF(0, posY, 350, 20),
                Padding = new PaddingInfo(5, 0, 2, 0)
            };

            XRLabel lblValor = new XRLabel
            {
                Text = valor,
                Font = new Font("Segoe UI", negrito ? 10 : 9, negrito ? FontStyle.Bold : FontStyle.Regular),
                ForeColor = corTexto ?? Color.Black,
                BoundsF = new System.Drawing.RectangleF(350, posY, 350, 20),
                Padding = new PaddingInfo(5, 0, 2, 0)
            };

            band.Controls.Add(lblLabel);
            band.Controls.Add(lblValor);

            return posY + 22;
        }

        private float AdicionarTexto(DetailBand band, string texto, float posY, bool negrito, float tamanho,
                                    Color? corTexto = null)
        {
            // Full-width text with word wrap. The label is created with a 20-unit height, and the
            // returned position is computed from it.
            XRLabel lblTexto = new XRLabel
            {
                Text = texto,
                Font = new Font("Segoe UI", tamanho, negrito ? FontStyle.Bold : FontStyle.Regular),
                ForeColor = corTexto ?? Color.Black,
                BoundsF = new System.Drawing.RectangleF(0, posY, 700, 20),
                Padding = new PaddingInfo(5, 5, 2, 0),
                WordWrap = true,
                AutoWidth = true
            };

            band.Controls.Add(lblTexto);
            // HeightF is read immediately after creation, so it is the 20 set in BoundsF, and the
            // next element starts 25 units lower whatever the text length.
            return posY + lblTexto.HeightF + 5;
        }

        private float AdicionarImagem(DetailBand band, Bitmap imagem, float posY)
        {
            // Images are scaled to fit a 600 × 400 box.
            float maxWidth = 600;
            float maxHeight = 400;

            float ratioWidth = maxWidth / imagem.Width;
            float ratioHeight = maxHeight / imagem.Height;
            // Taking the smaller ratio keeps the aspect ratio and fits both limits. A 1200 × 400
            // bitmap gives ratios 0.5 and 1.0, so it becomes 600 × 200. A 300 × 100 bitmap gives 2
            // and 4, so it is enlarged to 600 × 200.
            float ratio = Math.Min(ratioWidth, ratioHeight);

            float newWidth = imagem.Width * ratio;
            float newHeight = imagem.Height * ratio;

            // StretchImage fills the computed size, which already has the bitmap's proportions, so
            // no distortion results. X 50 centres the 600-wide maximum within the 700-wide content
            // area.
            XRPictureBox picImagem = new XRPictureBox
            {
                ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(imagem),
              LocationF = new PointF(50, posY),  // X=50px de margem esquerda
                SizeF = new System.Drawing.SizeF(newWidth, newHeight),
                Sizing = ImageSizeMode.StretchImage
            };

            band.Controls.Add(picImagem);
            // Advances past the scaled height plus a 10-unit gap, so a 200-high image at posY 100
            // returns 310.
            return posY + newHeight + 10;
        }
    }
}
