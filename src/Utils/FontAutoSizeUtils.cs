using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Utils
{
    /// <summary>
    /// Utilitário para auto-dimensionamento de fontes em Labels para ocupar 100% do espaço
    /// </summary>
    public static class FontAutoSizeUtils
    {
        /// <summary>
        /// Configurações padrão para auto-dimensionamento
        /// </summary>
        private const float MIN_FONT_SIZE = 8f;
        /// <summary>
        /// The search starts here and steps down 0.5pt at a time. With the defaults of 8 to 20 that
        /// is at most 25 measurements.
        /// </summary>
        private const float MAX_FONT_SIZE = 20f;
        /// <summary>
        /// This is applied on each side. For example, a 100x30 label leaves a 92x22 area for the
        /// text.
        /// </summary>
        private const int PADDING = 4; // Margem interna em pixels

        /// <summary>
        /// Ajusta automaticamente o tamanho da fonte de um Label para ocupar todo o espaço disponível
        /// </summary>
        /// <param name="label">Label a ser ajustado</param>
        /// <param name="text">Texto a ser exibido (opcional - se null, usa o texto atual do Label)</param>
        /// <param name="minFontSize">Tamanho mínimo da fonte (padrão: 8pt)</param>
        /// <param name="maxFontSize">Tamanho máximo da fonte (padrão: 20pt)</param>
        public static void AutoResizeFont(Label label, string text = null, float? minFontSize = null, float? maxFontSize = null)
        {
            // A null label is ignored silently, so callers in a batch need no checks of their own.
            if (label == null)
                return;

            // Usar o texto fornecido ou o texto atual do Label
            string textToMeasure = text ?? label.Text;
            // With empty text the label keeps its current font unchanged, instead of falling back
            // to the minimum.
            if (string.IsNullOrEmpty(textToMeasure))
                return;

            // Valores padrão
            float min = minFontSize ?? MIN_FONT_SIZE;
            float max = maxFontSize ?? MAX_FONT_SIZE;

            // Calcular área disponível (descontando padding)
            int availableWidth = label.Width - (PADDING * 2);
            int availableHeight = label.Height - (PADDING * 2);

            // A label smaller than 8 px in either direction gets the minimum size without any
            // measuring.
            if (availableWidth <= 0 || availableHeight <= 0)
            {
                // Se não há espaço suficiente, usar tamanho mínimo
                SetLabelFont(label, min);
                return;
            }

            // Tentar encontrar o tamanho ótimo da fonte
            float fontSize = max;
            Font testFont = null;

            try
            {
                // The Graphics object only measures; it does not draw. Any exception here,
                // including one from creating it, ends in the catch and gives the minimum size.
                using (Graphics g = label.CreateGraphics())
                {
                    // Reduzir o tamanho da fonte até que o texto caiba na área disponível
                    while (fontSize >= min)
                    {
                        // Dispor a fonte anterior se existir
                        testFont?.Dispose();

                        // Each candidate is disposed before the next one is built, so at most one
                        // test font is alive at a time.
                        testFont = new Font(label.Font.FontFamily, fontSize, label.Font.Style);
                        SizeF textSize = g.MeasureString(textToMeasure, testFont);

                        // Verificar se o texto cabe na área disponível
                        if (textSize.Width <= availableWidth && textSize.Height <= availableHeight)
                        {
                            // Texto cabe! Aplicar a fonte
                            SetLabelFont(label, fontSize);
                            // Returning inside the using still runs the finally, which disposes
                            // testFont. The label is safe because SetLabelFont builds its own Font
                            // instance.
                            return;
                        }

                        // Reduzir o tamanho da fonte
                        fontSize -= 0.5f;
                    }

                    // Se chegou aqui, não conseguiu encontrar um tamanho adequado
                    // Usar o tamanho mínimo
                    SetLabelFont(label, min);
                }
            }
            catch (Exception)
            {
                // Em caso de erro, usar tamanho mínimo
                SetLabelFont(label, min);
            }
            finally
            {
                // Garantir que a fonte seja disposta em todos os casos
                testFont?.Dispose();
            }
        }

        /// <summary>
        /// Aplica uma nova fonte ao Label mantendo o estilo original
        /// </summary>
        private static void SetLabelFont(Label label, float fontSize)
        {
            // Any failure keeps the label's current font, so a resize never throws to the caller.
            try
            {
                // The family and style are taken from the current font, so bold or italic survive
                // the resize.
                var newFont = new Font(label.Font.FontFamily, fontSize, label.Font.Style);
                var oldFont = label.Font;
                label.Font = newFont;

                // Dispor a fonte antiga se não for a fonte padrão do Windows Forms
                if (oldFont != SystemFonts.DefaultFont &&
                    oldFont != SystemFonts.DialogFont &&
                    oldFont != SystemFonts.CaptionFont &&
                    oldFont != Control.DefaultFont &&
                    (label.Parent == null || oldFont != label.Parent.Font))
                {
                    // The replaced font is disposed unless it is one of the three system font
                    // instances or a font inherited from the parent or the default, which are
                    // compared by reference.
                    oldFont?.Dispose();
                }
            }
            catch (Exception)
            {
                // Em caso de erro, manter a fonte atual
            }
        }

        /// <summary>
        /// Ajusta automaticamente o tamanho da fonte de múltiplos Labels
        /// </summary>
        /// <param name="labels">Array de Labels a serem ajustados</param>
        /// <param name="minFontSize">Tamanho mínimo da fonte</param>
        /// <param name="maxFontSize">Tamanho máximo da fonte</param>
        public static void AutoResizeFontMultiple(Label[] labels, float? minFontSize = null, float? maxFontSize = null)
        {
            if (labels == null)
                return;

            foreach (var label in labels)
            {
                // Null entries in the array reach AutoResizeFont and are skipped there.
                AutoResizeFont(label, null, minFontSize, maxFontSize);
            }
        }

        /// <summary>
        /// Calcula o tamanho ideal da fonte sem aplicar ao controle
        /// </summary>
        /// <param name="control">Controle para medir (pode ser Label, Button, TextBox, etc.)</param>
        /// <param name="text">Texto a ser medido</param>
        /// <param name="font">Fonte base para calcular</param>
        /// <param name="minFontSize">Tamanho mínimo da fonte</param>
        /// <param name="maxFontSize">Tamanho máximo da fonte</param>
        /// <returns>Tamanho ideal da fonte</returns>
        public static float CalculateIdealFontSize(Control control, string text, Font font, float minFontSize = MIN_FONT_SIZE, float maxFontSize = MAX_FONT_SIZE)
        {
            // This only measures; it never changes the font of the control. Invalid input returns
            // the minimum.
            if (control == null || string.IsNullOrEmpty(text) || font == null)
                return minFontSize;

            // Calcular área disponível (descontando padding)
            int availableWidth = control.Width - (PADDING * 2);
            int availableHeight = control.Height - (PADDING * 2);

            if (availableWidth <= 0 || availableHeight <= 0)
                return minFontSize;

            // Tentar encontrar o tamanho ótimo da fonte
            float fontSize = maxFontSize;
            Font testFont = null;

            try
            {
                using (Graphics g = control.CreateGraphics())
                {
                    while (fontSize >= minFontSize)
                    {
                        // Dispor a fonte anterior se existir
                        testFont?.Dispose();

                        testFont = new Font(font.FontFamily, fontSize, font.Style);
                        SizeF textSize = g.MeasureString(text, testFont);

                        // Verificar se o texto cabe na área disponível
                        if (textSize.Width <= availableWidth && textSize.Height <= availableHeight)
                        {
                            // The result is always the maximum minus a multiple of 0.5, e.g. 20,
                            // 19.5, 19, and so on.
                            return fontSize;
                        }

                        fontSize -= 0.5f;
                    }
                }
            }
            catch (Exception)
            {
                // Em caso de erro, retornar tamanho mínimo
            }
            finally
            {
                // Garantir que a fonte seja disposta em todos os casos
                testFont?.Dispose();
            }

            // This is also reached when minFontSize is greater than maxFontSize, because the loop
            // then never runs.
            return minFontSize;
        }
    }
}
