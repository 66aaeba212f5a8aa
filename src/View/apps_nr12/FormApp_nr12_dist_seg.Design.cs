/*
 * Builds report images and text for an opening-size safety calculation. Two builders take a
 * captured group-box bitmap and lay it out on a white GDI+ canvas: one adds a centred title and a
 * fixed legend, the other adds a header and, when a silhouette picture is shown, a framed copy of
 * it with a legend below. Every drawing helper positions text by measuring it with MeasureString
 * and moving a running y coordinate down, and long descriptions go through a shared greedy word
 * wrapper. Drawing helpers log and swallow their own exceptions, while the two builders return
 * null on failure. Around these sit a clipboard copy with a timed toast, a plain-text result
 * summary, a mode label and an NLog diagnostic.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cria uma composição com título e legenda combinados
        /// </summary>
        private System.Drawing.Bitmap CriarComposicaoComTituloELegenda(System.Drawing.Bitmap bitmapGroupBox, string faixa, string eMax, string parte, string valorE, string sr)
        {
            // Any exception while building is logged and turned into a null return, so callers get
            // null instead of an exception. The two drawing helpers catch their own errors, so a
            // failure inside them still returns a partly drawn bitmap.
            try
            {
                // Obter tipo de abertura do combobox
                string tipoAbertura = "Não especificado";
                // Falls back to "Não especificado" when the combo box is missing or its text is
                // null or empty. Otherwise the trimmed text is passed to the title.
                if (cmbAberturaTipo != null && !string.IsNullOrEmpty(cmbAberturaTipo.Text))
                {
                    tipoAbertura = cmbAberturaTipo.Text.Trim();
                }

                // Dimensões
                int padding = 20;
                int espacamento = 15;
                int alturaTitulo = 100; 
                int alturaLegenda = 140;

                // The canvas is never narrower than 600 plus padding. A 500 px group box gives
                // max(500, 600) + 40 = 640, and an 800 px one gives 840.
                int larguraTotal = Math.Max(bitmapGroupBox.Width, 600) + padding * 2;
                // Works out to the group box height plus 310 (100 title + 140 legend + 2×15 gaps +
                // 2×20 padding). A 400 px group box gives a 710 px canvas.
                int alturaTotal = alturaTitulo + bitmapGroupBox.Height + alturaLegenda + espacamento * 2 + padding * 2;

                // Criar bitmap final
                Bitmap bitmapFinal = new Bitmap(larguraTotal, alturaTotal);

                // Only the Graphics object is disposed here. The returned bitmap belongs to the
                // caller, who must dispose it.
                using (Graphics g = Graphics.FromImage(bitmapFinal))
                {
                    // These quality settings only affect the lines and image drawing done through
                    // this Graphics object. The group box itself is drawn at its own size and is
                    // not scaled.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    
                    // Fundo branco
                    g.Clear(Color.White);

                    // Desenhar título com tipo de abertura e Sr
                    DesenharTitulo(g, padding, padding, larguraTotal - padding * 2, alturaTitulo, tipoAbertura, sr);

                    // Desenhar GroupBox
                    int yGroupBox = padding + alturaTitulo + espacamento;
                    // The group box is drawn at its natural size, aligned left at the padding. If
                    // it is narrower than 600 px, the rest of that band stays white.
                    g.DrawImage(bitmapGroupBox, padding, yGroupBox);

                    // Desenhar legenda abaixo
                    int yLegenda = padding + alturaTitulo + bitmapGroupBox.Height + espacamento * 2;
                    // With a 400 px group box the legend starts at 20 + 100 + 400 + 30 = 550. That
                    // leaves the 140 px legend band and 20 px bottom padding, matching the 710 px
                    // total.
                    DesenharLegenda(g, padding, yLegenda, larguraTotal - padding * 2, alturaLegenda, faixa, eMax, parte, valorE, sr);
                }

                // The caller owns this bitmap and is responsible for disposing it.
                return bitmapFinal;
            }
            catch (Exception ex)
            {
                // Logged through LogHelper; the null return below signals the failure.
                Logging.LogHelper.Error("Erro ao criar composição com título e legenda", ex);
                return null;
            }
        }

        /// <summary>
        /// Desenha o título do diagrama com tipo de abertura e distância Sr
        /// </summary>
        private void DesenharTitulo(Graphics g, int x, int y, int largura, int altura, string tipoAbertura, string sr)
        {
            // Errors are logged and not rethrown, so the caller goes on with whatever was already
            // drawn on the canvas.
            try
            {
                // All four fonts are disposed when the block ends. The two 10 pt bold fonts are
                // separate objects with the same settings.
                using (Font fonteTitulo = new Font("Segoe UI", 16, FontStyle.Bold))
                using (Font fonteSubtitulo = new Font("Segoe UI", 11, FontStyle.Regular))
                using (Font fonteNBR = new Font("Segoe UI", 10, FontStyle.Bold))
                using (Font fonteSr = new Font("Segoe UI", 10, FontStyle.Bold))
                {
                    // The same 10 px value is also used as the right margin for the Sr text and as
                    // the inset of the separator line.
                    int margemSuperior = 10;
                    int yAtual = y + margemSuperior;

                    // Linha 1: Título principal
                    string titulo = "Determinação de Abertura Regular";
                    SizeF tamanhoTitulo = g.MeasureString(titulo, fonteTitulo);
                    // Centres horizontally: with a 600 px box and a 320 px wide title, the text
                    // starts at x + 140. If the text is wider than the box, the offset goes
                    // negative and the text starts left of x.
                    int xTitulo = x + (largura - (int)tamanhoTitulo.Width) / 2;
                    g.DrawString(titulo, fonteTitulo, Brushes.Black, xTitulo, yAtual);
                    // Each line moves y down by its measured height plus a 6 px gap, so the layout
                    // follows the real font metrics instead of fixed rows.
                    yAtual += (int)tamanhoTitulo.Height + 6;

                    // Linha 2: Tipo de Abertura
                    string subtitulo = $"Tipo de Abertura: {tipoAbertura}";
                    SizeF tamanhoSubtitulo = g.MeasureString(subtitulo, fonteSubtitulo);
                    int xSubtitulo = x + (largura - (int)tamanhoSubtitulo.Width) / 2;
                    g.DrawString(subtitulo, fonteSubtitulo, Brushes.Black, xSubtitulo, yAtual);
                    yAtual += (int)tamanhoSubtitulo.Height + 6;

                    // Linha 3: Referência NBR
                    string nbr = "NBR ISO 13857:2021";
                    SizeF tamanhoNBR = g.MeasureString(nbr, fonteNBR);
                    int xNBR = x + (largura - (int)tamanhoNBR.Width) / 2;
                    // The NBR line is drawn before the Sr block, and y is only advanced
                    // afterwards, so Sr shares this line's vertical position.
                    g.DrawString(nbr, fonteNBR, Brushes.Black, xNBR, yAtual);

                    // Desenhar Sr no canto superior direito
                    if (!string.IsNullOrEmpty(sr) && sr != "N/A")
                    {
                        // Reached only when sr is non-empty and not exactly "N/A". The full "Sr =
                        // value" string is measured so that its right edge ends 10 px inside the
                        // box.
                        string textoSr = $"Sr = {sr}";
                        SizeF tamanhoSr = g.MeasureString(textoSr, fonteSr);
                        // Example: x = 20, largura = 600, measured width 90 gives xSr = 20 + 600 -
                        // 90 - 10 = 520.
                        int xSr = x + largura - (int)tamanhoSr.Width - margemSuperior;

                        // Dividir texto em duas partes
                        string parteSr = "Sr = ";
                        // The measured width of the prefix is used as the horizontal offset for
                        // the value, so the two DrawString calls read as one string.
                        SizeF tamanhoParteSr = g.MeasureString(parteSr, fonteSr);

                        // The prefix and the value are both drawn with this one dark blue brush.
                        // It is disposed after the second call.
                        using (SolidBrush brushAzulEscuro = new SolidBrush(Color.FromArgb(0, 51, 153))) // Azul escuro
                        {
                            // Desenhar "Sr = " em azul escuro
                            g.DrawString(parteSr, fonteSr, brushAzulEscuro, xSr, yAtual);

                            // Desenhar valor em azul
                            g.DrawString(sr, fonteSr, brushAzulEscuro, xSr + (int)tamanhoParteSr.Width, yAtual);
                        }
                    }

                    // Moves below the NBR line plus a 10 px gap before the separator is drawn.
                    yAtual += (int)tamanhoNBR.Height + 10;

                    // Linha separadora
                    using (Pen penLinha = new Pen(Color.FromArgb(100, 100, 100), 2))
                    {
                        // The separator stretches across the box, inset 10 px on each side, using
                        // a 2 px dark gray pen.
                        g.DrawLine(penLinha, x + margemSuperior, yAtual, x + largura - margemSuperior, yAtual);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogHelper.Error("Erro ao desenhar título", ex);
            }
        }

        /// <summary>
        /// Desenha a legenda com os valores técnicos
        /// </summary>
        private void DesenharLegenda(Graphics g, int x, int y, int largura, int altura, string faixa, string eMax, string parte, string valorE, string sr)
        {
            // Errors are logged and swallowed, so a failed legend leaves the rest of the
            // composition intact.
            try
            {
                using (Font fonteTitulo = new Font("Segoe UI", 11, FontStyle.Bold))
                using (Font fonteTexto = new Font("Segoe UI", 10, FontStyle.Regular))
                {
                    int margemInterna = 10;
                    // This is the row pitch for single-line items. Wrapped lines of the range
                    // description use 4 px less.
                    int espacamentoLinha = 24;
                    int yAtual = y + margemInterna;

                    // Título da legenda
                    string tituloLegenda = "Legenda";
                    g.DrawString(tituloLegenda, fonteTitulo, Brushes.Black, x + margemInterna, yAtual);
                    // Moves down by the measured height of the "Legenda" heading plus 8 px.
                    yAtual += (int)g.MeasureString(tituloLegenda, fonteTitulo).Height + 8;

                    // Linha separadora
                    using (Pen penLinha = new Pen(Color.FromArgb(180, 180, 180), 1))
                    {
                        g.DrawLine(penLinha, x + margemInterna, yAtual, x + largura - margemInterna, yAtual);
                    }
                    // Leaves 12 px between the 1 px separator and the first item.
                    yAtual += 12; // Espaço maior após linha separadora

                    // Itens da legenda SEM borda e com layout espaçado
                    // Primeiro: Faixa
                    int xLabel = x + margemInterna;
                    // The first 120 px hold the bold labels and the descriptions start at xLabel +
                    // 120. With largura = 600 the wrap width is 600 - 20 - 120 = 460.
                    int larguraTexto = largura - (margemInterna * 2) - 120; // Reservar espaço para label maior

                    // Every legend entry explains a label with fixed text, so the layout does not
                    // depend on the calculated values.
                    string textoFaixa = "Intervalo de dimensão da abertura (e_min ≤ e ≤ e_max)";

                    // Desenhar label em negrito
                    g.DrawString("Faixa(e):", fonteTitulo, Brushes.Black, xLabel, yAtual);

                    // Quebrar texto da faixa em múltiplas linhas se necessário
                    string[] linhasFaixa = QuebrarTexto(g, textoFaixa, fonteTexto, larguraTexto);
                    int yFaixaLinha = yAtual;
                    foreach (string linha in linhasFaixa)
                    {
                        g.DrawString(linha, fonteTexto, Brushes.Black, xLabel + 120, yFaixaLinha);
                        // Wrapped lines of the same item are 20 px apart.
                        yFaixaLinha += espacamentoLinha - 4; // Reduzir espaço entre linhas da mesma faixa
                    }
                    // After the loop yFaixaLinha is already one 20 px step past the last line, so
                    // adding 4 restores the normal 24 px pitch. One line moves y by 24, two lines
                    // by 44. An empty wrap result moves it by only 4.
                    yAtual = yFaixaLinha + 4; // Mais espaço antes do próximo item

                    // Segundo: e_max
                    string textoEMax = "Dimensão máxima permitida da abertura";
                    g.DrawString("e_max:", fonteTitulo, Brushes.Black, xLabel, yAtual);
                    g.DrawString(textoEMax, fonteTexto, Brushes.Black, xLabel + 120, yAtual);
                    // Each single-line item moves y down by the fixed 24 px pitch.
                    yAtual += espacamentoLinha;

                    // Terceiro: Parte
                    string textoParte = "Parte do corpo humano protegida pela grade";
                    g.DrawString("Parte:", fonteTitulo, Brushes.Black, xLabel, yAtual);
                    g.DrawString(textoParte, fonteTexto, Brushes.Black, xLabel + 120, yAtual);
                    yAtual += espacamentoLinha;

                    // Quarto: Sr
                    string textoSr = "Distância da grade de proteção até a área de risco";
                    g.DrawString("Sr:", fonteTitulo, Brushes.Black, xLabel, yAtual);
                    g.DrawString(textoSr, fonteTexto, Brushes.Black, xLabel + 120, yAtual);
                    yAtual += espacamentoLinha;
                }
            }
            catch (Exception ex)
            {
                Logging.LogHelper.Error("Erro ao desenhar legenda", ex);
            }
        }

        /// <summary>
        /// Cria uma composição profissional com título, tipo de abertura e legenda
        /// </summary>
        private System.Drawing.Bitmap CriarComposicaoProfissional(System.Drawing.Bitmap bitmapGroupBox, string tipoAbertura)
        {
            // Any failure, including building the silhouette copy, is logged and gives a null
            // return.
            try
            {
                // Capturar imagem da silhueta do tipo de abertura
                System.Drawing.Image img_abertura = null;
                // The silhouette is used only when the picture box exists, holds an image and is
                // visible. Otherwise the canvas has just the header and the group box.
                if (picAberturaTipo != null && picAberturaTipo.Image != null && picAberturaTipo.Visible)
                {
                    // Draws from a separate Bitmap built from the picture box image, so the image
                    // the form shows is never disposed here.
                    img_abertura = new System.Drawing.Bitmap(picAberturaTipo.Image);
                }

                // Dimensões
                int padding = 20;
                int espacamento = 15;
                int altura_titulo = 60;
                // A 200×200 slot is reserved only when there is a silhouette; without one both
                // sizes are zero.
                int largura_silhueta = img_abertura != null ? 200 : 0;
                int altura_silhueta = img_abertura != null ? 200 : 0;
                int largura_legenda = 300;
                int altura_legenda = 80;

                // The base width follows the same rule as the other composition: at least 600 plus
                // padding. The height is the header plus the group box plus padding, for example
                // 60 + 400 + 40 = 500.
                int largura_total = Math.Max(bitmapGroupBox.Width, 600) + padding * 2;
                int altura_total = altura_titulo + bitmapGroupBox.Height + padding * 2;

                if (img_abertura != null)
                {
                    // With a 500 px group box: the base width is 640, and 500 + 200 + 15 + 40 =
                    // 755, so the canvas becomes 755 wide.
                    largura_total = Math.Max(largura_total, bitmapGroupBox.Width + largura_silhueta + espacamento + padding * 2);
                    // Adds 200 + 80 + 30 = 310 px for the silhouette, its legend and the two gaps.
                    // A 400 px group box then gives an 810 px canvas.
                    altura_total += altura_silhueta + altura_legenda + espacamento * 2;
                }

                // Criar bitmap final
                System.Drawing.Bitmap bitmap_final = new System.Drawing.Bitmap(largura_total, altura_total);

                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap_final))
                {
                    // High-quality modes matter here because the silhouette and the group box are
                    // both drawn with DrawImage.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                    // Fundo branco
                    g.Clear(System.Drawing.Color.White);

                    // Desenhar cabeçalho com título e tipo de abertura
                    DesenharCabecalhoAberturaRegular(g, padding, padding, largura_total - padding * 2, altura_titulo, tipoAbertura);

                    // Desenhar GroupBox em posição fixa (mesmo para todos os tipos)
                    int y_groupbox = padding + altura_titulo;
                    // The group box sits right under the 60 px header with no gap, at y = 80,
                    // whether or not a silhouette follows.
                    g.DrawImage(bitmapGroupBox, padding, y_groupbox);

                    // Se há silhueta, desenhar com legenda abaixo
                    if (img_abertura != null)
                    {
                        int x_silhueta = padding;
                        // The silhouette slot starts 15 px below the group box and is aligned left
                        // at the padding.
                        int y_silhueta = padding + altura_titulo + bitmapGroupBox.Height + espacamento;

                        // Desenhar borda ao redor da silhueta
                        using (System.Drawing.Pen penBorda = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 200, 200), 2))
                        {
                            // The frame is drawn 2 px outside the 200 px slot so the 2 px pen does
                            // not cover the image.
                            g.DrawRectangle(penBorda, x_silhueta - 2, y_silhueta - 2, largura_silhueta + 4, altura_silhueta + 4);
                        }

                        // Desenhar silhueta centralizada
                        int x_silhueta_centralizada = x_silhueta + (largura_silhueta - img_abertura.Width) / 2;
                        int y_silhueta_centralizada = y_silhueta + (altura_silhueta - img_abertura.Height) / 2;
                        g.DrawImage(img_abertura, x_silhueta_centralizada, y_silhueta_centralizada, img_abertura.Width, img_abertura.Height);

                        // Desenhar legenda abaixo da silhueta
                        int x_legenda = x_silhueta;
                        int y_legenda = y_silhueta + altura_silhueta + espacamento;
                        // The legend gets a 300 px width. The 80 px reserved in the canvas height
                        // does not limit what the helper draws.
                        DesenharLegendaTipoAbertura(g, x_legenda, y_legenda, largura_legenda, tipoAbertura);
                    }
                }

                // The canvas already holds the silhouette pixels, so the temporary copy is
                // disposed once drawing is done.
                if (img_abertura != null)
                {
                    img_abertura.Dispose();
                }

                return bitmap_final;
            }
            catch (Exception ex)
            {
                Logging.LogHelper.Error("Erro ao criar composição profissional", ex);
                return null;
            }
        }

        /// <summary>
        /// Draws a left-aligned title, a separator, and then either the normalised type in blue or
        /// a gray "not selected" line.
        /// </summary>
        private void DesenharCabecalhoAberturaRegular(System.Drawing.Graphics g, int x, int y, int largura, int altura, string tipoAbertura)
        {
            try
            {
                using (System.Drawing.Font fonteTitulo = new System.Drawing.Font("Segoe UI", 14, System.Drawing.FontStyle.Bold))
                using (System.Drawing.Font fonteTexto = new System.Drawing.Font("Segoe UI", 11, System.Drawing.FontStyle.Regular))
                using (System.Drawing.Font fonteDestaque = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold))
                {
                    // This 15 px margin sets both the top offset and the side inset of the
                    // separator.
                    int margemInterna = 15;
                    int yAtual = y + margemInterna;

                    // Título principal
                    string titulo = "Seleção da Abertura Regular";
                    System.Drawing.SizeF tamanhoTitulo = g.MeasureString(titulo, fonteTitulo);
                    g.DrawString(titulo, fonteTitulo, System.Drawing.Brushes.Black, x + margemInterna, yAtual);
                    yAtual += (int)tamanhoTitulo.Height + 10;

                    // Linha separadora
                    using (System.Drawing.Pen penLinha = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, 100, 100), 2))
                    {
                        g.DrawLine(penLinha, x + margemInterna, yAtual, x + largura - margemInterna, yAtual);
                    }
                    yAtual += 12;

                    // Tipo selecionado
                    string tipoPadronizado = NormalizarTipoAberturaParaRelatorio(tipoAbertura);
                    // The normaliser returns "Não especificado" for null or empty input, so that
                    // value and an empty result both take the gray fallback.
                    if (!string.IsNullOrEmpty(tipoPadronizado) && tipoPadronizado != "Não especificado")
                    {
                        string linhaTipo = "Tipo selecionado: ";
                        System.Drawing.SizeF tamanhoLabel = g.MeasureString(linhaTipo, fonteTexto);
                        g.DrawString(linhaTipo, fonteTexto, System.Drawing.Brushes.Black, x + margemInterna, yAtual);
                        // The type is drawn in 12 pt bold blue, placed right after the measured
                        // width of the regular-weight label.
                        g.DrawString(tipoPadronizado, fonteDestaque, System.Drawing.Brushes.Blue, x + margemInterna + (int)tamanhoLabel.Width, yAtual);
                    }
                    else
                    {
                        g.DrawString("Tipo: Não selecionado", fonteTexto, System.Drawing.Brushes.Gray, x + margemInterna, yAtual);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogHelper.Error("Erro ao desenhar cabeçalho da Abertura Regular", ex);
            }
        }

        private void DesenharLegendaTipoAbertura(System.Drawing.Graphics g, int x, int y, int largura, string tipoAbertura)
        {
            try
            {
                // The three fonts are disposed at the end. The small italic font for the
                // standard's name is created and disposed further down.
                using (System.Drawing.Font fonteTitulo = new System.Drawing.Font("Segoe UI", 11, System.Drawing.FontStyle.Bold))
                using (System.Drawing.Font fonteTexto = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Regular))
                using (System.Drawing.Font fonteDestaque = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold))
                {
                    int margemInterna = 10;
                    int espacamentoLinha = 22;
                    // y starts 10 px inside the given origin. The height this legend uses is set
                    // only by its content.
                    int yAtual = y + margemInterna;

                    // Título da legenda
                    string tituloLegenda = "Tipo de Abertura";
                    System.Drawing.SizeF tamanhoTitulo = g.MeasureString(tituloLegenda, fonteTitulo);
                    g.DrawString(tituloLegenda, fonteTitulo, System.Drawing.Brushes.Black, x + margemInterna, yAtual);
                    // Moves below the heading by its measured height plus 8 px.
                    yAtual += (int)tamanhoTitulo.Height + 8;

                    // Linha separadora
                    using (System.Drawing.Pen penLinha = new System.Drawing.Pen(System.Drawing.Color.FromArgb(180, 180, 180), 1))
                    {
                        g.DrawLine(penLinha, x + margemInterna, yAtual, x + largura - margemInterna, yAtual);
                    }
                    yAtual += 12;

                    // Informações do tipo
                    string tipoPadronizado = NormalizarTipoAberturaParaRelatorio(tipoAbertura);

                    // Tipo
                    g.DrawString("Tipo:", fonteDestaque, System.Drawing.Brushes.Black, x + margemInterna, yAtual);
                    // Values start in a fixed column 60 px right of the margin, next to the bold
                    // "Tipo:" label.
                    g.DrawString(tipoPadronizado, fonteTexto, System.Drawing.Brushes.Black, x + margemInterna + 60, yAtual);
                    yAtual += espacamentoLinha;

                    // Descrição técnica baseada no tipo
                    string descricaoTecnica = ObterDescricaoTecnicaTipoAbertura(tipoAbertura);
                    // The description is empty for types the lookup does not recognise, so only
                    // the "Tipo:" line is drawn for them.
                    if (!string.IsNullOrEmpty(descricaoTecnica))
                    {
                        // The wrap width matches the 60 px value column. With largura = 300 it is
                        // 300 - 20 - 60 = 220.
                        string[] linhas = QuebrarTexto(g, descricaoTecnica, fonteTexto, largura - (margemInterna * 2) - 60);
                        foreach (string linha in linhas)
                        {
                            g.DrawString(linha, fonteTexto, System.Drawing.Brushes.Gray, x + margemInterna + 60, yAtual);
                            // Wrapped description lines are 17 px apart, tighter than the 22 px
                            // item pitch.
                            yAtual += espacamentoLinha - 5;
                        }
                    }
                    // An extra 5 px before the lighter closing separator.
                    yAtual += 5;

                    // Linha separadora
                    using (System.Drawing.Pen penLinha = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 200, 200), 1))
                    {
                        g.DrawLine(penLinha, x + margemInterna, yAtual, x + largura - margemInterna, yAtual);
                    }
                    yAtual += 8;

                    // NBR referência
                    string textoNBR = "NBR ISO 13857:2021 - Distâncias de Segurança";
                    // A small 8 pt italic font is used only for this footer line and is disposed
                    // right away.
                    using (System.Drawing.Font fonteNBR = new System.Drawing.Font("Segoe UI", 8, System.Drawing.FontStyle.Italic))
                    {
                        g.DrawString(textoNBR, fonteNBR, System.Drawing.Brushes.Gray, x + margemInterna, yAtual);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogHelper.Error("Erro ao desenhar legenda do tipo de abertura", ex);
            }
        }

        /// <summary>
        /// Maps free text to a display name by case-insensitive substring match, checked in order.
        /// "Fenda quadrada" therefore becomes "Fenda". Any other text keeps its letters, with the
        /// first one upper-cased and the rest lower-cased, so "RETANGULAR" becomes "Retangular".
        /// </summary>
        private string NormalizarTipoAberturaParaRelatorio(string tipoAbertura)
        {
            if (string.IsNullOrEmpty(tipoAbertura))
                return "Não especificado";

            string tipo = tipoAbertura.ToLower().Trim();

            // Matching runs on the lower-cased, trimmed copy. The fallback branch below works on
            // the original string.
            if (tipo.Contains("fenda"))
                return "Fenda";
            else if (tipo.Contains("quadrado") || tipo.Contains("quadrada"))
                return "Quadrado";
            else if (tipo.Contains("circular"))
                return "Circular";
            else
                return char.ToUpper(tipoAbertura[0]) + tipoAbertura.Substring(1).ToLower();
        }

        /// <summary>
        /// Uses the same substring order as NormalizarTipoAberturaParaRelatorio, so a description
        /// always matches the name shown beside it. Unrecognised or empty input gives string.Empty.
        /// </summary>
        private string ObterDescricaoTecnicaTipoAbertura(string tipoAbertura)
        {
            if (string.IsNullOrEmpty(tipoAbertura))
                return string.Empty;

            string tipo = tipoAbertura.ToLower().Trim();

            if (tipo.Contains("fenda"))
            {
                return "Abertura alongada com comprimento maior que a largura, permitindo acesso parcial do corpo.";
            }
            else if (tipo.Contains("quadrado") || tipo.Contains("quadrada"))
            {
                return "Abertura com formato quadrado, permitindo acesso de partes específicas do corpo conforme dimensões.";
            }
            else if (tipo.Contains("circular"))
            {
                return "Abertura com formato circular, permitindo acesso de partes específicas do corpo conforme diâmetro.";
            }

            return string.Empty;
        }

        /// <summary>
        /// Greedy word wrap: words are split on single spaces and added to the current line while
        /// the measured width fits. Example with a 100 px limit: if "Abertura com" fits but
        /// "Abertura com formato" does not, "Abertura com" is stored and "formato" starts the next
        /// line. A single word wider than the limit gets a line of its own and is not split.
        /// </summary>
        private string[] QuebrarTexto(System.Drawing.Graphics g, string texto, System.Drawing.Font font, int larguraMaxima)
        {
            System.Collections.Generic.List<string> linhas = new System.Collections.Generic.List<string>();
            // An empty text splits into one empty word. It never becomes a line, so the method
            // returns an empty array.
            string[] palavras = texto.Split(' ');
            string linhaAtual = string.Empty;

            foreach (string palavra in palavras)
            {
                // The first word of a line is tested alone, so lines never start with a space.
                string teste = string.IsNullOrEmpty(linhaAtual) ? palavra : linhaAtual + " " + palavra;
                System.Drawing.SizeF tamanho = g.MeasureString(teste, font);

                if (tamanho.Width <= larguraMaxima)
                {
                    linhaAtual = teste;
                }
                else
                {
                    // When the very first word is already too wide, the current line is still
                    // empty, so no blank line is stored before it.
                    if (!string.IsNullOrEmpty(linhaAtual))
                        linhas.Add(linhaAtual);
                    linhaAtual = palavra;
                }
            }

            // The last line is still pending after the loop and has to be added here.
            if (!string.IsNullOrEmpty(linhaAtual))
                linhas.Add(linhaAtual);

            return linhas.ToArray();
        }

        /// <summary>
        /// Copies the pixels currently on screen under the control, so anything covering it or
        /// outside the screen is captured as it appears. Returns null when there is no handle yet.
        /// A zero-size control makes the Bitmap constructor throw, which the catch also turns into
        /// null.
        /// </summary>
        private System.Drawing.Bitmap CaptureControlAsImage(System.Windows.Forms.Control control)
        {
            try
            {
                if (control == null || !control.IsHandleCreated)
                    return null;

                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(control.Width, control.Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                {
                    System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, control.Width, control.Height);
                    // PointToScreen(Point.Empty) gives the screen position of the control's client
                    // origin, which is used as the source corner of the copy.
                    g.CopyFromScreen(control.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, bounds.Size);
                }
                return bmp;
            }
            catch (System.Exception ex)
            {
                // Failures are reported through form telemetry instead of LogHelper.
                Gestao.Utilities.FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao capturar imagem do controle", ex);
                return null;
            }
        }

        /// <summary>
        /// The click is recorded in telemetry before the copy is attempted, so it is logged even
        /// when there is nothing to copy.
        /// </summary>
        private void btn_copiarmc_Click(object sender, System.EventArgs e)
        {
            try
            {
                Gestao.Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_dist_seg",
                    "btn_copiarmc",
                    "Copiar Memória de Cálculo",
                    "Copiar conteúdo completo do memo_fenda");

                if (memo_fenda != null && !string.IsNullOrEmpty(memo_fenda.Text))
                {
                    // Clipboard.SetText rejects null or empty text, which is why the text is
                    // checked first. A clipboard locked by another process makes it throw, and
                    // that lands in the catch below.
                    System.Windows.Forms.Clipboard.SetText(memo_fenda.Text);
                    MostrarToast("Conteúdo do Memória de Cálculo - Abertura regular copiado para a área de transferência", Gestao.Theme.ThemeManager.GetSuccessColor());
                }
                else
                {
                    MostrarToast("Nenhum conteúdo disponível no 'memo_fenda' para copiar", Gestao.Theme.ThemeManager.GetWarningColor());
                }
            }
            catch (System.Exception ex)
            {
                Gestao.Utilities.FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao copiar memória de cálculo", ex);
                // Unlike the silent drawing helpers, a copy failure is shown to the user in a
                // modal error box.
                System.Windows.Forms.MessageBox.Show(
                    "Erro ao copiar memória de cálculo: " + ex.Message,
                    "Erro",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método de diagnóstico para verificar a configuração do NLog
        /// </summary>
        private void VerificarConfiguracaoNLog()
        {
            // Every step only writes log lines, apart from a temporary test file. Any exception
            // ends the check early and is logged.
            try
            {
                Logging.LogHelper.Info("🔧 Verificando configuração específica do NLog...");

                // Verificar caminho do arquivo de configuração
                string nlogConfigPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
                Logging.LogHelper.Info($"Caminho do NLog.config: {nlogConfigPath}");
                Logging.LogHelper.Info($"Arquivo existe: {System.IO.File.Exists(nlogConfigPath)}");

                // Verificar conteúdo do arquivo
                if (System.IO.File.Exists(nlogConfigPath))
                {
                    // The whole config file is read and checked only for two substrings; its XML
                    // is not parsed.
                    string conteudo = System.IO.File.ReadAllText(nlogConfigPath);
                    Logging.LogHelper.Info($"Tamanho do arquivo: {conteudo.Length} caracteres");
                    Logging.LogHelper.Info($"Contém 'logDirectory': {conteudo.Contains("logDirectory")}");
                    Logging.LogHelper.Info($"Contém 'arquivo_completo': {conteudo.Contains("arquivo_completo")}");
                }

                // Verificar configuração atual
                var config = NLog.LogManager.Configuration;
                if (config != null)
                {
                    Logging.LogHelper.Info($"Configuração carregada: {config.AllTargets.Count} targets");
                    // AllTargets counts every target type, and only the file targets are listed in
                    // detail.
                    var fileTargets = config.AllTargets.OfType<NLog.Targets.FileTarget>().ToList();
                    Logging.LogHelper.Info($"File targets encontrados: {fileTargets.Count}");
                    
                    foreach (var target in fileTargets)
                    {
                        Logging.LogHelper.Info($"Target: {target.Name}");
                        // The file-name layout is rendered with a blank LogEventInfo, so the
                        // logged path is what the layout gives without any event-specific values.
                        Logging.LogHelper.Info($"FileName: {target.FileName?.Render(new NLog.LogEventInfo())}");
                        Logging.LogHelper.Info($"CreateDirs: {target.CreateDirs}");
                        Logging.LogHelper.Info($"KeepFileOpen: {target.KeepFileOpen}");
                    }
                }
                else
                {
                    Logging.LogHelper.Warning("❌ Configuração NLog é null!");
                }

                // Teste manual de criação de arquivo
                string realLogPath = System.IO.Path.Combine(
                    System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
                        "Gestao", 
                        "logs"),
                    $"teste-manual-{DateTime.Now:yyyyMMdd-HHmmss}.txt");

                // The test file name carries a timestamp down to the second. WriteAllText throws
                // if the logs folder under ApplicationData does not exist, and that goes to the
                // catch.
                System.IO.File.WriteAllText(realLogPath, $"Teste manual criado em: {DateTime.Now}\n");
                Logging.LogHelper.Info($"✅ Arquivo manual criado: {realLogPath}");

                // Forçar flush e verificar
                NLog.LogManager.Flush();
                // Blocks the calling thread for one second after the flush before the file is
                // checked.
                System.Threading.Thread.Sleep(1000);
                
                // The test file is read back to confirm the write worked and then deleted.
                if (System.IO.File.Exists(realLogPath))
                {
                    string conteudoManual = System.IO.File.ReadAllText(realLogPath);
                    Logging.LogHelper.Info($"✅ Arquivo manual lido: {conteudoManual.Trim()}");
                    
                    // Limpar arquivo de teste
                    System.IO.File.Delete(realLogPath);
                }

                Logging.LogHelper.Info("🔧 Verificação da configuração NLog concluída");
            }
            catch (Exception ex)
            {
                Logging.LogHelper.Error("❌ Erro ao verificar configuração NLog", ex);
            }
        }

        /// <summary>
        /// Builds a plain-text summary from the current control texts. Each input and result line
        /// appears only when its control exists and has text, while the STATUS heading and its
        /// first line are always written. The timestamp uses local time in dd/MM/yyyy HH:mm format.
        /// </summary>
        private string ConstruirTextoResultadoGroupBox()
        {
            System.Text.StringBuilder resultado = new System.Text.StringBuilder();
            
            resultado.AppendLine("=== RESULTADOS DO CÁLCULO - NBR ISO 13857:2021 ===");
            resultado.AppendLine($"Data: {System.DateTime.Now:dd/MM/yyyy HH:mm}");
            resultado.AppendLine();
            
            resultado.AppendLine("PARÂMETROS DE ENTRADA:");
            if (cmbAberturaTipo != null && !string.IsNullOrEmpty(cmbAberturaTipo.Text))
                resultado.AppendLine($"- Tipo de abertura: {cmbAberturaTipo.Text}");
            if (nudDistanciaD != null)
                resultado.AppendLine($"- Distância de segurança (Sr): {nudDistanciaD.Value} mm");
            
            resultado.AppendLine();
            resultado.AppendLine("RESULTADOS:");
            if (label1 != null && !string.IsNullOrEmpty(label1.Text))
                resultado.AppendLine($"- Faixa de abertura: {label1.Text}");
            if (label3 != null && !string.IsNullOrEmpty(label3.Text))
                resultado.AppendLine($"- Abertura máxima permitida (e): {label3.Text} mm");
            if (label5 != null && !string.IsNullOrEmpty(label5.Text))
                resultado.AppendLine($"- Parte do corpo protegida: {label5.Text}");
            
            resultado.AppendLine();
            resultado.AppendLine("STATUS:");
            resultado.AppendLine("- ✓ PROTEÇÃO ADEQUADA IDENTIFICADA");
            // Each status line uses the Text of whatever EnsureLbl returns for the given status
            // strip.
            resultado.AppendLine($"- {EnsureLbl(statusStrip1).Text}");
            resultado.AppendLine($"- {EnsureLbl(statusStrip2).Text}");
            
            resultado.AppendLine();
            resultado.AppendLine("RECOMENDAÇÕES:");
            // The recommendations block depends only on label3 having text, and it also reads
            // label5.Text.
            if (label3 != null && !string.IsNullOrEmpty(label3.Text))
            {
                resultado.AppendLine($"- Abertura máxima: {label3.Text} mm");
                resultado.AppendLine($"- Qualquer abertura acima deste valor comprometerá");
                resultado.AppendLine($"  a proteção da {label5.Text.ToLower()}");
                resultado.AppendLine($"- Para proteger partes maiores, seria necessário");
                resultado.AppendLine($"  aumentar a distância de segurança");
            }
            
            return resultado.ToString();
        }
        /// <summary>
        /// The radio buttons are checked in a fixed order and the first checked one wins. If none
        /// is checked the result is "Não selecionado".
        /// </summary>
        private string GetModoSelecionado()
        {
            if (rbSolveHps.Checked) return "HH + SH → HPS mínimo";
            if (rbSolveSh.Checked) return "HH + HPS → SH mínimo";
            if (rbSolveHh.Checked) return "HPS + SH → HH máximo";
            return "Não selecionado";
        }


        /// <summary>
        /// Shows a 300×50 panel 20 px from the right edge and 10 px from the top of the form, then
        /// removes it after 3 s. Toasts shown in quick succession all use the same position and
        /// overlap.
        /// </summary>
        private void MostrarToast(string mensagem, System.Drawing.Color cor)
        {
            System.Windows.Forms.Panel toast = new System.Windows.Forms.Panel
            {
                Size = new System.Drawing.Size(300, 50),
                Location = new System.Drawing.Point(this.Width - 320, 10),
                BackColor = cor,
                ForeColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold)
            };
            
            System.Windows.Forms.Label lblMensagem = new System.Windows.Forms.Label
            {
                Text = mensagem,
                Dock = System.Windows.Forms.DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                ForeColor = System.Drawing.Color.White
            };
            
            toast.Controls.Add(lblMensagem);
            // The panel is added straight to the form's Controls, so it floats above the layout
            // instead of joining a container.
            this.Controls.Add(toast);
            // Without BringToFront the new panel could end up behind controls added earlier.
            toast.BringToFront();
            
            // Timer para remover o toast
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 3000 };
            // The WinForms timer ticks on the UI thread. Stopping it first keeps the handler from
            // running twice, and disposing the panel also disposes its label child.
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                this.Controls.Remove(toast);
                toast.Dispose();
                timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// Removes and disposes the warning control held in _avisoFixoProtecao, then clears the
        /// field, so a second call does nothing.
        /// </summary>
        private void RemoverAvisoProtecaoAdicional()
        {
            if (_avisoFixoProtecao != null)
            {
                this.Controls.Remove(_avisoFixoProtecao);
                _avisoFixoProtecao.Dispose();
                _avisoFixoProtecao = null;
            }
        }
    }
}
