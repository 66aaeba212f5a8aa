/*
 * Example form built on FormBase that reports user actions through TrackAction and failures
 * through TrackError. Each handler wraps its tracking in try/catch, so an exception is reported
 * under a handler-specific error name instead of escaping the UI event. The combo and text
 * handlers send fallback strings when the sender is not the expected control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gestao.Forms;
using Gestao.Services;

namespace Gestao.Examples
{
    /// <summary>
    /// Exemplo de como integrar TrackAction em formulários filhos
    /// </summary>
    public class FormExemploTelemetria : FormBase
    {
        public FormExemploTelemetria()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Configurações do formulário
            this.Name = "FormExemploTelemetria";
            this.Text = "Exemplo de Telemetria";
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sends a start event, runs the simulated work, then sends a success event. An exception
        /// at any point is tracked as "calcular_erro" and shown to the user.
        /// </summary>
        private void BtnCalcular_Click(object? sender, EventArgs e)
        {
            try
            {
                // Rastrear evento do usuário
                TrackAction("calcular_iniciado", new Dictionary<string, string>
                {
                    { "timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "usuario", Environment.UserName }
                });

                // Blocks the calling thread, the UI thread when raised by a click, for one second.
                System.Threading.Thread.Sleep(1000); // Simulação

                // Rastrear sucesso
                TrackAction("calcular_sucesso", new Dictionary<string, string>
                {
                    { "resultado", "calculado_com_sucesso" }
                });

                MessageBox.Show("Cálculo realizado com sucesso!");
            }
            catch (Exception ex)
            {
                // Rastrear erro
                TrackError(ex, "calcular_erro");
                MessageBox.Show($"Erro no cálculo: {ex.Message}");
            }
        }

        private void ComboBox_SelectedIndexChanged(object? sender, EventArgs e)
        {
            try
            {
                // The `as` cast gives null for a non-ComboBox sender, so the "null" and "-1"
                // fallbacks are recorded instead of throwing.
                var combo = sender as ComboBox;
                TrackAction("item_selecionado", new Dictionary<string, string>
                {
                    { "item", combo?.SelectedItem?.ToString() ?? "null" },
                    { "indice", combo?.SelectedIndex.ToString() ?? "-1" }
                });
            }
            catch (Exception ex)
            {
                TrackError(ex, "combo_selection_error");
            }
        }

        private void TextBox_TextChanged(object? sender, EventArgs e)
        {
            try
            {
                // As with the combo, a null cast falls back to "unknown" and "0". Only the text
                // length is sent, not the text itself.
                var textbox = sender as TextBox;
                TrackAction("texto_alterado", new Dictionary<string, string>
                {
                    { "campo", textbox?.Name ?? "unknown" },
                    { "tamanho", textbox?.Text?.Length.ToString() ?? "0" }
                });
            }
            catch (Exception ex)
            {
                TrackError(ex, "text_change_error");
            }
        }
    }
}
