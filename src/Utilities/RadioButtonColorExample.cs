#nullable disable
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Utilities
{
    /// <summary>
    /// Exemplo de implementação da classe RadioButtonColorManager em um formulário.
    /// </summary>
    public class RadioButtonColorExample : XtraForm
    {
        /// <summary>
        /// This is built with Navy as the color of the selected combination's labels. ControlText
        /// is the BackColor every registered label returns to whenever an update resets them.
        /// </summary>
        private RadioButtonColorManager _colorManager;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before anything is registered.
        /// Radio button events are configured only after the color manager has been created.
        /// </summary>
        public RadioButtonColorExample()
        {
            InitializeComponent();
            
            // Inicializar o gerenciador de cores
            InitializeColorManager();
            
            // Configurar eventos dos radio buttons
            ConfigureRadioButtonEvents();
        }

        /// <summary>
        /// Inicializa o gerenciador de cores com as configurações desejadas.
        /// </summary>
        private void InitializeColorManager()
        {
            // Criar gerenciador com cores personalizadas
            _colorManager = new RadioButtonColorManager(
                activeColor: System.Drawing.Color.Navy,      // Azul marinho
            defaultColor: System.Drawing.SystemColors.ControlText
            );

            // Registrar labels para cada combinação
            RegisterCombinationLabels();
        }

        /// <summary>
        /// Registra os labels correspondentes a cada combinação.
        /// </summary>
        private void RegisterCombinationLabels()
        {
        }

        /// <summary>
        /// Configura os eventos dos radio buttons.
        /// </summary>
        private void ConfigureRadioButtonEvents()
        {
        }

        /// <summary>
        /// Evento chamado sempre que qualquer radio button muda de estado.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLabelColors();
        }

        /// <summary>
        /// Atualiza as cores dos labels com base nos estados atuais dos radio buttons.
        /// </summary>
        private void UpdateLabelColors()
        {
        }

        /// <summary>
        /// Método para obter o estado atual das combinações ativas.
        /// </summary>
        public string GetActiveCombination()
        {
            return null;
        }

        /// <summary>
        /// Método para resetar todas as seleções.
        /// </summary>
        public void ResetAllSelections()
        {
        }

        /// <summary>
        /// Método para definir uma combinação específica.
        /// </summary>
        public void SetCombination(string combination)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
