/*
 * Shows a fixed list of five prompt names and, when one is picked, fills a read-only box with the
 * matching prompt text built by ObterConteudoPrompt. The constructor first sets the window's size,
 * title and color, then builds a docked white panel that holds the list, the text box and two
 * buttons at fixed coordinates. The send button copies the prompt text to the clipboard and
 * overwrites the box with a confirmation followed by that text. The manage button opens
 * FormGerenciarPrompts as a modal dialog. The controls share state only through the selected list
 * item and the box's text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Gestao.View.IA
{
    /// <summary>
    /// Formulário de análise IA simples simplificado - exibe prompts predefinidos
    /// </summary>
    public class FormAnaliseIA_Simples_Simplificado : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These controls are created in ConfigurarFormulario, not InitializeComponent, so they
        /// stay null until the constructor has run both methods; the event handlers read them
        /// directly.
        /// </summary>
        private ListBox lstPrompts;
        private TextBox txtPromptSelecionado;
        private Button btnEnviarPrompt;
        private Button btnGerenciarPrompts;
        private Label lblTitulo;

        public FormAnaliseIA_Simples_Simplificado()
        {
            // InitializeComponent sets only window-level properties, and ConfigurarFormulario must
            // run after it because it creates every control and wires every handler; without it
            // the form would open blank.
            InitializeComponent();
            ConfigurarFormulario();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            // Configurar formulário
            this.Text = "Análise de IA - Prompts";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.FromArgb(240, 240, 240);
            
            this.ResumeLayout(false);
        }

        private void ConfigurarFormulario()
        {
            // Layout is suspended while the panel and its children are added so they are arranged
            // in one pass at ResumeLayout; the children use absolute Location and Size values, so
            // resizing the window stretches the panel but leaves them where they are.
            this.SuspendLayout();

            // Panel principal
            var panelPrincipal = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                Padding = new Padding(20)
            };

            // Título
            lblTitulo = new Label
            {
                Text = "Sistema de Análise de IA - Prompts",
                Font = new Font("Segoe UI", 16, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 120, 215),
                Location = new Point(20, 20),
                Size = new Size(400, 30)
            };

            // Label para lista de prompts
            var lblPrompts = new Label
            {
                Text = "Prompts Disponíveis:",
                Font = new Font("Segoe UI", 12, FontStyle.Bold),
                ForeColor = Color.FromArgb(64, 64, 64),
                Location = new Point(20, 70),
                Size = new Size(200, 25)
            };

            // ListBox para prompts
            lstPrompts = new ListBox
            {
                Location = new Point(20, 100),
                Size = new Size(350, 200),
                Font = new Font("Segoe UI", 10)
            };
            // The handler is attached before any items exist, and adding items leaves
            // SelectedIndex at -1, so it first fires on a user click. The item strings below
            // double as lookup keys that ObterConteudoPrompt matches exactly, so renaming one
            // without its case sends it to the generic default text.
            lstPrompts.SelectedIndexChanged += LstPrompts_SelectedIndexChanged;

            // Adicionar alguns prompts de exemplo
            lstPrompts.Items.Add("Análise de Segurança NR-12");
            lstPrompts.Items.Add("Verificação de Distâncias");
            lstPrompts.Items.Add("Inspeção de Equipamentos");
            lstPrompts.Items.Add("Avaliação de Riscos");
            lstPrompts.Items.Add("Relatório de Conformidade");

            // Label para prompt selecionado
            var lblPromptSelecionado = new Label
            {
                Text = "Prompt Selecionado:",
                Font = new Font("Segoe UI", 12, FontStyle.Bold),
                ForeColor = Color.FromArgb(64, 64, 64),
                Location = new Point(20, 320),
                Size = new Size(200, 25)
            };

            // TextBox para exibir prompt selecionado
            txtPromptSelecionado = new TextBox
            {
                Location = new Point(20, 350),
                Size = new Size(350, 100),
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Font = new Font("Segoe UI", 10),
                ReadOnly = true,
                BackColor = Color.FromArgb(248, 248, 248)
            };

            // Botão para enviar prompt
            btnEnviarPrompt = new Button
            {
                Text = "Enviar Prompt",
                Location = new Point(20, 470),
                Size = new Size(120, 35),
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                BackColor = Color.FromArgb(0, 120, 215),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat
            };
            btnEnviarPrompt.Click += BtnEnviarPrompt_Click;

            // Botão para gerenciar prompts
            btnGerenciarPrompts = new Button
            {
                Text = "Gerenciar Prompts",
                Location = new Point(160, 470),
                Size = new Size(150, 35),
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                BackColor = Color.FromArgb(40, 167, 69),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat
            };
            btnGerenciarPrompts.Click += BtnGerenciarPrompts_Click;

            // Adicionar controles ao panel
            panelPrincipal.Controls.Add(lblTitulo);
            panelPrincipal.Controls.Add(lblPrompts);
            panelPrincipal.Controls.Add(lstPrompts);
            panelPrincipal.Controls.Add(lblPromptSelecionado);
            panelPrincipal.Controls.Add(txtPromptSelecionado);
            panelPrincipal.Controls.Add(btnEnviarPrompt);
            panelPrincipal.Controls.Add(btnGerenciarPrompts);

            // Adicionar panel ao formulário
            this.Controls.Add(panelPrincipal);

            this.ResumeLayout(false);
        }

        private void LstPrompts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, which leaves
            // SelectedItem null; in that case the box keeps its previous text.
            if (lstPrompts.SelectedItem != null)
            {
                string promptSelecionado = lstPrompts.SelectedItem.ToString();
                
                // Obter conteúdo do prompt baseado na seleção
                string conteudoPrompt = ObterConteudoPrompt(promptSelecionado);
                // Overwrites whatever the box showed, including an earlier copy confirmation, so
                // picking an item again restores the plain prompt.
                txtPromptSelecionado.Text = conteudoPrompt;
            }
        }


        /// <summary>
        /// Copies the selected prompt to the clipboard and then replaces the displayed text with a
        /// confirmation that ends with the copied text.
        /// </summary>
        private void BtnEnviarPrompt_Click(object sender, EventArgs e)
        {
            // The box is read-only and starts empty, so this test fails only until an item has
            // been chosen; after that it stays non-empty, even after an earlier send.
            if (!string.IsNullOrEmpty(txtPromptSelecionado.Text))
            {
                // Copiar prompt para área de transferência
                string prompt = lstPrompts.SelectedItem != null ? ObterConteudoPrompt(lstPrompts.SelectedItem.ToString()) : txtPromptSelecionado.Text;
                // The prompt is rebuilt from the selected item's name instead of being read from
                // the box, because after one send the box holds the confirmation text and reading
                // it back would wrap a second confirmation around the first. The displayed text is
                // used only when nothing is selected.
                Clipboard.SetText(prompt);
                
                // Mostrar confirmação
                txtPromptSelecionado.Text = "✅ Prompt copiado para a área de transferência!\n\nAgora você pode:\n1. Ir para o ChatGPT (botão btnChatGPT)\n2. Colar o prompt (Ctrl+V)\n3. Enviar para análise\n\nPrompt original:\n" + prompt;
            }
            else
            {
                // Reached only before any item has been chosen, since the box is empty until then.
                DevExpress.XtraEditors.XtraMessageBox.Show("Selecione um prompt primeiro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnGerenciarPrompts_Click(object sender, EventArgs e)
        {
            // Any exception from creating or showing the dialog is caught below and shown with its
            // message instead of leaving the click handler.
            try
            {
                var formPrompts = new FormGerenciarPrompts();
                // ShowDialog blocks this handler until the dialog closes, so the message box that
                // follows appears only afterwards.
                formPrompts.ShowDialog();
                
                DevExpress.XtraEditors.XtraMessageBox.Show("Gerenciador de prompts será implementado em breve!", "Em Desenvolvimento", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao abrir gerenciador de prompts: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps an item's display text to its prompt body by exact, case- and accent-sensitive
        /// string comparison. For example, "Verificação de Distâncias" yields the distance
        /// checklist with four numbered items, while an unknown name such as "Teste" falls to the
        /// default branch and yields "Prompt personalizado: Teste" followed by a request for
        /// specifics. It never returns null or an empty string.
        /// </summary>
        private string ObterConteudoPrompt(string nomePrompt)
        {
            // Conteúdo dos prompts baseado no nome
            switch (nomePrompt)
            {
                case "Análise de Segurança NR-12":
                    return "Analise os seguintes aspectos de segurança conforme NR-12:\n\n" +
                           "1. Verificação de distâncias de segurança\n" +
                           "2. Análise de pontos de perigo\n" +
                           "3. Verificação de dispositivos de proteção\n" +
                           "4. Avaliação de procedimentos de trabalho\n" +
                           "5. Recomendações de melhorias\n\n" +
                           "Forneça um relatório detalhado com base nas informações fornecidas.";

                case "Verificação de Distâncias":
                    return "Calcule e verifique as distâncias de segurança para:\n\n" +
                           "1. Distância de aproximação perigosa\n" +
                           "2. Distância de detecção\n" +
                           "3. Distância de parada\n" +
                           "4. Tempo de resposta do sistema\n\n" +
                           "Considere os parâmetros técnicos e normas aplicáveis.";

                case "Inspeção de Equipamentos":
                    return "Realize uma inspeção completa do equipamento considerando:\n\n" +
                           "1. Estado físico e estrutural\n" +
                           "2. Funcionamento dos sistemas de segurança\n" +
                           "3. Conformidade com normas técnicas\n" +
                           "4. Necessidade de manutenção\n" +
                           "5. Documentação e certificações\n\n" +
                           "Elabore um checklist detalhado e recomendações.";

                case "Avaliação de Riscos":
                    return "Execute uma avaliação de riscos abrangente:\n\n" +
                           "1. Identificação de perigos\n" +
                           "2. Análise de probabilidade e consequências\n" +
                           "3. Classificação de riscos\n" +
                           "4. Proposição de medidas de controle\n" +
                           "5. Plano de ação preventivo\n\n" +
                           "Utilize metodologias reconhecidas e documente adequadamente.";

                case "Relatório de Conformidade":
                    return "Elabore um relatório de conformidade considerando:\n\n" +
                           "1. Verificação de atendimento às normas\n" +
                           "2. Análise de documentação técnica\n" +
                           "3. Inspeção visual e funcional\n" +
                           "4. Identificação de não conformidades\n" +
                           "5. Recomendações de correção\n\n" +
                           "Estruture o relatório de forma clara e objetiva.";

                default:
                    return "Prompt personalizado: " + nomePrompt + "\n\n" +
                           "Descreva aqui os detalhes específicos do que você precisa analisar ou verificar. " +
                           "Seja específico sobre os requisitos e critérios de avaliação.";
            }
        }
    }
}
