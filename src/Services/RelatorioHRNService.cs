/*
 * Builds a DevExpress report for an HRN risk analysis in memory and opens it in a print preview
 * dialog. VisualizarRelatorio hands all of its arguments to CriarRelatorio. CriarRelatorio sets up
 * an A4 portrait page, puts a fixed title and subtitle in the top margin and a page label in the
 * bottom margin, then stacks every body label in a single detail band. A running vertical offset,
 * posY, is passed into each Adicionar helper, which places its label at that offset and returns
 * the next free offset. Page breaks placed at the current offset split the body into general
 * information, current HRN, optional residual HRN and conclusion, and each call builds a new
 * report with no state shared between calls.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço simples para geração de relatórios HRN
    /// </summary>
    public class RelatorioHRNService
    {
        /// <summary>
        /// Any null or empty text argument is skipped, and a null HRN value leaves out its result
        /// line. The eight explanation parameters default to empty strings, so callers can leave
        /// them out and the justification blocks are then not drawn.
        /// </summary>
        public void VisualizarRelatorio(string probabilidadeAtual, string frequenciaAtual, string severidadeAtual,
            string pessoasAtual, double? hrnAtual, string classificacaoAtual, string avaliacaoAtual, Bitmap? imagemHRNAtual,
            string probabilidadeResidual, string frequenciaResidual, string severidadeResidual,
            string pessoasResidual, double? hrnResidual, string classificacaoResidual, string avaliacaoResidual, Bitmap? imagemHRNResidual,
            string explicacaoProbabilidadeAtual = "", string explicacaoFrequenciaAtual = "", string explicacaoSeveridadeAtual = "", string explicacaoPessoasAtual = "",
            string explicacaoProbabilidadeResidual = "", string explicacaoFrequenciaResidual = "", string explicacaoSeveridadeResidual = "", string explicacaoPessoasResidual = "")
        {
            // The report is built in full before being wrapped in the print tool, so each preview
            // shows a layout made from this call's arguments only.
            ReportPrintTool printTool = new ReportPrintTool(CriarRelatorio(probabilidadeAtual, frequenciaAtual, severidadeAtual, pessoasAtual, hrnAtual, classificacaoAtual, avaliacaoAtual, imagemHRNAtual,
                probabilidadeResidual, frequenciaResidual, severidadeResidual, pessoasResidual, hrnResidual, classificacaoResidual, avaliacaoResidual, imagemHRNResidual,
                explicacaoProbabilidadeAtual, explicacaoFrequenciaAtual, explicacaoSeveridadeAtual, explicacaoPessoasAtual,
                explicacaoProbabilidadeResidual, explicacaoFrequenciaResidual, explicacaoSeveridadeResidual, explicacaoPessoasResidual), false);
            // The preview dialog is modal, so this method returns only after the user closes it.
            printTool.ShowPreviewDialog();
        }

        /// <summary>
        /// The returned report is laid out by absolute positions. Each section's content is added
        /// in order, and posY must be updated from every helper's return value, or the next label
        /// is drawn on top of the previous one.
        /// </summary>
        private XtraReport CriarRelatorio(string probabilidadeAtual, string frequenciaAtual, string severidadeAtual,
            string pessoasAtual, double? hrnAtual, string classificacaoAtual, string avaliacaoAtual, Bitmap? imagemHRNAtual,
            string probabilidadeResidual, string frequenciaResidual, string severidadeResidual,
            string pessoasResidual, double? hrnResidual, string classificacaoResidual, string avaliacaoResidual, Bitmap? imagemHRNResidual,
            string explicacaoProbabilidadeAtual = "", string explicacaoFrequenciaAtual = "", string explicacaoSeveridadeAtual = "", string explicacaoPessoasAtual = "",
            string explicacaoProbabilidadeResidual = "", string explicacaoFrequenciaResidual = "", string explicacaoSeveridadeResidual = "", string explicacaoPessoasResidual = "")
        {
            XtraReport report = new XtraReport();
            // With the default report unit of hundredths of an inch, A4 is 827 wide; 50 on each
            // side leaves 727, so the 700-wide labels fit inside the margins.
            report.Margins = new DXMargins(50, 50, 50, 50);
            report.PaperKind = DXPaperKind.A4;
            report.Landscape = false;

            // Adicionar bandas
            TopMarginBand topMargin = new TopMarginBand();
            // 60 leaves room for the title at 0 to 30 and the subtitle at 30 to 50.
            topMargin.HeightF = 60;
            DetailBand detailBand = new DetailBand();
            // All body content goes into this one band, and its controls are placed by their own Y
            // offsets within it.
            detailBand.HeightF = 1200;
            detailBand.KeepTogether = true;
            BottomMarginBand bottomMargin = new BottomMarginBand();
            // 50 holds the page label, which sits at 20 to 40.
            bottomMargin.HeightF = 50;
            report.Bands.AddRange(new Band[] { topMargin, detailBand, bottomMargin });

            // Cabeçalho
            XRLabel titulo = new XRLabel
            {
                Text = "RELATÓRIO TÉCNICO - HRN (HAZARD RISK NUMBER)",
                Font = new Font("Segoe UI", 16, FontStyle.Bold),
                BoundsF = new RectangleF(0, 0, 700, 30),
                TextAlignment = TextAlignment.TopCenter
            };
            topMargin.Controls.Add(titulo);

            XRLabel subtitulo = new XRLabel
            {
                Text = "Análise de Risco de Perigo - Método HRN",
                Font = new Font("Segoe UI", 10, FontStyle.Italic),
                BoundsF = new RectangleF(0, 30, 700, 20),
                TextAlignment = TextAlignment.TopCenter
            };
            topMargin.Controls.Add(subtitulo);

            // Número de paginação no rodapé
            XRLabel paginacao = new XRLabel
            {
                Text = "[Page#] de [TotalPages#]",
                Font = new Font("Segoe UI", 9),
                BoundsF = new RectangleF(0, 20, 700, 20),
                TextAlignment = TextAlignment.TopCenter
            };
            // Margin bands are printed on every page, so this label repeats on each page, unlike
            // the body labels.
            bottomMargin.Controls.Add(paginacao);

            // posY is the Y offset inside the detail band where the next control goes; every
            // helper call returns the updated value.
            float posY = 0;
            // This counter numbers sections, not physical pages: general information is 1 and
            // current HRN is 2, then the conclusion is 3, or 4 when the residual section is
            // present.
            int paginaAtual = 1;

            // Informações gerais
            posY = AdicionarSecao(detailBand, $"{paginaAtual++}. INFORMAÇÕES GERAIS", posY);
            // The date is taken when the report is built, not when it is printed, and is formatted
            // as day/month/year with 24-hour time.
            posY = AdicionarLinha(detailBand, "Data da Análise:", DateTime.Now.ToString("dd/MM/yyyy HH:mm"), posY);
            posY = AdicionarLinha(detailBand, "Método:", "HRN (Hazard Risk Number) - Método de Análise de Risco", posY);
            // The extra 10 units separate this block from the page break and the next section.
            posY += 10;

            // Página 2: Análise Atual
            XRPageBreak pageBreak1 = new XRPageBreak();
            // The break sits at the current offset, so everything placed below it starts on a new
            // page.
            pageBreak1.LocationF = new PointF(0, posY);
            detailBand.Controls.Add(pageBreak1);
            
            posY = AdicionarSecao(detailBand, $"{paginaAtual++}. HRN ATUAL (Risco Identificado)", posY);
            posY = AdicionarSubSecao(detailBand, "Parâmetros de Entrada:", posY);
            // Each parameter line is written only when its value is non-empty. The caption is part
            // of the value and the label argument is empty, so AdicionarLinha prints the value
            // text alone.
            if (!string.IsNullOrEmpty(probabilidadeAtual))
                posY = AdicionarLinha(detailBand, "", "Probabilidade de Ocorrência: " + probabilidadeAtual, posY);
            if (!string.IsNullOrEmpty(frequenciaAtual))
                posY = AdicionarLinha(detailBand, "", "Frequência de Exposição: " + frequenciaAtual, posY);
            if (!string.IsNullOrEmpty(severidadeAtual))
                posY = AdicionarLinha(detailBand, "", "Severidade (Gravidade): " + severidadeAtual, posY);
            if (!string.IsNullOrEmpty(pessoasAtual))
                posY = AdicionarLinha(detailBand, "", "Número de Pessoas Expostas: " + pessoasAtual, posY);
            posY += 10;
            
            // Justificativas (Por Que)
            if (!string.IsNullOrEmpty(explicacaoProbabilidadeAtual) || !string.IsNullOrEmpty(explicacaoFrequenciaAtual) || 
                !string.IsNullOrEmpty(explicacaoSeveridadeAtual) || !string.IsNullOrEmpty(explicacaoPessoasAtual))
            {
                // The justification subheading appears only when at least one of the four
                // explanations is non-empty, so no empty heading is drawn.
                posY = AdicionarSubSecao(detailBand, "Justificativa das Seleções:", posY);
                if (!string.IsNullOrEmpty(explicacaoProbabilidadeAtual))
                    posY = AdicionarTextoMultilinha(detailBand, "• Probabilidade: " + explicacaoProbabilidadeAtual, posY);
                if (!string.IsNullOrEmpty(explicacaoFrequenciaAtual))
                    posY = AdicionarTextoMultilinha(detailBand, "• Frequência: " + explicacaoFrequenciaAtual, posY);
                if (!string.IsNullOrEmpty(explicacaoSeveridadeAtual))
                    posY = AdicionarTextoMultilinha(detailBand, "• Severidade: " + explicacaoSeveridadeAtual, posY);
                if (!string.IsNullOrEmpty(explicacaoPessoasAtual))
                    posY = AdicionarTextoMultilinha(detailBand, "• Número de Pessoas: " + explicacaoPessoasAtual, posY);
                posY += 10;
            }
            
            posY = AdicionarSubSecao(detailBand, "Resultado:", posY);
            // F2 always gives two decimals, for example 12.5 becomes "12.50", with the decimal
            // separator of the current culture.
            if (hrnAtual.HasValue)
                posY = AdicionarLinha(detailBand, "", $"HRN Atual: {hrnAtual.Value:F2}", posY);
            if (!string.IsNullOrEmpty(classificacaoAtual))
                posY = AdicionarLinha(detailBand, "", "Classificação de Risco: " + classificacaoAtual, posY);
            if (!string.IsNullOrEmpty(avaliacaoAtual))
                posY = AdicionarLinha(detailBand, "", "Avaliação: " + avaliacaoAtual, posY);
            posY += 10;
            
            // Imagem HRN Atual
            if (imagemHRNAtual != null)
            {
                posY = AdicionarSubSecao(detailBand, "Ilustração - HRN Atual:", posY);
                // ZoomImage scales the bitmap to fit the 640 by 300 box and keeps its aspect
                // ratio.
                XRPictureBox pictureBoxAtual = new XRPictureBox
                {
                    ImageSource = new ImageSource(imagemHRNAtual),
                    Sizing = ImageSizeMode.ZoomImage,
                };
                pictureBoxAtual.LocationF = new PointF(30, posY);
                pictureBoxAtual.SizeF = new SizeF(640, 300);
                // Location and size are set separately and then again through BoundsF, all with
                // the same values.
                pictureBoxAtual.BoundsF = new RectangleF(30, posY, 640, 300);
                detailBand.Controls.Add(pictureBoxAtual);
                // The offset moves past the image by its 300 height plus a 20 gap, 320 in all.
                posY += pictureBoxAtual.HeightF + 20;
            }
            
            // Página 3: Análise Residual (se existir)
            if (!string.IsNullOrEmpty(probabilidadeResidual) || hrnResidual.HasValue)
            {
                XRPageBreak pageBreak2 = new XRPageBreak();
                pageBreak2.LocationF = new PointF(0, posY);
                detailBand.Controls.Add(pageBreak2);
                
                posY = AdicionarSecao(detailBand, $"{paginaAtual++}. HRN RESIDUAL (Após Medidas de Proteção)", posY);
                posY = AdicionarSubSecao(detailBand, "Parâmetros de Entrada:", posY);
                if (!string.IsNullOrEmpty(probabilidadeResidual))
                    posY = AdicionarLinha(detailBand, "", "Probabilidade de Ocorrência: " + probabilidadeResidual, posY);
                if (!string.IsNullOrEmpty(frequenciaResidual))
                    posY = AdicionarLinha(detailBand, "", "Frequência de Exposição: " + frequenciaResidual, posY);
                if (!string.IsNullOrEmpty(severidadeResidual))
                    posY = AdicionarLinha(detailBand, "", "Severidade (Gravidade): " + severidadeResidual, posY);
                if (!string.IsNullOrEmpty(pessoasResidual))
                    posY = AdicionarLinha(detailBand, "", "Número de Pessoas Expostas: " + pessoasResidual, posY);
                posY += 10;
                
                // Justificativas (Por Que)
                if (!string.IsNullOrEmpty(explicacaoProbabilidadeResidual) || !string.IsNullOrEmpty(explicacaoFrequenciaResidual) || 
                    !string.IsNullOrEmpty(explicacaoSeveridadeResidual) || !string.IsNullOrEmpty(explicacaoPessoasResidual))
                {
                    posY = AdicionarSubSecao(detailBand, "Justificativa das Seleções:", posY);
                    if (!string.IsNullOrEmpty(explicacaoProbabilidadeResidual))
                        posY = AdicionarTextoMultilinha(detailBand, "• Probabilidade: " + explicacaoProbabilidadeResidual, posY);
                    if (!string.IsNullOrEmpty(explicacaoFrequenciaResidual))
                        posY = AdicionarTextoMultilinha(detailBand, "• Frequência: " + explicacaoFrequenciaResidual, posY);
                    if (!string.IsNullOrEmpty(explicacaoSeveridadeResidual))
                        posY = AdicionarTextoMultilinha(detailBand, "• Severidade: " + explicacaoSeveridadeResidual, posY);
                    if (!string.IsNullOrEmpty(explicacaoPessoasResidual))
                        posY = AdicionarTextoMultilinha(detailBand, "• Número de Pessoas: " + explicacaoPessoasResidual, posY);
                    posY += 10;
                }
                
                posY = AdicionarSubSecao(detailBand, "Resultado:", posY);
                if (hrnResidual.HasValue)
                    posY = AdicionarLinha(detailBand, "", $"HRN Residual: {hrnResidual.Value:F2}", posY);
                if (!string.IsNullOrEmpty(classificacaoResidual))
                    posY = AdicionarLinha(detailBand, "", "Classificação de Risco: " + classificacaoResidual, posY);
                if (!string.IsNullOrEmpty(avaliacaoResidual))
                    posY = AdicionarLinha(detailBand, "", "Avaliação: " + avaliacaoResidual, posY);
                posY += 10;
                
                // Comparação
                if (hrnAtual.HasValue && hrnResidual.HasValue)
                {
                    posY = AdicionarSubSecao(detailBand, "Comparação:", posY);
                    // Example: current 100 and residual 40 give a reduction of 60 and 60.0
                    // percent. If the current HRN is 0 or negative, the percentage is shown as 0
                    // to avoid dividing by it.
                    double reducao = hrnAtual.Value - hrnResidual.Value;
                    double reducaoPercentual = hrnAtual.Value > 0 ? (reducao / hrnAtual.Value * 100) : 0;
                    posY = AdicionarLinha(detailBand, "", $"Redução do Risco: {reducao:F2} ({reducaoPercentual:F1}%)", posY);
                    // When the residual is equal to or higher than the current value, the
                    // reduction is zero or negative and the confirmation line is left out, while
                    // the numeric line above is still printed.
                    if (reducao > 0)
                        posY = AdicionarLinha(detailBand, "", "✓ As medidas de proteção reduziram significativamente o risco", posY);
                    posY += 10;
                }
                
                // Imagem HRN Residual
                if (imagemHRNResidual != null)
                {
                    posY = AdicionarSubSecao(detailBand, "Ilustração - HRN Residual:", posY);
                    XRPictureBox pictureBoxResidual = new XRPictureBox
                    {
                        ImageSource = new ImageSource(imagemHRNResidual),
                        Sizing = ImageSizeMode.ZoomImage,
                    };
                    pictureBoxResidual.LocationF = new PointF(30, posY);
                    pictureBoxResidual.SizeF = new SizeF(640, 300);
                    pictureBoxResidual.BoundsF = new RectangleF(30, posY, 640, 300);
                    detailBand.Controls.Add(pictureBoxResidual);
                    posY += pictureBoxResidual.HeightF + 20;
                }
            }

            // Página 4: Conclusão
            XRPageBreak pageBreak3 = new XRPageBreak();
            // This break is added in every case, so the conclusion always starts on its own page,
            // right after the current section or after the residual one.
            pageBreak3.LocationF = new PointF(0, posY);
            detailBand.Controls.Add(pageBreak3);
            
            posY = AdicionarSecao(detailBand, $"{paginaAtual++}. CONCLUSÃO", posY);
            string conclusao = "Com base na análise realizada pelo método HRN (Hazard Risk Number), ";
            // There are three outcomes: both values give the reduction sentence, only the current
            // value gives a recommendation, and any other case, including residual only, keeps
            // just the opening clause followed by the fixed closing sentences.
            if (hrnAtual.HasValue && hrnResidual.HasValue)
            {
                // This repeats the calculation from the comparison block, because that block's
                // variables are scoped inside the residual section.
                double reducao = hrnAtual.Value - hrnResidual.Value;
                double reducaoPercentual = hrnAtual.Value > 0 ? (reducao / hrnAtual.Value * 100) : 0;
                conclusao += $"foi identificado um risco inicial (HRN Atual) de {hrnAtual.Value:F2} e, após a implementação " +
                           $"de medidas de proteção, o risco residual (HRN Residual) foi reduzido para {hrnResidual.Value:F2}, " +
                           $"representando uma redução de {reducaoPercentual:F1}% no nível de risco. ";
            }
            else if (hrnAtual.HasValue)
            {
                conclusao += $"foi identificado um risco inicial (HRN Atual) de {hrnAtual.Value:F2}. " +
                           "Recomenda-se a implementação de medidas de proteção adequadas para reduzir o risco residual. ";
            }
            conclusao += "Os valores calculados atendem aos requisitos da análise de risco. " +
                        "Recomenda-se sempre aplicar margem de segurança adicional e verificar periodicamente as condições de instalação. " +
                        "A responsabilidade final pela segurança é do profissional legalmente habilitado.";
            
            XRLabel labelConclusao = new XRLabel
            {
                Text = conclusao,
                Font = new Font("Segoe UI", 10),
                BoundsF = new RectangleF(30, posY, 640, 100),
                TextAlignment = TextAlignment.TopJustify,
                Multiline = true,
                CanGrow = true
            };
            detailBand.Controls.Add(labelConclusao);
            // HeightF is still the declared 100 here, because CanGrow growth happens only during
            // rendering; the offset therefore moves by 130 no matter how long the conclusion is.
            posY += labelConclusao.HeightF + 30;

            // Assinatura
            XRLabel assinatura = new XRLabel
            {
                Text = "_____________________________\nProfissional Legalmente Habilitado\nCREA: _________________________",
                Font = new Font("Segoe UI", 10),
                BoundsF = new RectangleF(400, posY, 270, 60),
                TextAlignment = TextAlignment.TopCenter,
                Multiline = true
            };
            detailBand.Controls.Add(assinatura);

            // The report is returned without its document being created; the print tool that
            // receives it produces the pages.
            return report;
        }

        /// <summary>
        /// A section heading spans the full 700 width in bold 12-point blue text. It returns posY
        /// plus 30, which is the 25 label height and a 5 gap.
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY)
        {
            XRLabel labelTitulo = new XRLabel
            {
                Text = titulo,
                Font = new Font("Segoe UI", 12, FontStyle.Bold),
                BoundsF = new RectangleF(0, posY, 700, 25),
                TextAlignment = TextAlignment.TopLeft,
                ForeColor = Color.FromArgb(0, 51, 153)
            };
            band.Controls.Add(labelTitulo);
            return posY + 30;
        }

        /// <summary>
        /// A subheading is indented 20 with a width of 680, so it ends at 700 like the section
        /// headings. It returns posY plus 25, which is the 20 height and a 5 gap.
        /// </summary>
        private float AdicionarSubSecao(DetailBand band, string titulo, float posY)
        {
            XRLabel labelSub = new XRLabel
            {
                Text = titulo,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                BoundsF = new RectangleF(20, posY, 680, 20),
                TextAlignment = TextAlignment.TopLeft
            };
            band.Controls.Add(labelSub);
            return posY + 25;
        }

        /// <summary>
        /// When the label argument is null or empty, the value is printed alone; otherwise the text
        /// is label, a space, then value. The line is indented 30, has a fixed height of 20 and no
        /// wrapping, and the offset advances by 25.
        /// </summary>
        private float AdicionarLinha(DetailBand band, string rotulo, string valor, float posY)
        {
            XRLabel label = new XRLabel
            {
                Text = string.IsNullOrEmpty(rotulo) ? valor : $"{rotulo} {valor}",
                Font = new Font("Segoe UI", 10),
                BoundsF = new RectangleF(30, posY, 640, 20),
                TextAlignment = TextAlignment.TopLeft
            };
            band.Controls.Add(label);
            return posY + 25;
        }
        
        /// <summary>
        /// Wrapped 9-point text is indented 30 and 640 wide. Because the label can grow when
        /// rendered, the height used for the offset is only an estimate.
        /// </summary>
        private float AdicionarTextoMultilinha(DetailBand band, string texto, float posY)
        {
            XRLabel label = new XRLabel
            {
                Text = texto,
                Font = new Font("Segoe UI", 9),
                BoundsF = new RectangleF(30, posY, 640, 30),
                TextAlignment = TextAlignment.TopLeft,
                Multiline = true,
                CanGrow = true,
                WordWrap = true
            };
            band.Controls.Add(label);
            // The estimate allows 15 units for every 80 characters, with a minimum of 30. For
            // example, 400 characters give 75, and 100 characters give 18.75, which is raised to
            // 30.
            float alturaTexto = Math.Max(30, texto.Length / 80f * 15);
            // The estimated height replaces the 30 set in BoundsF, so the label and the offset
            // returned below agree.
            label.HeightF = alturaTexto;
            // A 10 gap follows each wrapped paragraph, so 400 characters move posY forward by 85.
            return posY + alturaTexto + 10;
        }
    }
}
