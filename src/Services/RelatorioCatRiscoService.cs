/*
 * Builds a single-category risk classification report with the DevExpress XtraReports API and
 * shows it in a print preview. VisualizarRelatorio checks the category, passes every argument on
 * to CriarRelatorio, and previews the finished report. CriarRelatorio sets up the page bands and
 * places every body control at absolute coordinates. It threads a running vertical position, posY,
 * through AdicionarSecao, AdicionarSubSecao, AdicionarLinha and AdicionarLinhaComCor; each helper
 * adds its labels at that position and returns the next free Y. Sections are numbered as they are
 * emitted, so an optional section that is skipped shifts the numbers of the sections after it.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing.Printing; // Para DXPaperKind

namespace Gestao.Services
{
    /// <summary>
    /// Holds no fields, so each call builds a new report from its arguments alone.
    /// </summary>
    public class RelatorioCatRiscoService
    {
        /// <summary>
        /// Visualiza o relatório de Categoria de Risco diretamente em preview
        /// </summary>
        public void VisualizarRelatorio(
            string categoriaSelecionada,
            string severidade,
            string frequencia,
            string possibilidade,
            string explicacaoSeveridade,
            string exemploSeveridade,
            string explicacaoFrequencia,
            string exemploFrequencia,
            string explicacaoPossibilidade,
            string exemploPossibilidade,
            JObject categoriasData,
            Bitmap? imagemCategoriaRisco = null,
            Bitmap? imagemSistemaEletrico = null)
        {
            // Only the category is validated here. The other strings may be null or empty, and
            // this check also keeps ObterCorCategoria from receiving a null category.
            if (string.IsNullOrEmpty(categoriaSelecionada))
            {
                throw new ArgumentException("Categoria selecionada é obrigatória");
            }

            // Cria o relatório
            var relatorio = CriarRelatorio(
                categoriaSelecionada,
                severidade,
                frequencia,
                possibilidade,
                explicacaoSeveridade,
                exemploSeveridade,
                explicacaoFrequencia,
                exemploFrequencia,
                explicacaoPossibilidade,
                exemploPossibilidade,
                categoriasData,
                imagemCategoriaRisco,
                imagemSistemaEletrico);

            // Configura e exibe o preview
            var printTool = new ReportPrintTool(relatorio, false);
            // ShowPreviewDialog opens the preview as a modal dialog, so VisualizarRelatorio
            // returns only after the user closes it.
            printTool.ShowPreviewDialog();
        }

        /// <summary>
        /// Cria o relatório completo com todas as seções
        /// </summary>
        private XtraReport CriarRelatorio(
            string categoriaSelecionada,
            string severidade,
            string frequencia,
            string possibilidade,
            string explicacaoSeveridade,
            string exemploSeveridade,
            string explicacaoFrequencia,
            string exemploFrequencia,
            string explicacaoPossibilidade,
            string exemploPossibilidade,
            JObject categoriasData,
            Bitmap? imagemCategoriaRisco = null,
            Bitmap? imagemSistemaEletrico = null)
        {
            // The page is A4 portrait with 50-unit margins on every side. The 50-high top and
            // bottom margin bands created below carry the heading and footer text.
            var report = new XtraReport
            {
                Margins = new DevExpress.Drawing.DXMargins(50, 50, 50, 50),
                PaperKind = DXPaperKind.A4,
                Landscape = false
            };

            // Banda superior (cabeçalho)
            var topBand = new TopMarginBand
            {
                HeightF = 50
            };

            // Banda inferior (rodapé)
            var bottomBand = new BottomMarginBand
            {
                HeightF = 50
            };

            // Detalhes do relatório
            var detail = new DetailBand
            {
                HeightF = 1200, // Altura suficiente para todo o conteúdo
                KeepTogether = true
            };
            // The report has only three bands. All body content goes into the one detail band,
            // which is why every control added to it carries its own Y coordinate taken from posY.
            report.Bands.AddRange(new Band[] { topBand, detail, bottomBand });

            // Banda do cabeçalho
            var headerLabel = new XRLabel
            {
                Text = "RELATÓRIO DE CATEGORIZAÇÃO DE RISCO NR-12",
                Font = new Font("Segoe UI", 16, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0, 0, 700, 30),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            // The title fills y 0 to 30 of the 50-high top band.
            topBand.Controls.Add(headerLabel);

            // The subtitle starts at y 30 and is 20 high, so it ends exactly at the bottom edge of
            // the top band.
            var subtitleLabel = new XRLabel
            {
                Text = "Análise conforme ISO 13849-1 e Anexo I da NR-12",
                Font = new Font("Segoe UI", 10, FontStyle.Italic),
                BoundsF = new System.Drawing.RectangleF(0, 30, 700, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            topBand.Controls.Add(subtitleLabel);

            // Cabeçalho do detalhe
            float posY = 0;
            // Counts the sections emitted so far and is incremented just before each heading.
            // Sections 3 and 4 are optional, so with no JSON entry and no images the conclusion
            // prints as "3. CONCLUSÃO".
            int numeroSecao = 0;
            // One variable is reused for each forced break, but every assignment creates a new
            // control at the current posY.
            XRPageBreak? pageBreak = null;

            // 1. Identificação da categoria
            numeroSecao++;
            // Starting from posY 0, the title goes at y 0 and the returned position is 25.
            posY = AdicionarSecao(detail, $"{numeroSecao}. IDENTIFICAÇÃO DA CATEGORIA SELECIONADA", posY);
            // Picks the background colour for the highlighted category value; for example, "3" is
            // shown on red.
            var corCategoria = ObterCorCategoria(categoriaSelecionada);
            // The highlighted row is 30 high, so from 25 it returns 55. The extra 10 below leaves
            // section 2 to start at 65.
            posY = AdicionarLinhaComCor(detail, "Categoria:", $"CATEGORIA {categoriaSelecionada}", posY, true, corCategoria);
            posY += 10;

            // 2. Justificativa das seleções
            numeroSecao++;
            posY = AdicionarSecao(detail, $"{numeroSecao}. JUSTIFICATIVA DAS SELEÇÕES", posY);
            
            // The severity row is always printed, even when severidade is empty, whereas frequency
            // and possibility appear only when non-empty. The explanation and example rows use an
            // empty caption, so their text sits in the value column at x 270.
            posY = AdicionarLinha(detail, "Severidade (S):", severidade, posY);
            if (!string.IsNullOrEmpty(explicacaoSeveridade))
            {
                posY = AdicionarLinha(detail, "", explicacaoSeveridade, posY);
            }
            if (!string.IsNullOrEmpty(exemploSeveridade))
            {
                posY = AdicionarLinha(detail, "", exemploSeveridade, posY);
            }
            posY += 10;

            // This 10-unit gap is added only when the frequency block is shown.
            if (!string.IsNullOrEmpty(frequencia))
            {
                posY = AdicionarLinha(detail, "Frequência de Exposição (F):", frequencia, posY);
                if (!string.IsNullOrEmpty(explicacaoFrequencia))
                {
                    posY = AdicionarLinha(detail, "", explicacaoFrequencia, posY);
                }
                if (!string.IsNullOrEmpty(exemploFrequencia))
                {
                    posY = AdicionarLinha(detail, "", exemploFrequencia, posY);
                }
                posY += 10;
            }

            // This block adds no gap of its own. The unconditional +10 that follows separates it
            // from the next section in every case.
            if (!string.IsNullOrEmpty(possibilidade))
            {
                posY = AdicionarLinha(detail, "Possibilidade de Evitar (P):", possibilidade, posY);
                if (!string.IsNullOrEmpty(explicacaoPossibilidade))
                {
                    posY = AdicionarLinha(detail, "", explicacaoPossibilidade, posY);
                }
                if (!string.IsNullOrEmpty(exemploPossibilidade))
                {
                    posY = AdicionarLinha(detail, "", exemploPossibilidade, posY);
                }
            }

            posY += 10;

            // 3. Detalhamento da categoria do JSON
            if (categoriasData != null && categoriasData.ContainsKey(categoriaSelecionada))
            {
                // Section 3 appears only when the JSON holds an entry under exactly the selected
                // category key. Otherwise the section is skipped without error, and the conclusion
                // takes the next number.
                numeroSecao++;
                // The break sits at the current posY, so the detail section starts on a new page;
                // its title is drawn at that same Y.
                pageBreak = new XRPageBreak
                {
                    LocationF = new System.Drawing.PointF(0, posY)
                };
                detail.Controls.Add(pageBreak);
                posY = AdicionarSecao(detail, $"{numeroSecao}. DETALHAMENTO DA CATEGORIA {categoriaSelecionada}", posY);

                // Each field below is optional and printed only when present, in a fixed order:
                // explanation, where to apply, minimum devices, buttons and reset, practical
                // examples, expected failure.
                var categoriaInfo = categoriasData[categoriaSelecionada];
                
                if (categoriaInfo["explicacao"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Explicação:", posY);
                    var explLabel = new XRLabel
                    {
                        Text = categoriaInfo["explicacao"].ToString(),
                        Font = new Font("Segoe UI", 10),
                        BoundsF = new System.Drawing.RectangleF(30, posY, 650, 40),
                        TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify,
                        Multiline = true,
                        CanGrow = true
                    };
                    detail.Controls.Add(explLabel);
                    // Advances by the label's HeightF, which is the 40 set in BoundsF, plus 10.
                    // CanGrow lets the printed text extend taller than that box.
                    posY += explLabel.HeightF + 10;
                }

                if (categoriaInfo["onde_aplicar"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Onde aplicar:", posY);
                    // The as-cast yields null when the value is not an array. In that case, or
                    // when the array is empty, only the subheading and the 10-unit gap are
                    // printed. Otherwise each item becomes a bullet row 20 units below the
                    // previous one.
                    var ondeArray = categoriaInfo["onde_aplicar"] as JArray;
                    if (ondeArray != null && ondeArray.Any())
                    {
                        foreach (var item in ondeArray)
                        {
                            posY = AdicionarLinha(detail, "", $"• {item}", posY);
                        }
                    }
                    posY += 10;
                }

                if (categoriaInfo["dispositivos_minimos"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Dispositivos Mínimos:", posY);
                    // Same pattern as the list above: a subheading, one bullet row per array
                    // element when the value is a non-empty array, then a 10-unit gap.
                    var dispArray = categoriaInfo["dispositivos_minimos"] as JArray;
                    if (dispArray != null && dispArray.Any())
                    {
                        foreach (var item in dispArray)
                        {
                            posY = AdicionarLinha(detail, "", $"• {item}", posY);
                        }
                    }
                    posY += 10;
                }

                if (categoriaInfo["botoes_e_reset"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Botões e Reset:", posY);
                    // Same list pattern, used for the buttons and reset entries.
                    var botoesArray = categoriaInfo["botoes_e_reset"] as JArray;
                    if (botoesArray != null && botoesArray.Any())
                    {
                        foreach (var item in botoesArray)
                        {
                            posY = AdicionarLinha(detail, "", $"• {item}", posY);
                        }
                    }
                    posY += 10;
                }

                if (categoriaInfo["exemplos_praticos"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Exemplos Práticos:", posY);
                    // Same list pattern, used for the practical examples.
                    var exemplosArray = categoriaInfo["exemplos_praticos"] as JArray;
                    if (exemplosArray != null && exemplosArray.Any())
                    {
                        foreach (var item in exemplosArray)
                        {
                            posY = AdicionarLinha(detail, "", $"• {item}", posY);
                        }
                    }
                    posY += 10;
                }

                if (categoriaInfo["falha_esperada"] != null)
                {
                    posY = AdicionarSubSecao(detail, "Falha Esperada:", posY);
                    var falhaLabel = new XRLabel
                    {
                        Text = categoriaInfo["falha_esperada"].ToString(),
                        Font = new Font("Segoe UI", 10),
                        BoundsF = new System.Drawing.RectangleF(30, posY, 650, 40),
                        TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify,
                        Multiline = true,
                        CanGrow = true
                    };
                    detail.Controls.Add(falhaLabel);
                    // As with the explanation, posY moves by the 40-unit design height plus 10,
                    // whatever the length of the text.
                    posY += falhaLabel.HeightF + 10;
                }
            }

            // 4. Ilustrações (tabela de categorização e sistema elétrico)
            if (imagemCategoriaRisco != null || imagemSistemaEletrico != null)
            {
                // The illustrations section is emitted when at least one of the two bitmaps is
                // supplied. It starts on a new page, like section 3.
                numeroSecao++;
                pageBreak = new XRPageBreak
                {
                    LocationF = new System.Drawing.PointF(0, posY)
                };
                detail.Controls.Add(pageBreak);
                posY = AdicionarSecao(detail, $"{numeroSecao}. ILUSTRAÇÕES", posY);

                // Imagem da tabela de categorização
                if (imagemCategoriaRisco != null)
                {
                    posY = AdicionarSubSecao(detail, "Tabela de Categorização de Risco:", posY);
                    var pictureBoxCategoria = new XRPictureBox
                    {
                        ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(imagemCategoriaRisco),
                        Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage,
                        LocationF = new System.Drawing.PointF(50, posY),
                        SizeF = new System.Drawing.SizeF(600, 0), // Altura será calculada automaticamente
                        KeepTogether = true
                    };
                    
                    // Calcula altura proporcional
                    var alturaProporcional = (float)imagemCategoriaRisco.Height / imagemCategoriaRisco.Width;
                    // The box is 600 wide and keeps the bitmap's height-to-width ratio, capped at
                    // 400. A 1200×900 bitmap gives 0.75, so 600 × 0.75 = 450, capped to 400; a
                    // 1000×500 one gives 300. ZoomImage keeps the aspect ratio inside the box, so
                    // a capped image is shrunk rather than stretched.
                    var alturaImagem = Math.Min(600 * alturaProporcional, 400);
                    pictureBoxCategoria.SizeF = new System.Drawing.SizeF(600, alturaImagem);
                    
                    detail.Controls.Add(pictureBoxCategoria);
                    // Leaves a 20-unit gap below the picture before the next subheading.
                    posY += pictureBoxCategoria.HeightF + 20;
                }

                // Imagem do sistema elétrico
                if (imagemSistemaEletrico != null)
                {
                    posY = AdicionarSubSecao(detail, "Sistema Elétrico de Comando:", posY);
                    var pictureBoxSistema = new XRPictureBox
                    {
                        ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(imagemSistemaEletrico),
                        Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage,
                        LocationF = new System.Drawing.PointF(50, posY),
                        SizeF = new System.Drawing.SizeF(600, 0), // Altura será calculada automaticamente
                        KeepTogether = true
                    };
                    
                    // Calcula altura proporcional
                    var alturaProporcional = (float)imagemSistemaEletrico.Height / imagemSistemaEletrico.Width;
                    // Same sizing rule as the first image: 600 wide, proportional height, at most
                    // 400.
                    var alturaImagem = Math.Min(600 * alturaProporcional, 400);
                    pictureBoxSistema.SizeF = new System.Drawing.SizeF(600, alturaImagem);
                    
                    detail.Controls.Add(pictureBoxSistema);
                    posY += pictureBoxSistema.HeightF + 20;
                }
            }

            // 5. Conclusão
            numeroSecao++;
            // The conclusion always starts on a new page, whichever optional sections came before
            // it.
            pageBreak = new XRPageBreak
            {
                LocationF = new System.Drawing.PointF(0, posY)
            };
            detail.Controls.Add(pageBreak);
            posY = AdicionarSecao(detail, $"{numeroSecao}. CONCLUSÃO", posY);
            
            // The selected category is embedded in the fixed conclusion text.
            var conclusaoTexto = $"Com base na análise realizada conforme ISO 13849-1 e Anexo I da NR-12, " +
                               $"foi determinada a CATEGORIA {categoriaSelecionada} para o sistema de comando analisado. " +
                               $"Esta categoria representa o nível de segurança necessário para garantir a proteção adequada " +
                               $"dos operadores contra os riscos identificados.";
            
            var conclusaoLabel = new XRLabel
            {
                Text = conclusaoTexto,
                Font = new Font("Segoe UI", 10, FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 680, 80),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify,
                Multiline = true,
                CanGrow = true
            };
            detail.Controls.Add(conclusaoLabel);
            // Advances by the label's 80-unit design height plus a 20-unit gap before the
            // signature line.
            posY += conclusaoLabel.HeightF + 20;

            // Assinaturas
            var assinaturaLabel1 = new XRLabel
            {
                Text = "________________________________________",
                Font = new Font("Segoe UI", 10, FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 400, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft
            };
            detail.Controls.Add(assinaturaLabel1);
            // The signature line is 20 high, and the 25-unit step leaves 5 units before the name
            // block.
            posY += 25;

            var assinaturaLabel2 = new XRLabel
            {
                Text = "Carlos Almeida Ribeiro\nEngenheiro Mecânico\nCREA-XX: XX-000000/D",
                Font = new Font("Segoe UI", 10, FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(10, posY, 400, 50),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft,
                Multiline = true
            };
            detail.Controls.Add(assinaturaLabel2);

            // Moves past the 50-high, three-line name block, with a 5-unit gap.
            posY += 55;

            // Rodapé
            var footerLabel = new XRLabel
            {
                Text = $"Relatório gerado em {DateTime.Now:dd/MM/yyyy HH:mm:ss} - Sistema de Gestão Vertex Segurança",
                Font = new Font("Segoe UI", 8, FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(0, bottomBand.HeightF - 40, 700, 15),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            // The footer text sits at y 10 within the 50-high bottom band. Its timestamp is taken
            // when the report is built, not when it is printed.
            bottomBand.Controls.Add(footerLabel);

            var pageNumberLabel = new XRLabel
            {
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0, bottomBand.HeightF - 20, 700, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter,
                Padding = new PaddingInfo(0f, 0f, 5f, 0f, 96f)
            };
            // The expression is evaluated before each page prints and fills in the current page
            // and the page count, giving for example "2 de 5".
            pageNumberLabel.ExpressionBindings.Add(new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Page#] de [TotalPages#]"));
            bottomBand.Controls.Add(pageNumberLabel);

            return report;
        }

        /// <summary>
        /// Adiciona uma seção com título à banda
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY)
        {
            // Section titles are indented to x 10 and are 20 high. The method returns posY + 25,
            // which leaves a 5-unit gap below the title.
            var label = new XRLabel
            {
                Text = titulo,
                Font = new Font("Segoe UI", 11, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(10, posY, 680, 20),
                ForeColor = Color.DarkBlue
            };
            band.Controls.Add(label);
            return posY + 25;
        }

        /// <summary>
        /// Adiciona uma subseção à banda
        /// </summary>
        private float AdicionarSubSecao(DetailBand band, string titulo, float posY)
        {
            // Subheadings are indented further, to x 20, and are 18 high. The method returns posY
            // + 20.
            var label = new XRLabel
            {
                Text = titulo,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(20, posY, 670, 18),
                ForeColor = Color.DarkGreen
            };
            band.Controls.Add(label);
            return posY + 20;
        }

        /// <summary>
        /// Adiciona uma linha com label e valor
        /// </summary>
        private float AdicionarLinha(DetailBand band, string label, string valor, float posY, bool destaque = false)
        {
            // Builds a two-column row: the caption at x 20, 250 wide, and the value at x 270, 400
            // wide, both 18 high. The row always advances posY by 20, so text longer than one line
            // is not given extra height. With destaque set, both columns turn bold and dark red.
            var labelControl = new XRLabel
            {
                Text = label,
                Font = new Font("Segoe UI", 10, destaque ? FontStyle.Bold : FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(20, posY, 250, 18),
                ForeColor = destaque ? Color.DarkRed : Color.Black
            };
            band.Controls.Add(labelControl);

            var valorControl = new XRLabel
            {
                Text = valor,
                Font = new Font("Segoe UI", 10, destaque ? FontStyle.Bold : FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(270, posY, 400, 18),
                ForeColor = destaque ? Color.DarkRed : Color.Black
            };
            band.Controls.Add(valorControl);

            return posY + 20;
        }

        /// <summary>
        /// Adiciona uma linha com label e valor com cor de fundo
        /// </summary>
        private float AdicionarLinhaComCor(DetailBand band, string label, string valor, float posY, bool destaque, Color cor)
        {
            // Here destaque affects only the caption's weight, and the caption keeps the default
            // colour. The value is always 14-point bold white on the given colour, 25 high, with
            // 10 units of left padding. The method returns posY + 30.
            var labelControl = new XRLabel
            {
                Text = label,
                Font = new Font("Segoe UI", 10, destaque ? FontStyle.Bold : FontStyle.Regular),
                BoundsF = new System.Drawing.RectangleF(20, posY, 250, 18)
            };
            band.Controls.Add(labelControl);

            var valorControl = new XRLabel
            {
                Text = valor,
                Font = new Font("Segoe UI", 14, FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(270, posY, 400, 25),
                ForeColor = Color.White,
                BackColor = cor,
                Padding = new PaddingInfo(10f, 0f, 0f, 0f, 96f)
            };
            band.Controls.Add(valorControl);

            return posY + 30;
        }

        /// <summary>
        /// Retorna a cor correspondente à categoria
        /// </summary>
        private Color ObterCorCategoria(string categoria)
        {
            // ToUpper makes the match case-insensitive, so "b" also maps to blue, while the digit
            // categories are unaffected. Any other value falls back to gray. The only caller
            // passes the category already checked as non-empty in VisualizarRelatorio.
            var categoriaUpper = categoria.ToUpper();
            return categoriaUpper switch
            {
                "B" => Color.Blue,
                "1" => Color.Green,
                "2" => Color.Orange,
                "3" => Color.Red,
                "4" => Color.Black,
                _ => Color.Gray
            };
        }
    }
}
