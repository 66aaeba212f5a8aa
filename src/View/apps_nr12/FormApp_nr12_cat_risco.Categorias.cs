/*
 * Drives the category part of a risk form. Severity, frequency and possibility radio buttons
 * (S1/S2, F1/F2, P1/P2), or the direct category buttons, set label1, label4 and pictureEdit1 and
 * load that category's text from categoriasData into richEditControl1. Each radio handler stores
 * its choice in SeveridadeSelecionada, FrequenciaSelecionada or PossibilidadeSelecionada and
 * unchecks its partner. The F, P and S2 handlers then call DeterminarEAplicarCategoria, which maps
 * the checked combination to category 2, 3 or 4 or clears the display, while S1 applies category 1
 * on its own. tlp_CellPaint draws per-column dots from each panel's Tag and outlines the cell that
 * matches the active combination.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text;
using Gestao.Utilities;
using static Gestao.Utilities.Translations;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cat_risco : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Carrega e exibe o conteúdo da categoria no controle richEditControl1 (RichTextBox)
        /// </summary>
        private void ExibirConteudoCategoria(string categoria)
        {
            // Any exception while reading the JSON or writing to the control ends in the catch
            // below, which replaces the whole text with an error message.
            try
            {
                // With no editor there is nowhere to write, so the method does nothing; the catch
                // repeats this check for the same reason.
                if (richEditControl1 == null)
                    return;

                // When the data has not been loaded, the control shows only the
                // CatRisco_DadosNaoCarregados text and no section is built.
                if (categoriasData == null)
                {
                    richEditControl1.Text = CatRisco_DadosNaoCarregados;
                    return;
                }

                // Keys are matched exactly as passed, so the callers' "B" and "1" to "4" must be
                // keys of the data; a missing key shows CatRisco_CategoriaNaoEncontrada formatted
                // with that key.
                if (!categoriasData.ContainsKey(categoria))
                {
                    richEditControl1.Text = string.Format(CatRisco_CategoriaNaoEncontrada, categoria);
                    return;
                }

                // Each section below is written only when its property exists on this token, so a
                // category with none of them shows just the header.
                JToken categoriaData = categoriasData[categoria];

                // Limpar o controle
                richEditControl1.Clear();

                // Cabeçalho da categoria
                richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                // SelectionFont is set before AppendText so the appended text takes that style,
                // and switching back to regular right after keeps later text from inheriting bold;
                // both fonts derive from the control's own Font, so only the style changes.
                richEditControl1.AppendText(string.Format(CatRisco_Categoria, categoria) + "\n\n");
                richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);

                // Explicação
                if (categoriaData["explicacao"] != null)
                {
                    // Every section follows the same pattern: a bold heading from a translated
                    // resource, then a regular body.
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_Explicacao + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);
                    // The explanation body is the token's string form, followed by a blank line
                    // that separates it from the next section.
                    richEditControl1.AppendText(categoriaData["explicacao"].ToString() + "\n\n");
                }

                // Onde Aplicar
                if (categoriaData["onde_aplicar"] != null)
                {
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_OndeAplicar + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);

                    // The list sections expect a JSON array: when onde_aplicar holds anything
                    // else, the as cast yields null, so the heading is written with no bullets and
                    // only the blank separator line.
                    var ondeAplicar = categoriaData["onde_aplicar"] as JArray;
                    if (ondeAplicar != null)
                    {
                        foreach (var item in ondeAplicar)
                        {
                            // Each array element becomes one bullet line, e.g. ["a","b"] gives "•
                            // a" and "• b"; an element that is itself an object or array is
                            // written as its JSON text.
                            richEditControl1.AppendText($"• {item.ToString()}\n");
                        }
                    }
                    // The blank line is appended whether or not any bullets were written.
                    richEditControl1.AppendText("\n");
                }

                // Dispositivos Mínimos
                if (categoriaData["dispositivos_minimos"] != null)
                {
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_DispositivosMinimos + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);

                    // dispositivos_minimos follows the same array-or-heading-only rule as
                    // onde_aplicar.
                    var dispositivos = categoriaData["dispositivos_minimos"] as JArray;
                    if (dispositivos != null)
                    {
                        foreach (var item in dispositivos)
                        {
                            richEditControl1.AppendText($"• {item.ToString()}\n");
                        }
                    }
                    richEditControl1.AppendText("\n");
                }

                // Botões e Reset
                if (categoriaData["botoes_e_reset"] != null)
                {
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_BotoesEReset + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);

                    // botoes_e_reset follows the same array-or-heading-only rule.
                    var botoesReset = categoriaData["botoes_e_reset"] as JArray;
                    if (botoesReset != null)
                    {
                        foreach (var item in botoesReset)
                        {
                            richEditControl1.AppendText($"• {item.ToString()}\n");
                        }
                    }
                    richEditControl1.AppendText("\n");
                }

                // Exemplos Práticos
                if (categoriaData["exemplos_praticos"] != null)
                {
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_ExemplosPraticos + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);

                    // exemplos_praticos follows the same array-or-heading-only rule.
                    var exemplos = categoriaData["exemplos_praticos"] as JArray;
                    if (exemplos != null)
                    {
                        foreach (var item in exemplos)
                        {
                            richEditControl1.AppendText($"• {item.ToString()}\n");
                        }
                    }
                    richEditControl1.AppendText("\n");
                }

                // Falha Esperada
                if (categoriaData["falha_esperada"] != null)
                {
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Bold);
                    richEditControl1.AppendText(CatRisco_FalhaEsperada + "\n");
                    richEditControl1.SelectionFont = new Font(richEditControl1.Font, FontStyle.Regular);
                    // falha_esperada is the last section, so it gets no trailing newline.
                    richEditControl1.AppendText(categoriaData["falha_esperada"].ToString());
                }

            }
            catch (Exception ex)
            {
                if (richEditControl1 != null)
                {
                    // The fallback names the category and the exception message, and it overwrites
                    // whatever part of the document was appended before the failure.
                    richEditControl1.Text = $"Erro ao carregar conteúdo da categoria {categoria}: {ex.Message}";
                }
            }
        }


        /// <summary>
        /// Category B is applied directly rather than derived from the radio buttons: label4 gets
        /// the category text on blue, pictureEdit1 is emptied and the "B" section is shown, while
        /// label1 and the radio selections are left as they are.
        /// </summary>
        private void btn_b_Click(object sender, EventArgs e)
        {
            try
            {
                // The click is logged before any UI change, so it is recorded even when a later
                // step throws.
                FormTelemetryManager.RegisterButtonClick(nameof(FormApp_nr12_cat_risco), "btn_b", "Aplicar Categoria B", "Categoria B selecionada");

                // Aplicar configuração da categoria B
                if (label4 != null)
                {
                    label4.Text = CatRisco_CategoriaB;
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Blue;
                }
                // B is the only category button that clears the picture instead of loading a
                // resource image.
                if (pictureEdit1 != null) pictureEdit1.EditValue = null;
                
                // Carregar e exibir conteúdo da categoria
                ExibirConteudoCategoria("B");
                // The first strip shows the ready text and the second is emptied, which drops any
                // explanation or example left by a radio button.
                AtualizarStatusStrip(CatRisco_StatusPronto);

                // Limpar StatusStrip2 para resetar estado anterior
                AtualizarStatusStrip2("");
            }
            catch (Exception ex)
            {
                // Failures are only recorded through FormTelemetryManager; the user sees no
                // message, and the form keeps whatever was set before the exception.
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_cat_risco), "Erro ao aplicar Categoria B", ex);
            }
        }

        /// <summary>
        /// Same steps as btn_b_Click for category 1: green label4, the _1 resource image through
        /// EditValue, and the "1" section.
        /// </summary>
        private void btn_1_Click(object sender, EventArgs e)
        {
            try
            {
                FormTelemetryManager.RegisterButtonClick(nameof(FormApp_nr12_cat_risco), "btn_1", "Aplicar Categoria 1", "Categoria 1 selecionada");

                // Aplicar configuração da categoria 1
                if (label4 != null)
                {
                    label4.Text = "CATEGORIA 1";
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Green;
                }
                if (pictureEdit1 != null) pictureEdit1.EditValue = Gestao.Properties.Resources._1;
                
                // Carregar e exibir conteúdo da categoria
                ExibirConteudoCategoria("1");
                AtualizarStatusStrip(CatRisco_StatusPronto);

                // Limpar StatusStrip2 para resetar estado anterior
                AtualizarStatusStrip2("");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_cat_risco), "Erro ao aplicar Categoria 1", ex);
            }
        }

        /// <summary>
        /// Category 2 version of the same handler: orange label4, the _2 image and the "2" section.
        /// </summary>
        private void btn_2_Click(object sender, EventArgs e)
        {
            try
            {
                FormTelemetryManager.RegisterButtonClick(nameof(FormApp_nr12_cat_risco), "btn_2", "Aplicar Categoria 2", "Categoria 2 selecionada");

                // Aplicar configuração da categoria 2
                if (label4 != null)
                {
                    label4.Text = CatRisco_Categoria2;
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Orange;
                }
                if (pictureEdit1 != null) pictureEdit1.EditValue = Gestao.Properties.Resources._2;
                
                // Carregar e exibir conteúdo da categoria
                ExibirConteudoCategoria("2");
                AtualizarStatusStrip(CatRisco_StatusPronto);

                // Limpar StatusStrip2 para resetar estado anterior
                AtualizarStatusStrip2("");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_cat_risco), "Erro ao aplicar Categoria 2", ex);
            }
        }

        /// <summary>
        /// Category 3 version: red label4, the _3 image and the "3" section.
        /// </summary>
        private void btn_3_Click(object sender, EventArgs e)
        {
            try
            {
                FormTelemetryManager.RegisterButtonClick(nameof(FormApp_nr12_cat_risco), "btn_3", "Aplicar Categoria 3", "Categoria 3 selecionada");

                // Aplicar configuração da categoria 3
                if (label4 != null)
                {
                    label4.Text = CatRisco_Categoria3;
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Red;
                }
                if (pictureEdit1 != null) pictureEdit1.EditValue = Gestao.Properties.Resources._3;
                
                // Carregar e exibir conteúdo da categoria
                ExibirConteudoCategoria("3");
                AtualizarStatusStrip(CatRisco_StatusPronto);

                // Limpar StatusStrip2 para resetar estado anterior
                AtualizarStatusStrip2("");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_cat_risco), "Erro ao aplicar Categoria 3", ex);
            }
        }

        /// <summary>
        /// Category 4 version: black label4, the _4 image and the "4" section.
        /// </summary>
        private void btn_4_Click(object sender, EventArgs e)
        {
            try
            {
                FormTelemetryManager.RegisterButtonClick(nameof(FormApp_nr12_cat_risco), "btn_4", "Aplicar Categoria 4", "Categoria 4 selecionada");

                // Aplicar configuração da categoria 4
                if (label4 != null)
                {
                    label4.Text = CatRisco_Categoria4;
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Black;
                }
                if (pictureEdit1 != null) pictureEdit1.EditValue = Gestao.Properties.Resources._4;
                
                // Carregar e exibir conteúdo da categoria
                ExibirConteudoCategoria("4");
                AtualizarStatusStrip(CatRisco_StatusPronto);

                // Limpar StatusStrip2 para resetar estado anterior
                AtualizarStatusStrip2("");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(nameof(FormApp_nr12_cat_risco), "Erro ao aplicar Categoria 4", ex);
            }
        }

        /// <summary>
        /// S1 settles the category by itself. It never calls DeterminarEAplicarCategoria; instead
        /// it sets label1, label4, the image and the category 1 text directly and disables the F
        /// and P groups.
        /// </summary>
        private void radioS1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so each radio handler splits
            // into a selected branch and an unselected branch.
            if (RadioButton1.Checked)
            {
                // Definir severidade como S1
                SeveridadeSelecionada = 1;

                // Desmarcar RadioButton2
                RadioButton2.Checked = false;
                
                // Desabilitar os grupos de RadioButton
                DesabilitarGruposRadioButtons();
                
                // Ativar apenas os elementos específicos do RadioButton1
                AtivarElementosRadioButton1();
                
                // Atualizar label1 com S1 e fundo VERDE
                if (label1 != null)
                {
                    // label1 shows the category number and label4 the category name, both on the
                    // green that btn_1_Click also uses.
                    label1.Text = "1";
                    label1.ForeColor = Color.White;
                    label1.BackColor = Color.Green;
                }
                
                // Atualizar label4 com CATEGORIA 1 e fundo VERDE
                if (label4 != null)
                {
                    label4.Text = CatRisco_Categoria1;
                    label4.ForeColor = Color.White;
                    label4.BackColor = Color.Green;
                }
                
                // Alterar o Image do pictureEdit1 para _1
                if (pictureEdit1 != null)
                {
                    pictureEdit1.EditValue = Gestao.Properties.Resources._1;
                }
                
                // Carregar e exibir conteúdo da categoria 1
                ExibirConteudoCategoria("1");
                
                // Forçar redesenho
                table_linha1.Invalidate();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(1);
                // The status strips are written last: unchecking RadioButton2 above raises its
                // CheckedChanged while this handler is still running, so any "Pronto" written
                // there is replaced by the S1 explanation and example.
                string exemplo = ObterExemploRadioButton(1);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                // Desativar elementos quando desmarcado
                DesativarElementosRadioButton1();
                // Repainting table_linha1 removes the outline that tlp_CellPaint draws on its
                // column 1 only while RadioButton1 is checked; the selected branch invalidates it
                // for the same reason, so the outline appears.
                table_linha1.Invalidate();
            }
        }

        /// <summary>
        /// S2 reopens the F and P groups and leaves the category to DeterminarEAplicarCategoria, so
        /// while no F or P is checked the display is cleared.
        /// </summary>
        private void radioS2_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton2.Checked)
            {
                // Definir severidade como S2
                SeveridadeSelecionada = 2;

                // Desmarcar RadioButton1 e habilitar grupos
                RadioButton1.Checked = false;
                // RadioButton1 is already unchecked when DeterminarEAplicarCategoria runs, so its
                // fallback LimparConfiguracaoCategoria is no longer blocked by the S1 guard.
                HabilitarGruposRadioButtons();
                AtivarElementosRadioButton2();
                DeterminarEAplicarCategoria();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(2);
                string exemplo = ObterExemploRadioButton(2);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                DesativarElementosRadioButton2();
                // This branch itself only resets the status text; it does not touch label1, label4
                // or the category text.
                AtualizarStatusStrip("Pronto");
            }
        }

        /// <summary>
        /// F1 and F2 only exclude each other: the severity and possibility radios are left alone,
        /// and the category is then recomputed from all checked radios.
        /// </summary>
        private void radioF1_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton3.Checked)
            {
                // Definir frequência como F1
                FrequenciaSelecionada = 1;

                // RadioButtons F1 e F2 devem ser independentes - apenas desmarcar o oposto no mesmo grupo
                RadioButton4.Checked = false;
                AtivarElementosRadioButton3();
                
                // When switching from F2 to F1, the RadioButton4 uncheck above raises its
                // CheckedChanged first, so any deactivation done there runs before this call and
                // DeterminarEAplicarCategoria.
                VerificarCombinacoesHierarquicas();
                DeterminarEAplicarCategoria();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(3);
                string exemplo = ObterExemploRadioButton(3);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                DesativarElementosRadioButton3();
                // Losing the frequency also deactivates the P1/P2 combination elements.
                // FrequenciaSelecionada keeps its last value, because only LimparSelecoes resets
                // the stored choices to null.
                DesativarElementosCombinacoesP1P2();
                AtualizarStatusStrip("Pronto");
            }
        }

        /// <summary>
        /// Mirror of radioF1_CheckedChanged for F2, with RadioButton3 as the partner and code 4 for
        /// the status texts.
        /// </summary>
        private void radioF2_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton4.Checked)
            {
                // Definir frequência como F2
                FrequenciaSelecionada = 2;

                // RadioButtons F1 e F2 devem ser independentes - apenas desmarcar o oposto no mesmo grupo
                RadioButton3.Checked = false;
                AtivarElementosRadioButton4();
                
                VerificarCombinacoesHierarquicas();
                DeterminarEAplicarCategoria();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(4);
                string exemplo = ObterExemploRadioButton(4);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                DesativarElementosRadioButton4();
                DesativarElementosCombinacoesP1P2();
                AtualizarStatusStrip("Pronto");
            }
        }

        /// <summary>
        /// ObterExplicacaoRadioButton and ObterExemploRadioButton take the radio's number, 5 for
        /// P1, just as the other handlers pass 1 to 4.
        /// </summary>
        private void radioP1_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton5.Checked)
            {
                // Definir possibilidade como P1
                PossibilidadeSelecionada = 1;

                // RadioButtons P1 e P2 devem ser independentes - apenas desmarcar o oposto no mesmo grupo
                RadioButton6.Checked = false;
                
                VerificarCombinacoesRadioButton5();
                DeterminarEAplicarCategoria();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(5);
                string exemplo = ObterExemploRadioButton(5);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                // Unselecting P1 only deactivates its own elements and resets the status;
                // PossibilidadeSelecionada keeps 1.
                DesativarElementosRadioButton5();
                AtualizarStatusStrip("Pronto");
            }
        }

        /// <summary>
        /// Mirror of the P1 handler for P2, with RadioButton5 as the partner and code 6.
        /// </summary>
        private void radioP2_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton6.Checked)
            {
                // Definir possibilidade como P2
                PossibilidadeSelecionada = 2;

                // RadioButtons P1 e P2 devem ser independentes - apenas desmarcar o oposto no mesmo grupo
                RadioButton5.Checked = false;
                
                VerificarCombinacoesRadioButton6();
                DeterminarEAplicarCategoria();

                // Atualizar barra de status com a explicação
                string explicacao = ObterExplicacaoRadioButton(6);
                string exemplo = ObterExemploRadioButton(6);
                AtualizarStatusStrip(explicacao, Color.Blue);
                AtualizarStatusStrip2(exemplo, Color.DarkBlue);
            }
            else
            {
                DesativarElementosRadioButton6();
                AtualizarStatusStrip("Pronto");
            }
        }

        // Método para determinar qual categoria deve ser aplicada com base nos RadioButtons selecionados
        private void DeterminarEAplicarCategoria()
        {
            // Categoria 2: RadioButton2 (S2) + RadioButton3 (F1) + RadioButton5 (P1)
            if (RadioButton2.Checked && RadioButton3.Checked && RadioButton5.Checked)
            {
                // The checks rely on at most one of F1/F2 and one of P1/P2 being checked, which
                // the handlers keep by unchecking the partner. Every branch requires S2, so with
                // S1 checked or no severity chosen, everything falls through to the clear step.
                AplicarCategoria2();
            }
            // Categoria 3: RadioButton2 + RadioButton3 + RadioButton6 OU RadioButton2 + RadioButton4 + RadioButton5
            else if ((RadioButton2.Checked && RadioButton3.Checked && RadioButton6.Checked) || 
                     (RadioButton2.Checked && RadioButton4.Checked && RadioButton5.Checked))
            {
                // Mixed pairs give category 3: e.g. S2 + F2 + P1 fails the first test because F1
                // is not checked, then matches the second half of this test.
                AplicarCategoria3();
            }
            // Categoria 4: RadioButton2 + RadioButton4 + RadioButton6
            else if (RadioButton2.Checked && RadioButton4.Checked && RadioButton6.Checked)
            {
                // Only S2 + F2 + P2 reaches category 4.
                AplicarCategoria4();
            }
            else
            {
                // Any incomplete set, such as S2 with F1 but no P yet, lands here.
                LimparConfiguracaoCategoria();
            }
        }


        /// <summary>
        /// Unlike the button handlers, AplicarCategoria2 to 4 also set label1 to the number and
        /// assign pictureEdit1.Image rather than EditValue; within this code they are called only
        /// from DeterminarEAplicarCategoria.
        /// </summary>
        private void AplicarCategoria2()
        {
            // Label1 = 2 com fundo LARANJA e texto BRANCO
            label1.Text = "2";
            label1.ForeColor = Color.White;
            label1.BackColor = Color.Orange;
            
            // Label4 = CATEGORIA 2 com fundo LARANJA e texto BRANCO
            label4.Text = CatRisco_Categoria2;
            label4.ForeColor = Color.White;
            label4.BackColor = Color.Orange;
            
            try
            {
                // If loading the resource throws, the picture is emptied, and the category text
                // below is still shown.
                pictureEdit1.Image = Gestao.Properties.Resources._2;
            }
            catch
            {
                pictureEdit1.Image = null;
            }
            
            // Carregar e exibir conteúdo da categoria 2
            ExibirConteudoCategoria("2");
        }

        /// <summary>
        /// Same as AplicarCategoria2, with 3, red and the _3 image.
        /// </summary>
        private void AplicarCategoria3()
        {
            // Label1 = 3 com fundo VERMELHO e texto BRANCO
            label1.Text = "3";
            label1.ForeColor = Color.White;
            label1.BackColor = Color.Red;
            
            // Label4 = CATEGORIA 3 com fundo VERMELHO e texto BRANCO
            label4.Text = CatRisco_Categoria3;
            label4.ForeColor = Color.White;
            label4.BackColor = Color.Red;
            
            try
            {
                pictureEdit1.Image = Gestao.Properties.Resources._3;
            }
            catch
            {
                pictureEdit1.Image = null;
            }
            
            // Carregar e exibir conteúdo da categoria 3
            ExibirConteudoCategoria("3");
        }

        /// <summary>
        /// Same again, with 4, black and the _4 image.
        /// </summary>
        private void AplicarCategoria4()
        {
            // Label1 = 4 com fundo PRETO e texto BRANCO
            label1.Text = "4";
            label1.ForeColor = Color.White;
            label1.BackColor = Color.Black;
            
            // Label4 = CATEGORIA 4 com fundo PRETO e texto BRANCO
            label4.Text = CatRisco_Categoria4;
            label4.ForeColor = Color.White;
            label4.BackColor = Color.Black;
            
            try
            {
                pictureEdit1.Image = Gestao.Properties.Resources._4;
            }
            catch
            {
                pictureEdit1.Image = null;
            }
            
            // Carregar e exibir conteúdo da categoria 4
            ExibirConteudoCategoria("4");
        }

        // Método para limpar configuração da categoria
        private void LimparConfiguracaoCategoria()
        {
            // Só limpar se RadioButton1 não estiver marcado
            if (!RadioButton1.Checked)
            {
                // Limpar labels e resetar cores
                label1.Text = "";
                // The guard above keeps category 1 on screen. While S1 is checked, the F and P
                // handlers still call DeterminarEAplicarCategoria, and with S2 unchecked no branch
                // matches, so this clear would otherwise wipe it.
                label1.BackColor = SystemColors.Control;
                label1.ForeColor = SystemColors.ControlText;
                label4.Text = "";
                label4.BackColor = SystemColors.Control;
                label4.ForeColor = SystemColors.ControlText;
                
                // Limpar imagem
                pictureEdit1.Image = null;

                // Limpar conteúdo da categoria
                if (richEditControl1 != null)
                {
                    // The editor is emptied outright rather than through ExibirConteudoCategoria,
                    // so no not-found message appears.
                    richEditControl1.Text = "";
                }
            }
        }

        /// <summary>
        /// Unchecking each checked radio raises its CheckedChanged and runs whatever handler is
        /// wired to it; only then are the stored choices set to null.
        /// </summary>
        public void LimparSelecoes()
        {
            RadioButton1.Checked = false;
            RadioButton2.Checked = false;
            RadioButton3.Checked = false;
            RadioButton4.Checked = false;
            RadioButton5.Checked = false;
            RadioButton6.Checked = false;

            // Limpar as seleções guardadas
            SeveridadeSelecionada = null;
            FrequenciaSelecionada = null;
            PossibilidadeSelecionada = null;
            
            // Disabling comes after all six unchecks, and none of the unselected branches
            // re-enables the groups, so they end disabled.
            DesabilitarGruposRadioButtons();
        }

        // Método para obter resumo das seleções
        public string ObterResumoSelecoes()
        {
            // Builds one line per stored choice and skips nulls. With severity 2, frequency 1 and
            // no possibility, it returns the CatRisco_Severidade text plus " S2" and the
            // CatRisco_Frequencia text plus " F1", each ending in a newline; with nothing stored,
            // it returns an empty string.
            var resumo = new System.Text.StringBuilder();
            if (SeveridadeSelecionada.HasValue)
                resumo.AppendLine($"{CatRisco_Severidade} S{SeveridadeSelecionada}");
            if (FrequenciaSelecionada.HasValue)
                resumo.AppendLine($"{CatRisco_Frequencia} F{FrequenciaSelecionada}");
            if (PossibilidadeSelecionada.HasValue)
                resumo.AppendLine($"{CatRisco_Possibilidade} P{PossibilidadeSelecionada}");

            return resumo.ToString();
        }

        /// <summary>
        /// Draws one marker centred in a cell; DotMode.None and cells whose shorter side is under
        /// 12 pixels draw nothing.
        /// </summary>
        private static void DrawDot(Graphics g, Rectangle cell, DotMode mode)
        {
            if (mode == DotMode.None) return;

            // Anti-aliasing is set on the event's Graphics, so it also applies to any outline
            // tlp_CellPaint draws afterwards in the same cell paint.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Tamanho base: quase preenche a célula, com pequena margem
            int margin = 8;
            // Example: a 40x30 cell gives size 30 - 8 = 22, and SmallBlack halves it to 11;
            // centring then places the 22-pixel circle at X + 9, Y + 4.
            int size = Math.Min(cell.Width, cell.Height) - margin;
            if (size < 4) return; // se a célula for muito pequena

            if (mode == DotMode.SmallBlack)
                size = size / 2;

            // Calcular posição para centralizar
            int left = cell.X + (cell.Width - size) / 2;
            int top = cell.Y + (cell.Height - size) / 2;
            var r = new Rectangle(left, top, size, size);

            // The 1-pixel black pen is disposed when the method returns, and each brush is
            // disposed at the end of its own using block.
            using var pen = new Pen(Color.Black, 1f);

            switch (mode)
            {
                // The white modes fill white and then outline in black; the black modes fill and
                // outline in black, with SmallBlack using the halved size.
                case DotMode.RingWhite:
                    using (var b = new SolidBrush(Color.White))
                        g.FillEllipse(b, r);
                    g.DrawEllipse(pen, r);
                    break;

                case DotMode.FilledBlack:
                    using (var b = new SolidBrush(Color.Black))
                    {
                        g.FillEllipse(b, r);
                        g.DrawEllipse(pen, r);
                    }
                    break;

                case DotMode.FilledWhite:
                    using (var b = new SolidBrush(Color.White))
                    {
                        g.FillEllipse(b, r);
                        g.DrawEllipse(pen, r);
                    }
                    break;

                case DotMode.SmallBlack:
                    using (var b = new SolidBrush(Color.Black))
                    {
                        g.FillEllipse(b, r);
                        g.DrawEllipse(pen, r);
                    }
                    break;
            }
        }

        /// <summary>
        /// Outlines the cell without filling it, using a blue pen of alpha 200 out of 255 and 2
        /// pixels wide.
        /// </summary>
        private void DrawBlueTransparentRectangle(Graphics g, Rectangle cellBounds)
        {
            // Desenha um retângulo azul translúcido com borda bem marcada ao redor da célula
            using var pen = new Pen(Color.FromArgb(200, 0, 0, 255), 2f);
            // Margem igual à espessura da borda (2px)
            int totalMargin = 2;
            
            // Insetting by 2 on every side keeps the pen, which straddles the rectangle's edge,
            // inside the cell: a 40x30 cell at (0,0) gives a 36x26 rectangle at (2,2).
            var rectangleBounds = new Rectangle(
                cellBounds.X + totalMargin,
                cellBounds.Y + totalMargin,
                cellBounds.Width - (totalMargin * 2),
                cellBounds.Height - (totalMargin * 2)
            );
            
            g.DrawRectangle(pen, rectangleBounds);
        }

        /// <summary>
        /// Paints the dot grid and its highlights: each cell gets its column's DotMode marker, then
        /// every row of one fixed column per panel is outlined when that panel's condition holds.
        /// </summary>
        private void tlp_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Verifica se o label tem a cor de fundo azul marinho (Navy)
            bool IsLabelActive(Label label)
            {
                // A null label yields null, which never equals the colour, so a missing label
                // counts as inactive.
                return label?.BackColor == Color.FromArgb(0, 0, 128); // Navy color
            }

            // The handler is shared and only acts for a TableLayoutPanel sender whose Tag is a
            // DotMode array with one entry per column.
            var tlp = sender as TableLayoutPanel;
            if (tlp == null) return;
            
            if (tlp.Tag is not DotMode[] modes) return;
            // Columns outside the array draw nothing; every row of a column uses the same mode,
            // because only e.Column indexes the array.
            if (e.Column < 0 || e.Column >= modes.Length) return;

            var mode = modes[e.Column];
            
            // Sempre desenha o dot primeiro
            DrawDot(e.Graphics, e.CellBounds, mode);
            
            // Desenha o retângulo azul transparente para cada segmento específico
            if (tlp == table_linha1 && e.Column == 1 && RadioButton1.Checked)
            {
                // The dot is drawn before any outline so the outline stays on top; table_linha1
                // depends on RadioButton1 directly, which is why the S1 handler invalidates that
                // panel.
                DrawBlueTransparentRectangle(e.Graphics, e.CellBounds);
            }
            
            // The other four panels are outlined from the Navy backgrounds of the lbl_ labels
            // rather than from the radio states; each needs lbl_s2, one frequency label and one
            // combined possibility label to be active.
            if (tlp == table_linha2 && e.Column == 2 && 
                IsLabelActive(lbl_s2) && IsLabelActive(lbl_f1) && IsLabelActive(lbl_p1f1))
            {
                DrawBlueTransparentRectangle(e.Graphics, e.CellBounds);
            }
            
            // table_linha3 outlines column 3 when lbl_s2, lbl_f1 and lbl_p2f1 are active.
            if (tlp == table_linha3 && e.Column == 3 && 
                IsLabelActive(lbl_s2) && IsLabelActive(lbl_f1) && IsLabelActive(lbl_p2f1))
            {
                DrawBlueTransparentRectangle(e.Graphics, e.CellBounds);
            }
            
            // table_linha4 also uses column 3, with lbl_s2, lbl_f2 and lbl_p1f2.
            if (tlp == table_linha4 && e.Column == 3 && 
                IsLabelActive(lbl_s2) && IsLabelActive(lbl_f2) && IsLabelActive(lbl_p1f2))
            {
                DrawBlueTransparentRectangle(e.Graphics, e.CellBounds);
            }
            
            // table_linha5 uses column 4, with lbl_s2, lbl_f2 and lbl_p2f2.
            if (tlp == table_linha5 && e.Column == 4 && 
                IsLabelActive(lbl_s2) && IsLabelActive(lbl_f2) && IsLabelActive(lbl_p2f2))
            {
                DrawBlueTransparentRectangle(e.Graphics, e.CellBounds);
            }
        }
    }
}
