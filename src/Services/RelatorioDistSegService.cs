/*
 * Builds a safety-distance analysis report entirely in code with DevExpress XtraReports and opens
 * it in a print preview. The public method forwards its inputs unchanged to a private builder and
 * shows the report that comes back. The builder places every control into one detail band by hand,
 * passing a running vertical offset through three small helpers; each helper adds a label and
 * returns the next free position. Sections are numbered as they are emitted, so the numbering
 * depends on which optional blocks appear, and page breaks separate the main sections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Gestao.Services
{
    public class RelatorioDistSegService
    {
        /// <summary>
        /// Parameters may be null, empty or non-positive; each such item is simply left out of the
        /// report rather than rejected. Images are only referenced by the report, so they must stay
        /// usable until the preview is closed.
        /// </summary>
        public void VisualizarRelatorio(
            string tabelaUso,
            string modoCalculo,
            decimal? hhInformado,
            decimal? hpsInformado,
            decimal? shInformado,
            decimal? hhUsado,
            decimal? hpsUsado,
            decimal? shUsado,
            decimal? valorCalculado,
            string statusCalculo,
            string memoriaCalculoProtecao,
            Bitmap imagemGrafico,
            string tipoAbertura,
            decimal? distanciaInformada,
            string faixaAbertura,
            string aberturaMaxima,
            string parteCorpoProtegida,
            string memoriaCalculoAbertura,
            Bitmap imagemProtecao,
            bool notaAFendaAplicada)
        {
            ReportPrintTool reporte = new ReportPrintTool(CriarRelatorio(
                tabelaUso, modoCalculo, hhInformado, hpsInformado, shInformado,
                hhUsado, hpsUsado, shUsado, valorCalculado, statusCalculo,
                memoriaCalculoProtecao, imagemGrafico, tipoAbertura, distanciaInformada,
                faixaAbertura, aberturaMaxima, parteCorpoProtegida, memoriaCalculoAbertura,
                imagemProtecao, notaAFendaAplicada), false);
            // Generation happens here, when the preview dialog opens, not when the report object
            // is built.
            reporte.ShowPreviewDialog();
        }

        /// <summary>
        /// Returns a fully built report; it does not generate the document. Controls are positioned
        /// by absolute coordinates within the single detail band, so every addition must advance
        /// currentY, or the next control will overlap it.
        /// </summary>
        private XtraReport CriarRelatorio(
            string tabelaUso,
            string modoCalculo,
            decimal? hhInformado,
            decimal? hpsInformado,
            decimal? shInformado,
            decimal? hhUsado,
            decimal? hpsUsado,
            decimal? shUsado,
            decimal? valorCalculado,
            string statusCalculo,
            string memoriaCalculoProtecao,
            Bitmap imagemGrafico,
            string tipoAbertura,
            decimal? distanciaInformada,
            string faixaAbertura,
            string aberturaMaxima,
            string parteCorpoProtegida,
            string memoriaCalculoAbertura,
            Bitmap imagemProtecao,
            bool notaAFendaAplicada)
        {
            XtraReport report = new XtraReport();
            // Margins and paper size are fixed, so content widths below (700 for titles, 640 for
            // body text starting at x 30) are laid out to fit inside this A4 portrait area.
            report.Margins = new DevExpress.Drawing.DXMargins(50, 50, 50, 50);
            report.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            report.Landscape = false;

            TopMarginBand topMargin = new TopMarginBand { HeightF = 60 };
            BottomMarginBand bottomMargin = new BottomMarginBand { HeightF = 50 };
            // The band is given a fixed large height and kept together; the page-break controls
            // placed below are what split the content across pages.
            DetailBand detailBand = new DetailBand { HeightF = 1200 };
            detailBand.KeepTogether = true;

            report.Bands.AddRange(new Band[] { topMargin, detailBand, bottomMargin });

            // Cabeçalho
            XRLabel lblTitulo = new XRLabel();
            lblTitulo.Text = "RELATÓRIO TÉCNICO - DISTÂNCIAS DE SEGURANÇA";
            lblTitulo.Font = new Font("Segoe UI", 16, FontStyle.Bold);
            lblTitulo.BoundsF = new RectangleF(0, 0, 700, 30);
            lblTitulo.TextAlignment = TextAlignment.TopCenter;
            topMargin.Controls.Add(lblTitulo);

            XRLabel lblSubtitulo = new XRLabel();
            lblSubtitulo.Text = "Análise conforme NBR ISO 13857:2021 - Segurança de máquinas";
            lblSubtitulo.Font = new Font("Segoe UI", 10, FontStyle.Italic);
            lblSubtitulo.BoundsF = new RectangleF(0, 30, 700, 20);
            lblSubtitulo.TextAlignment = TextAlignment.TopCenter;
            topMargin.Controls.Add(lblSubtitulo);

            // Rodapé
            XRLabel lblPagina = new XRLabel();
            lblPagina.Text = "[Page#] de [TotalPages#]";
            lblPagina.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            lblPagina.BoundsF = new RectangleF(0, 20, 700, 20);
            lblPagina.TextAlignment = TextAlignment.TopCenter;
            bottomMargin.Controls.Add(lblPagina);

            // Controle de posição Y
            float currentY = 0;
            // Counts only the sections actually emitted, so the final conclusion is titled 3 when
            // the opening block is skipped and 4 when it is present.
            int numeroSecao = 0;

            // 1. Informações Gerais
            numeroSecao++;
            // Trace from zero: the title sits at 0 and returns 30, the three lines sit at 30, 55
            // and 80, leaving currentY at 105, then 115 after the gap.
            currentY = AdicionarSecao(detailBand, $"{numeroSecao}. INFORMAÇÕES GERAIS", currentY);
            // The analysis date is the local clock at the moment the report is built, not a value
            // supplied by the caller.
            currentY = AdicionarLinha(detailBand, "Data da Análise:", DateTime.Now.ToString("dd/MM/yyyy HH:mm"), currentY);
            currentY = AdicionarLinha(detailBand, "Norma Técnica:", "NBR ISO 13857:2021 - Segurança de máquinas", currentY);
            currentY = AdicionarLinha(detailBand, "Tabela Utilizada:", tabelaUso ?? "Não informado", currentY);
            currentY += 10;

            // 2. Proteção Fixa
            numeroSecao++;
            // The page break at the current offset makes the fixed-protection analysis start on a
            // new page, after the general information.
            XRPageBreak pb1 = new XRPageBreak();
            pb1.LocationF = new PointF(0, currentY);
            detailBand.Controls.Add(pb1);
            currentY = AdicionarSecao(detailBand, $"{numeroSecao}. ANÁLISE DE PROTEÇÃO FIXA", currentY);

            // Modo de cálculo
            currentY = AdicionarSubSecao(detailBand, "Modo de Cálculo:", currentY);
            // An empty label makes AdicionarLinha print the value alone, indented at x 30.
            currentY = AdicionarLinha(detailBand, "", modoCalculo ?? "Não informado", currentY);
            currentY += 10;

            // Dados de entrada
            currentY = AdicionarSubSecao(detailBand, "Dados de Entrada:", currentY);

            // Only strictly positive inputs are listed; a null, zero or negative value produces no
            // line, and the section may end up with just its heading.
            if (hhInformado.HasValue && hhInformado.Value > 0)
            {
                currentY = AdicionarLinha(detailBand, "", $"HH (Altura do ponto de perigo): {hhInformado.Value} mm", currentY);
            }

            if (hpsInformado.HasValue && hpsInformado.Value > 0)
            {
                currentY = AdicionarLinha(detailBand, "", $"HPS (Altura da proteção): {hpsInformado.Value} mm", currentY);
            }

            if (shInformado.HasValue && shInformado.Value > 0)
            {
                currentY = AdicionarLinha(detailBand, "", $"SH (Distância horizontal): {shInformado.Value} mm", currentY);
            }

            currentY += 10;

            // Valores utilizados
            currentY = AdicionarSubSecao(detailBand, "Valores Utilizados no Cálculo:", currentY);

            if (hhUsado.HasValue && hhUsado.Value > 0)
            {
                // When the entered value exists and differs from the one used, both are shown; for
                // example an entered 1350 and a used 1400 print "HH: 1350 mm → 1400 mm (ajustado
                // por segurança)", while a null entered value prints just "HH: 1400 mm".
                string textoHh = hhInformado.HasValue && hhInformado.Value != hhUsado.Value ?
                    $"HH: {hhInformado.Value} mm → {hhUsado.Value} mm (ajustado por segurança)" :
                    $"HH: {hhUsado.Value} mm";
                currentY = AdicionarLinha(detailBand, "", textoHh, currentY);
            }

            if (hpsUsado.HasValue && hpsUsado.Value > 0)
            {
                string textoHps = hpsInformado.HasValue && hpsInformado.Value != hpsUsado.Value ?
                    $"HPS: {hpsInformado.Value} mm → {hpsUsado.Value} mm (ajustado por segurança)" :
                    $"HPS: {hpsUsado.Value} mm";
                currentY = AdicionarLinha(detailBand, "", textoHps, currentY);
            }

            if (shUsado.HasValue && shUsado.Value > 0)
            {
                string textoSh = shInformado.HasValue && shInformado.Value != shUsado.Value ?
                    $"SH: {shInformado.Value} mm → {shUsado.Value} mm (ajustado por segurança)" :
                    $"SH: {shUsado.Value} mm";
                currentY = AdicionarLinha(detailBand, "", textoSh, currentY);
            }

            currentY += 10;

            // Resultado
            currentY = AdicionarSubSecao(detailBand, "Resultado:", currentY);

            // A zero or missing result is not printed; the status line below is controlled
            // separately by its own text.
            if (valorCalculado.HasValue && valorCalculado.Value > 0)
            {
                currentY = AdicionarLinha(detailBand, "", $"Valor Calculado: {valorCalculado.Value} mm", currentY);
            }

            if (!string.IsNullOrEmpty(statusCalculo))
            {
                currentY = AdicionarLinha(detailBand, "", "Status: " + statusCalculo, currentY);
            }

            currentY += 10;

            // Memória de cálculo
            if (!string.IsNullOrEmpty(memoriaCalculoProtecao))
            {
                currentY = AdicionarSubSecao(detailBand, "Memória de Cálculo:", currentY);
                XRLabel lblMemoria = new XRLabel();
                lblMemoria.Text = memoriaCalculoProtecao;
                lblMemoria.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                // The label starts 100 tall and may grow with long text; the offset is advanced by
                // its HeightF as read right after creation, plus a 10 gap.
                lblMemoria.BoundsF = new RectangleF(30, currentY, 640, 100);
                lblMemoria.TextAlignment = TextAlignment.TopJustify;
                lblMemoria.Multiline = true;
                lblMemoria.CanGrow = true;
                detailBand.Controls.Add(lblMemoria);
                currentY += lblMemoria.HeightF + 10;
            }

            // Imagem do gráfico
            if (imagemGrafico != null)
            {
                currentY = AdicionarSubSecao(detailBand, "Diagrama Visual:", currentY);
                // The chart is scaled to fit a 640 by 300 box at x 30 while keeping its
                // proportions, and currentY then moves 320 past its top.
                XRPictureBox picGrafico = new XRPictureBox
                {
                    ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(imagemGrafico),
                    LocationF = new PointF(30, currentY),
                    SizeF = new SizeF(640, 300),
                    Sizing = ImageSizeMode.ZoomImage,
                    BoundsF = new RectangleF(30, currentY, 640, 300)
                };
                detailBand.Controls.Add(picGrafico);
                currentY += picGrafico.HeightF + 20;
            }

            // 3. Abertura Regular (apenas se foi calculada)
            if (!string.IsNullOrEmpty(tipoAbertura) || distanciaInformada.HasValue)
            {
                // Reached when an opening type is given or a distance has any value, even zero; in
                // that case the section still appears but the distance line below is skipped.
                numeroSecao++;
                XRPageBreak pb2 = new XRPageBreak();
                pb2.LocationF = new PointF(0, currentY);
                detailBand.Controls.Add(pb2);

                currentY = AdicionarSecao(detailBand, $"{numeroSecao}. ANÁLISE DE ABERTURA REGULAR (Tabela 4)", currentY);

                currentY = AdicionarSubSecao(detailBand, "Parâmetros de Entrada:", currentY);

                if (!string.IsNullOrEmpty(tipoAbertura))
                {
                    currentY = AdicionarLinha(detailBand, "", "Tipo de Abertura: " + tipoAbertura, currentY);
                }

                // The distance is printed only when positive, so a supplied zero leaves this
                // section with possibly nothing but headings.
                if (distanciaInformada.HasValue && distanciaInformada.Value > 0)
                {
                    currentY = AdicionarLinha(detailBand, "", $"Distância de Segurança (Sr): {distanciaInformada.Value} mm", currentY);
                }

                // The note is fixed text and is printed whenever the caller sets the flag; nothing
                // here checks the opening size against it.
                if (notaAFendaAplicada)
                {
                    currentY = AdicionarLinha(detailBand, "", "NOTA ESPECIAL: Regra da fenda < 65mm aplicada (distância reduzida para ≥200mm)", currentY);
                }

                currentY += 10;

                // Resultados
                currentY = AdicionarSubSecao(detailBand, "Resultados:", currentY);

                if (!string.IsNullOrEmpty(faixaAbertura))
                {
                    currentY = AdicionarLinha(detailBand, "", "Faixa de Abertura: " + faixaAbertura, currentY);
                }

                if (!string.IsNullOrEmpty(aberturaMaxima))
                {
                    // The maximum opening arrives already formatted as text, and the unit is
                    // appended here, so the caller must not include "mm" itself.
                    currentY = AdicionarLinha(detailBand, "", "Abertura Máxima Permitida (e): " + aberturaMaxima + " mm", currentY);
                }

                if (!string.IsNullOrEmpty(parteCorpoProtegida))
                {
                    currentY = AdicionarLinha(detailBand, "", "Parte do Corpo Protegida: " + parteCorpoProtegida, currentY);
                }

                currentY += 10;

                // Memória de cálculo
                if (!string.IsNullOrEmpty(memoriaCalculoAbertura))
                {
                    currentY = AdicionarSubSecao(detailBand, "Memória de Cálculo:", currentY);
                    XRLabel lblMemoria = new XRLabel();
                    lblMemoria.Text = memoriaCalculoAbertura;
                    lblMemoria.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                    // Same pattern as the protection memory label, but with a taller starting
                    // height of 150.
                    lblMemoria.BoundsF = new RectangleF(30, currentY, 640, 150);
                    lblMemoria.TextAlignment = TextAlignment.TopJustify;
                    lblMemoria.Multiline = true;
                    lblMemoria.CanGrow = true;
                    detailBand.Controls.Add(lblMemoria);
                    currentY += lblMemoria.HeightF + 10;
                }

                // Imagem da proteção
                if (imagemProtecao != null)
                {
                    currentY = AdicionarSubSecao(detailBand, "Ilustração da Proteção:", currentY);
                    XRPictureBox picProtecao = new XRPictureBox
                    {
                        ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(imagemProtecao),
                        LocationF = new PointF(30, currentY),
                        SizeF = new SizeF(640, 300),
                        Sizing = ImageSizeMode.ZoomImage,
                        BoundsF = new RectangleF(30, currentY, 640, 300)
                    };
                    detailBand.Controls.Add(picProtecao);
                    currentY += picProtecao.HeightF + 20;
                }
            }

            // 4. Conclusão
            numeroSecao++;
            // The conclusion always gets its own page and is always present, whatever optional
            // sections were emitted.
            XRPageBreak pb3 = new XRPageBreak();
            pb3.LocationF = new PointF(0, currentY);
            detailBand.Controls.Add(pb3);
            currentY = AdicionarSecao(detailBand, $"{numeroSecao}. CONCLUSÃO", currentY);

            // The conclusion text is fixed and does not depend on the computed values or the
            // status passed in.
            string conclusao = "Com base na análise realizada conforme NBR ISO 13857:2021, " +
                              "foram determinadas as distâncias de segurança adequadas para o sistema analisado. " +
                              "Os valores calculados atendem aos requisitos mínimos da norma técnica. " +
                              "Recomenda-se sempre aplicar margem de segurança adicional e verificar periodicamente as condições de instalação. " +
                              "A responsabilidade final pela segurança é do profissional legalmente habilitado.";

            XRLabel lblConclusao = new XRLabel();
            lblConclusao.Text = conclusao;
            lblConclusao.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            lblConclusao.BoundsF = new RectangleF(30, currentY, 640, 80);
            lblConclusao.TextAlignment = TextAlignment.TopJustify;
            lblConclusao.Multiline = true;
            lblConclusao.CanGrow = true;
            detailBand.Controls.Add(lblConclusao);
            // A 30 gap after the label's height separates the conclusion from the signature block.
            currentY += lblConclusao.HeightF + 30;

            // Assinatura
            XRLabel lblAssinatura = new XRLabel();
            lblAssinatura.Text = "_____________________________" + "\n" +
                                "Profissional Legalmente Habilitado" + "\n" +
                                "CREA: _________________________";
            lblAssinatura.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            // Placed at x 400 with width 270, so its right edge at 670 lines up with the body text
            // column ending at 30 + 640.
            lblAssinatura.BoundsF = new RectangleF(400, currentY, 270, 60);
            lblAssinatura.TextAlignment = TextAlignment.TopCenter;
            lblAssinatura.Multiline = true;
            detailBand.Controls.Add(lblAssinatura);

            return report;
        }

        /// <summary>
        /// Adds a bold blue 12-point section title across the full 700 width at posY and returns
        /// posY + 30, which leaves a 5 gap under its 25-tall label.
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY)
        {
            XRLabel lblTitulo = new XRLabel();
            lblTitulo.Text = titulo;
            lblTitulo.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            lblTitulo.BoundsF = new RectangleF(0, posY, 700, 25);
            lblTitulo.TextAlignment = TextAlignment.TopLeft;
            lblTitulo.ForeColor = Color.FromArgb(0, 51, 153);
            band.Controls.Add(lblTitulo);
            return posY + 30;
        }

        /// <summary>
        /// Adds a bold 10-point subheading indented at x 20 and returns posY + 25, which leaves a 5
        /// gap under the 20-tall label.
        /// </summary>
        private float AdicionarSubSecao(DetailBand band, string titulo, float posY)
        {
            XRLabel lbl = new XRLabel();
            lbl.Text = titulo;
            lbl.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lbl.BoundsF = new RectangleF(20, posY, 680, 20);
            lbl.TextAlignment = TextAlignment.TopLeft;
            band.Controls.Add(lbl);
            return posY + 25;
        }

        /// <summary>
        /// Adds one regular 10-point line at x 30, joining label and value with a space unless the
        /// label is null or empty, and returns posY + 25. The height is fixed at 20, so long text
        /// is not given extra vertical space by the returned offset.
        /// </summary>
        private float AdicionarLinha(DetailBand band, string rotulo, string valor, float posY)
        {
            XRLabel lbl = new XRLabel();
            lbl.Text = string.IsNullOrEmpty(rotulo) ? valor : rotulo + " " + valor;
            lbl.Font = new Font("Segoe UI", 10, FontStyle.Regular);
            lbl.BoundsF = new RectangleF(30, posY, 640, 20);
            lbl.TextAlignment = TextAlignment.TopLeft;
            band.Controls.Add(lbl);
            return posY + 25;
        }
    }
}
