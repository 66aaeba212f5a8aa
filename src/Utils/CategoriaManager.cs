/*
 * Drives a category-selection form by recolouring, moving, showing and filling WinForms controls
 * that the caller passes in. The class keeps no state beyond its constant colours, so each call
 * acts only on the controls it is given. ConfigurarRadioButton1 and ConfigurarRadioButton2 switch
 * the second and third radio groups off or on and set the panel highlight. NovaPosicao reads six
 * radio buttons, matches one of five combinations and hands off to a per-category routine. That
 * routine centres the main shape over a reference shape, fills two labels, the rich text box and
 * one visible image, then returns the category number; an unmatched combination clears those
 * outputs and returns 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Utils
{
    /// <summary>
    /// Classe utilitária para gerenciar elementos do formulário FrmCategorias
    /// </summary>
    public static class CategoriaManager
    {
        // Cores do formulário
        public static readonly Color COR_CINZA = Color.FromArgb(225, 225, 225);
        /// <summary>
        /// Navy is the highlight colour that ConfigurarRadioButton1 and ConfigurarRadioButton2
        /// paint on panels.
        /// </summary>
        public static readonly Color COR_AZUL = Color.Navy;
        /// <summary>
        /// Label background for category 1, as passed to AtualizarLabels by ConfigurarCategoria1.
        /// </summary>
        public static readonly Color COR_VERDE = Color.Green;
        /// <summary>
        /// Orange label background for category 2.
        /// </summary>
        public static readonly Color COR_LARANJA = Color.FromArgb(255, 128, 0);
        /// <summary>
        /// Label background for category 3, used by both the normal and the alternative
        /// combination.
        /// </summary>
        public static readonly Color COR_VERMELHA = Color.Red;
        /// <summary>
        /// Label background for category 4.
        /// </summary>
        public static readonly Color COR_PRETA = Color.Black;

        /// <summary>
        /// Altera as cores dos elementos no formulário para Padrão_Cinza
        /// </summary>
        /// <param name="shapes">Elementos que precisam ser alterados (panels, PictureBoxes)</param>
        public static void SetShapesCinza(params Control[] shapes)
        {
            // Despite the mixed Control array, only Panel instances are recoloured; any other
            // control type, such as a PictureBox, is passed over unchanged.
            foreach (var shape in shapes)
            {
                if (shape != null)
                {
                    if (shape is Panel panel)
                    {
                        panel.BackColor = COR_CINZA;
                    }
                }
            }
        }

        /// <summary>
        /// Altera as cores dos panels no formulário para Padrão_Cinza
        /// </summary>
        /// <param name="panels">Panels que precisam ser alterados</param>
        public static void SetPanelsCinza(params Panel[] panels)
        {
            // Null entries are skipped so callers can pass arrays with unfilled slots.
            foreach (var panel in panels)
            {
                if (panel != null)
                {
                    panel.BackColor = COR_CINZA;
                }
            }
        }

        /// <summary>
        /// Centraliza um shape em relação ao shape principal
        /// </summary>
        /// <param name="shapeOrigem">Shape a ser centralizado</param>
        /// <param name="shapeReferencia">Shape usado como referência</param>
        public static void CentralizeShape(Control shapeOrigem, Control shapeReferencia)
        {
            // If either control is null the call does nothing and the origin keeps its current
            // location.
            if (shapeOrigem != null && shapeReferencia != null)
            {
                // Offsets by half the size difference so both centres coincide; e.g. a reference
                // at X 100, width 200, and an origin of width 50 give 100 + 150 / 2 = 175. Integer
                // division truncates toward zero, so an odd difference loses half a pixel, and a
                // larger origin gives a negative offset that overhangs the reference evenly.
                int x = shapeReferencia.Location.X + (shapeReferencia.Width - shapeOrigem.Width) / 2;
                // Same rule vertically: a reference at Y 50, height 80, with an origin of height
                // 20 gives 50 + 60 / 2 = 80.
                int y = shapeReferencia.Location.Y + (shapeReferencia.Height - shapeOrigem.Height) / 2;
                // Location is assigned as a new Point because Point is a value type, so the
                // control's position must be replaced as a whole.
                shapeOrigem.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Configura o estado inicial de um grupo de RadioButtons
        /// </summary>
        /// <param name="radioButton1">RadioButton principal</param>
        /// <param name="radioGroup2">GroupBox do segundo grupo</param>
        /// <param name="radioGroup3">GroupBox do terceiro grupo</param>
        /// <param name="panels">Panels relacionados</param>
        /// <param name="shapes">Shapes relacionados</param>
        public static void ConfigurarRadioButton1(RadioButton radioButton1, GroupBox radioGroup2,
            GroupBox radioGroup3, Panel[] panels, Control[] shapes)
        {
            // Nothing changes unless the button is non-null and checked; the null-conditional
            // makes a null button count as unchecked.
            if (radioButton1?.Checked == true)
            {
                // Disabling also unchecks every radio button in both groups, so no stale choice
                // from those groups survives into NovaPosicao.
                DesabilitarRadioButtonsNoGrupo(radioGroup2);
                DesabilitarRadioButtonsNoGrupo(radioGroup3);
                // All panels and panel shapes go grey first so that only the first of each ends up
                // navy below.
                SetPanelsCinza(panels);
                SetShapesCinza(shapes);

                // Configurar cores específicas para RadioButton1
                if (panels.Length > 0 && panels[0] != null)
                    panels[0].BackColor = COR_AZUL;

                // Only the first shape is highlighted, and only if it is a Panel, matching
                // SetShapesCinza, which also touches panels alone.
                if (shapes.Length > 0 && shapes[0] != null)
                {
                    var shape = shapes[0] as Panel;
                    if (shape != null)
                        shape.BackColor = COR_AZUL;
                }
            }
        }

        /// <summary>
        /// Configura o estado quando RadioButton2 é selecionado
        /// </summary>
        public static void ConfigurarRadioButton2(GroupBox radioGroup2, GroupBox radioGroup3,
            Panel[] panels, Control[] shapes)
        {
            // Re-enables the two groups but leaves every button unchecked, so the user must make a
            // fresh choice in each.
            HabilitarRadioButtonsNoGrupo(radioGroup2);
            HabilitarRadioButtonsNoGrupo(radioGroup3);

            // Every panel is painted navy here; the first one is overwritten straight after, so
            // this order leaves panels 1 onward highlighted and panel 0 at the system default.
            foreach (var panel in panels)
                if (panel != null)
                    panel.BackColor = COR_AZUL;

            SetShapesCinza(shapes);
            // Must run after the loop above, otherwise the loop would repaint panel 0 navy.
            if (panels.Length > 0 && panels[0] != null)
                panels[0].BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Método privado para desabilitar RadioButtons em um GroupBox
        /// </summary>
        private static void DesabilitarRadioButtonsNoGrupo(GroupBox? groupBox)
        {
            // A null group is tolerated so callers can leave a group out.
            if (groupBox is null) return;

            // Only direct children of the group box are visited; a radio button nested inside
            // another container within the group is not reached.
            foreach (Control control in groupBox.Controls)
            {
                if (control is RadioButton radioButton)
                {
                    radioButton.Enabled = false;
                    // Clearing Checked together with Enabled stops a disabled button from still
                    // reading as selected.
                    radioButton.Checked = false;
                }
            }
        }

        /// <summary>
        /// Método privado para habilitar RadioButtons em um GroupBox
        /// </summary>
        private static void HabilitarRadioButtonsNoGrupo(GroupBox? groupBox)
        {
            // Null groups are ignored, as in the disabling counterpart.
            if (groupBox is null) return;

            foreach (Control control in groupBox.Controls)
            {
                if (control is RadioButton radioButton)
                {
                    // Only Enabled is restored; Checked states are left as they are.
                    radioButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Determina a nova posição do shape principal baseado nos RadioButtons selecionados
        /// </summary>
        public static int NovaPosicao(RadioButton[] radioButtons, Control shapePrincipal,
            Control[] shapesReferencia, Panel[] panels, Control[] shapes, RichTextBox richTextBox,
            PictureBox[] imagens, Label[] labels)
        {
            // Fewer than six buttons, or no array, means no category can be decided, so 0 is
            // returned without touching any output control, unlike the final else branch, which
            // clears them.
            if (radioButtons == null || radioButtons.Length < 6) return 0;

            // Positions are fixed: index 0 and 1 are the first group, 2 and 3 the second, 4 and 5
            // the third. The six entries are dereferenced directly, so they are expected to be
            // non-null.
            var rb1 = radioButtons[0]; var rb2 = radioButtons[1]; var rb3 = radioButtons[2];
            var rb4 = radioButtons[3]; var rb5 = radioButtons[4]; var rb6 = radioButtons[5];

            // Categoria 1
            if (rb1.Checked && !rb2.Checked)
            {
                // Button 1 checked with button 2 unchecked picks category 1 whatever the other
                // four buttons say.
                return ConfigurarCategoria1(shapePrincipal, shapesReferencia, panels, shapes, richTextBox, imagens, labels);
            }
            // Categoria 2
            else if (rb2.Checked && rb3.Checked && rb5.Checked)
            {
                // From here on button 2 must be checked; buttons 3/4 and 5/6 then select among
                // four outcomes, e.g. 2+3+5 gives category 2 and 2+3+6 gives category 3.
                return ConfigurarCategoria2(shapePrincipal, shapesReferencia, panels, shapes, richTextBox, imagens, labels);
            }
            // Categoria 3
            else if (rb2.Checked && rb3.Checked && rb6.Checked)
            {
                return ConfigurarCategoria3(shapePrincipal, shapesReferencia, panels, shapes, richTextBox, imagens, labels);
            }
            // Categoria 3 (alternativa)
            else if (rb2.Checked && rb4.Checked && rb5.Checked)
            {
                // Buttons 2, 4 and 5 also yield category 3, but the main shape is placed over the
                // fourth reference shape instead of the third.
                return ConfigurarCategoria3Alternativa(shapePrincipal, shapesReferencia, panels, shapes, richTextBox, imagens, labels);
            }
            // Categoria 4
            else if (rb2.Checked && rb4.Checked && rb6.Checked)
            {
                // Buttons 2, 4 and 6 give category 4, the only combination that uses the fifth
                // reference shape.
                return ConfigurarCategoria4(shapePrincipal, shapesReferencia, panels, shapes, richTextBox, imagens, labels);
            }
            else
            {
                // Reached when a group still has no selection, such as button 2 checked with
                // neither 3 nor 4 checked, so the previous result is cleared.
                LimparCategoria(richTextBox, imagens, labels);
                return 0;
            }
        }

        /// <summary>
        /// The shape is moved only when a reference exists at the needed index (0 here); labels,
        /// text and image are updated either way, and the return value is the category number the
        /// caller receives from NovaPosicao.
        /// </summary>
        private static int ConfigurarCategoria1(Control shapePrincipal, Control[] shapesReferencia,
            Panel[] panels, Control[] shapes, RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (shapePrincipal != null && shapesReferencia.Length > 0)
            {
                shapePrincipal.Visible = true;
                CentralizeShape(shapePrincipal, shapesReferencia[0]);
            }
            AtualizarLabels(labels, "1", "CATEGORIA 1", COR_VERDE);
            AtualizarRichTextBox(richTextBox, GetTextoResumoCategoria1());
            AtualizarImagens(imagens, 0); // Imagem 1 visível
            return 1;
        }

        /// <summary>
        /// Same pattern as category 1 with reference index 1, orange labels and the second image,
        /// returning 2.
        /// </summary>
        private static int ConfigurarCategoria2(Control shapePrincipal, Control[] shapesReferencia,
            Panel[] panels, Control[] shapes, RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (shapePrincipal != null && shapesReferencia.Length > 1)
            {
                shapePrincipal.Visible = true;
                CentralizeShape(shapePrincipal, shapesReferencia[1]);
            }
            AtualizarLabels(labels, "2", "CATEGORIA 2", COR_LARANJA);
            AtualizarRichTextBox(richTextBox, GetTextoResumoCategoria2());
            AtualizarImagens(imagens, 1); // Imagem 2 visível
            ConfigurarCoresCategoria2(panels, shapes);
            return 2;
        }

        /// <summary>
        /// Uses reference index 2, red labels and the third image, returning 3.
        /// </summary>
        private static int ConfigurarCategoria3(Control shapePrincipal, Control[] shapesReferencia,
            Panel[] panels, Control[] shapes, RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (shapePrincipal != null && shapesReferencia.Length > 2)
            {
                shapePrincipal.Visible = true;
                CentralizeShape(shapePrincipal, shapesReferencia[2]);
            }
            AtualizarLabels(labels, "3", "CATEGORIA 3", COR_VERMELHA);
            AtualizarRichTextBox(richTextBox, GetTextoResumoCategoria3());
            AtualizarImagens(imagens, 2); // Imagem 3 visível
            ConfigurarCoresCategoria3(panels, shapes);
            return 3;
        }

        /// <summary>
        /// Differs from ConfigurarCategoria3 only in the reference index (3) and the colour routine
        /// it calls; labels, text, image index 2 and the return value 3 are the same.
        /// </summary>
        private static int ConfigurarCategoria3Alternativa(Control shapePrincipal, Control[] shapesReferencia,
            Panel[] panels, Control[] shapes, RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (shapePrincipal != null && shapesReferencia.Length > 3)
            {
                shapePrincipal.Visible = true;
                CentralizeShape(shapePrincipal, shapesReferencia[3]);
            }
            AtualizarLabels(labels, "3", "CATEGORIA 3", COR_VERMELHA);
            AtualizarRichTextBox(richTextBox, GetTextoResumoCategoria3());
            AtualizarImagens(imagens, 2); // Imagem 3 visível (mesma)
            ConfigurarCoresCategoria3Alternativa(panels, shapes);
            return 3;
        }

        /// <summary>
        /// Uses reference index 4, black labels and the fourth image (index 3), returning 4.
        /// </summary>
        private static int ConfigurarCategoria4(Control shapePrincipal, Control[] shapesReferencia,
            Panel[] panels, Control[] shapes, RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (shapePrincipal != null && shapesReferencia.Length > 4)
            {
                shapePrincipal.Visible = true;
                CentralizeShape(shapePrincipal, shapesReferencia[4]);
            }
            AtualizarLabels(labels, "4", "CATEGORIA 4", COR_PRETA);
            AtualizarRichTextBox(richTextBox, GetTextoResumoCategoria4());
            AtualizarImagens(imagens, 3); // Imagem 4 visível
            ConfigurarCoresCategoria4(panels, shapes);
            return 4;
        }

        /// <summary>
        /// The first label gets the category number and the second its title, both on the same
        /// background; any labels after index 1 are left untouched.
        /// </summary>
        private static void AtualizarLabels(Label[] labels, string numero, string texto, Color cor)
        {
            if (labels == null) return;
            
            if (labels.Length > 0 && labels[0] != null)
            {
                labels[0].Text = numero;
                labels[0].BackColor = cor;
            }
            if (labels.Length > 1 && labels[1] != null)
            {
                labels[1].Text = texto;
                labels[1].BackColor = cor;
            }
        }

        /// <summary>
        /// A null box is skipped so the routines above can be called without one.
        /// </summary>
        private static void AtualizarRichTextBox(RichTextBox richTextBox, string texto)
        {
            if (richTextBox == null) return;
            
            // Clear empties the box, and assigning Text then writes the summary in its place.
            richTextBox.Clear();
            richTextBox.Text = texto;
        }

        /// <summary>
        /// Exactly the picture at indiceAtivo is shown and all others hidden; an index beyond the
        /// array length hides every picture.
        /// </summary>
        private static void AtualizarImagens(PictureBox[] imagens, int indiceAtivo)
        {
            if (imagens == null) return;
            
            for (int i = 0; i < imagens.Length; i++)
            {
                if (imagens[i] != null)
                {
                    imagens[i].Visible = (i == indiceAtivo);
                }
            }
        }

        /// <summary>
        /// Unlike AtualizarLabels, every label in the array is reset, not just the first two, and
        /// every picture is hidden rather than one kept visible.
        /// </summary>
        private static void LimparCategoria(RichTextBox richTextBox, PictureBox[] imagens, Label[] labels)
        {
            if (richTextBox != null)
                richTextBox.Clear();
            if (imagens != null)
            {
                foreach (var img in imagens)
                {
                    if (img != null)
                        img.Visible = false;
                }
            }
            if (labels != null)
            {
                foreach (var lbl in labels)
                {
                    if (lbl != null)
                    {
                        lbl.Text = "";
                        // Restoring SystemColors.Control returns the labels to the default form
                        // background instead of leaving the last category colour.
                        lbl.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        // Métodos para configurar cores baseadas na categoria (chamados pelos métodos ConfigurarCategoria)
        private static void ConfigurarCoresCategoria2(Panel[] panels, Control[] shapes)
        {
        }

        private static void ConfigurarCoresCategoria3(Panel[] panels, Control[] shapes)
        {
        }

        private static void ConfigurarCoresCategoria3Alternativa(Panel[] panels, Control[] shapes)
        {
        }

        private static void ConfigurarCoresCategoria4(Panel[] panels, Control[] shapes)
        {
        }

        /// <summary>
        /// Returns fixed summary text for category 1; the double CRLF pairs leave blank lines
        /// between the requirements, behaviour and principles sections in the rich text box.
        /// </summary>
        private static string GetTextoResumoCategoria1()
        {
            return "Resumo de requisitos:\r\n\r\nOs requisitos de B se aplicam. Princípios comprovados e componentes de segurança " +
                   "bem testados devem ser utilizados.\r\n\r\nComportamento do Sistema:\r\n\r\nA ocorrência de um defeito pode levar à " +
                   "perda da função de segurança, porém, a probabilidade de ocorrência é menor que para a categoria B.\r\n\r\nPrincípios " +
                   "para atingir a segurança:\r\n\r\nPrincipalmente caracterizado pela seleção de componentes.";
        }

        /// <summary>
        /// Category 2 summary, with the same three sections separated by blank lines.
        /// </summary>
        private static string GetTextoResumoCategoria2()
        {
            return "Resumo de requisitos:\r\n\r\nOs requisitos de B e a utilização de princípios de segurança comprovados se aplicam." +
                   "\r\nA função de segurança deve ser verificada em intervalos adequados pelo sistema de comando da máquina.\r\n\r\nComportamento " +
                   "do Sistema:\r\n\r\nA ocorrência de um defeito pode levar à perda da função de segurança entre as verificações. A perda " +
                   "da função de segurança é detectada pela verificação.\r\n\r\nPrincípios para atingir a segurança:" +
                   "\r\n\r\nPrincipalmente caracterizado pela estrutura.";
        }

        /// <summary>
        /// Category 3 summary, shared by the normal and alternative category 3 combinations; the
        /// single CRLF plus dash lines render as a simple bulleted list.
        /// </summary>
        private static string GetTextoResumoCategoria3()
        {
            return "Resumo de requisitos:\r\n\r\nOs requisitos de B e a utilização de princípios de segurança comprovados se aplicam. As partes relacionadas à segurança devem ser projetadas de tal forma que:" +
                    "\r\n- Um defeito isolado não leva à perda da função de segurança.\r\n- Sempre que razoavelmente praticável, " +
                    "o defeito isolado seja detectado.\r\n\r\nComportamento do Sistema:" +
                    "\r\n\r\nQuando um defeito isolado ocorre, a função de segurança é sempre cumprida." +
                    " Alguns defeitos serão detectados. O acúmulo de defeitos não detectados pode levar à perda da função de " +
                    "segurança.\r\n\r\nPrincípios para atingir a segurança:\r\n\r\nPrincipalmente caracterizado pela estrutura.";
        }

        /// <summary>
        /// Category 4 summary, laid out with the same sections and dash-prefixed lines as category
        /// 3.
        /// </summary>
        private static string GetTextoResumoCategoria4()
        {
            return "Resumo de requisitos:\r\n\r\nOs requisitos de B e a utilização de princípios de segurança comprovados se aplicam. As partes relacionadas à segurança devem ser projetadas de tal forma que:\r\n- Um defeito isolado não leva à perda da função de segurança.\r\n" +
                   "- O defeito isolado seja detectado durante ou antes da próxima demanda da função de segurança. Se isso não for possível, o acúmulo de defeitos não pode levar à perda das funções de segurança.\r\n\r\n" +
                   "Comportamento do Sistema:\r\n\r\nQuando os defeitos ocorrem, a função de segurança é sempre cumprida. Os defeitos serão detectados a tempo de impedir a perda das funções de segurança." +
                   "\r\n\r\nPrincípios para atingir a segurança:\r\n\r\nPrincipalmente caracterizado pela estrutura.";
        }
    }
}
