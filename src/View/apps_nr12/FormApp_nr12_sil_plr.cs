using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_sil_plr : DevExpress.XtraEditors.XtraForm
    {
        // Gerenciadores para highlight de localização
        private Gestao.Utilities.RadioButtonColorManager _colorManager;
        private Gestao.Utilities.PanelShapeColorManager _panelShapeColorManager;
        private Gestao.Utilities.PanelColorMonitor _panelColorMonitor;
        private Gestao.Utilities.LabelHighlightManager _labelHighlightManager;
        
        // Gerenciador para coordenação de labels com TableLayoutPanel
        private Gestao.Utilities.CoordinateHighlightManager _coordinateHighlightManager;

        // JSON carregado para exibir explicações na StatusStrip
        private JObject? explicacoesJson;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menu_video;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel50;
        private Panel panel52;
        private SimpleButton simpleButton3;
        private SimpleButton btn_salvar;
        private GroupControl groupControl4;
        private RadioButton radioButton35;
        private RadioButton radioButton36;
        private RadioButton radioButton37;
        private RadioButton radioButton38;
        private SimpleButton btn_copiar;
        private GroupControl groupControl3;
        private RadioButton radioButton32;
        private RadioButton radioButton33;
        private RadioButton radioButton34;
        private GroupControl groupControl2;
        private RadioButton radioButton27;
        private RadioButton radioButton31;
        private RadioButton radioButton28;
        private RadioButton radioButton30;
        private RadioButton radioButton29;
        private GroupControl groupControl1;
        private RadioButton radioButton24;
        private RadioButton radioButton22;
        private RadioButton radioButton26;
        private RadioButton radioButton25;
        private Panel panel47;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label60;
        private Label label59;
        private Label label58;
        private Label label56;
        private Label label57;
        private Label label40;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label51;
        private Label label52;
        private Label label39;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label46;
        private Label label38;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label37;
        private TableLayoutPanel table_linha1;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Panel panel49;
        private Label label27;
        private Label label28;
        private Label label29;
        private Panel panel48;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private Panel panel56;
        private SimpleButton btn_copiadupla;
        private SimpleButton btn_limpar;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private GroupControl groupControl7;
        private RadioButton p2;
        private RadioButton p1;
        private GroupControl groupControl6;
        private RadioButton f2;
        private RadioButton f1;
        private GroupControl groupControl5;
        private RadioButton s2;
        private RadioButton s1;
        private Panel panel46;
        private Panel panel235;
        private Panel panel7;
        private Panel panel8;
        private Panel panel21;
        private Panel panel24;
        private Panel panel14;
        private Panel panel11;
        private Panel panel42;
        private Panel panel43;
        private Panel panel26;
        private Panel panel25;
        private Panel panel35;
        private Panel panel36;
        private Panel panel61;
        private Panel panel57;
        private Panel panel58;
        private Panel panel60;
        private Panel panel54;
        private Panel panel55;
        private Panel panel53;
        private Panel panel51;
        private Label label22;
        private Panel panel3;
        private Label label2;
        private Label lbl_s2;
        private Label lbl_s1;
        private Label label21;
        private Panel panel4;
        private Label lbl_s2f2;
        private Label lbl_s2f1;
        private Label label3;
        private Label lbl_s1f2;
        private Label lbl_s1f1;
        private Label label20;
        private Panel panel5;
        private Label lbl_s1f1p2;
        private Label lbl_s1f2p2;
        private Label lbl_s2f2p2;
        private Label lbl_s1f1p1;
        private Label lbl_s1f2p1;
        private Label lbl_s2f2p1;
        private Label label10;
        private Label lbl_s2f1p2;
        private Label lbl_s2f1p1;
        private Label label19;
        private Label label17;
        private Panel panel241;
        private Label label18;
        private Panel panel9;
        private Panel panel15;
        private Panel panel19;
        private Panel panel22;
        private Panel panel39;
        private Panel panel32;
        private Panel panel44;
        private Panel panel27;
        private Panel panel29;
        private Panel panel12;
        private Panel panel37;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label label61;
        private Label label62;
        private Panel panel41;
        private Panel panel34;
        private Panel panel18;
        private Panel panel17;
        private Panel panel31;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private SimpleButton btnImprimir;

        /// <summary>
        /// Construction order matters. The managers are created before any handler is wired,
        /// because the handlers call into them. The JSON is loaded last, so status-strip lookups
        /// made by handlers that fire during ResetAllRadioButtons find no explanation text yet.
        /// </summary>
        public FormApp_nr12_sil_plr()
        {
            // InitializeComponent must come first, because every later step reaches controls
            // through their fields or through Controls.Find by Name.
            InitializeComponent();
            InitializeColorManager();
            InitializePanelShapeColorManager();
            InitializePanelColorMonitor();
            InitializeLabelHighlightManager();
            InitializeCoordinateHighlightManager();
            // Wiring the general handler here, before ResetAllRadioButtons, keeps exactly one
            // subscription per button, because the reset removes it and then adds it back. If the
            // reset ran first, its -= would remove nothing and this call would add a second copy.
            ConfigureRadioButtonEvents();
            ConfigureButtonEvents();
            
            // Configurar eventos para groupControl1, groupControl2, groupControl3 e groupControl4
            ConfigureGroupControl1Events();
            // Buttons in groupControl1–3 end up with three CheckedChanged handlers: the general
            // one, their group's label handler and the coordinate handler. groupControl4 buttons
            // get the general one, the highlight handler and the red-circle handler.
            ConfigureGroupControl2Events();
            ConfigureGroupControl3Events();
            ConfigureGroupControl4Events();
            
            // Configurar eventos para calcular coordenadas
            ConfigureCoordinateCalculationEvents();
            
            // Configurar eventos dos TableLayoutPanels
            ConfigureTableLayoutPanelEvents();
            
            // Configurar eventos do menu
            ConfigureMenuEvents();
            
            // Resetar todos os radio buttons no início
            ResetAllRadioButtons();

            // Carregar JSON de explicações da StatusStrip
            CarregarExplicacoesJson();
        }

        private void InitializeColorManager()
        {
            _colorManager = new Gestao.Utilities.RadioButtonColorManager(
                System.Drawing.Color.Navy,           // Cor marcada
                System.Drawing.SystemColors.Control  // Cor padrão
            );
            
            // Registrar labels de combinações como um único objeto
            RegisterCombinationLabels();
        }

        private void InitializePanelShapeColorManager()
        {
            // Inicializar o novo gerenciador de cores de Panel e Shape
            _panelShapeColorManager = new Gestao.Utilities.PanelShapeColorManager(
                System.Drawing.Color.Black,           // Cor preta para associações
                System.Drawing.SystemColors.Control,  // Cor padrão do sistema
                System.Drawing.Color.FromArgb(224, 224, 224) // Cinza claro para panel7 e panel8
            );
            
            // Registrar automaticamente todos os Panel e Shape da interface
            _panelShapeColorManager.RegisterComponentsAutomatically(this);
        }

        private void InitializePanelColorMonitor()
        {
            // Inicializar o monitor de cores de Panel
            _panelColorMonitor = new Gestao.Utilities.PanelColorMonitor();
            _panelColorMonitor.ConfigureLabels(this);
        }

        private void InitializeLabelHighlightManager()
        {
            // A throw from the constructor leaves _labelHighlightManager null. The form then opens
            // without label highlights instead of failing.
            try
            {
                // Inicializar o novo sistema de highlight de labels
                _labelHighlightManager = new Gestao.Utilities.LabelHighlightManager(
                    System.Drawing.Color.Red,  // Cor do highlight
                    2                          // Espessura da borda (2px)
                );

                // Registrar os labels existentes no projeto
                RegisterLabelsForHighlight();
                
            }
            catch (Exception)
            {
                // Se falhar, o sistema funcionará sem highlight
            }
        }

        private void RegisterLabelsForHighlight()
        {
            // Each of label37–label40 pairs with the TableLayoutPanel of the same position, e.g.
            // label37 → tableLayoutPanel1. A pair is skipped silently when either name is not
            // found, so a designer rename drops only that pair.
            try
            {
                // Mapeamento label → TableLayoutPanel
                var labelCoordinateMappings = new Dictionary<string, string>
                {
                    { "label37", "tableLayoutPanel1" },
                    { "label38", "tableLayoutPanel2" },
                    { "label39", "tableLayoutPanel3" },
                    { "label40", "tableLayoutPanel4" }
                };

                // Registrar cada par label-TableLayoutPanel para highlight
                foreach (var mapping in labelCoordinateMappings)
                {
                    string labelName = mapping.Key;
                    string tableLayoutPanelName = mapping.Value;

                    // Buscar o label
                    var label = this.Controls.Find(labelName, true).FirstOrDefault() as Label;
                    // Controls.Find with true searches every nested container by Name.
                    // FirstOrDefault takes the first match if a name repeats.
                    if (label != null)
                    {
                        // Buscar o TableLayoutPanel
                        var tableLayoutPanel = this.Controls.Find(tableLayoutPanelName, true).FirstOrDefault() as TableLayoutPanel;
                        if (tableLayoutPanel != null)
                        {
                            // Registrar o mapeamento para highlight
                            _labelHighlightManager.RegisterLabel(label, tableLayoutPanel);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Se falhar, o sistema continuará sem highlight
            }
        }

        /// <summary>
        /// Inicializa o sistema de coordenação para highlight das labels correspondentes
        /// </summary>
        private void InitializeCoordinateHighlightManager()
        {
            try
            {
                // Buscar os controles principais
                var tableLayoutPanel1 = this.Controls.Find("tableLayoutPanel1", true).FirstOrDefault() as TableLayoutPanel;
                var label30 = this.Controls.Find("label30", true).FirstOrDefault() as Label;
                
                // If either control is missing, _coordinateHighlightManager stays null and no
                // error is shown.
                if (tableLayoutPanel1 == null)
                {
                    return;
                }
                
                if (label30 == null)
                {
                    return;
                }
                
                // Inicializar o gerenciador de highlight das coordenadas
                _coordinateHighlightManager = new Gestao.Utilities.CoordinateHighlightManager(
                    tableLayoutPanel1,
                    label30,
                    this,
                    System.Drawing.Color.Red, // Cor do highlight
                    2                         // Espessura da borda
                );
            }
            catch (Exception ex)
            {
                // Se falhar, o sistema funcionará sem highlight de coordenação
            }
        }

        /// <summary>
        /// Called from InitializeColorManager only after _colorManager exists. The eight keys cover
        /// every S×F×P combination (2×2×2). Each key groups the path from the severity label
        /// through the severity+frequency label to the leaf, e.g. "S1F2P1" → lbl_s1, lbl_s1f2,
        /// lbl_s1f2p1. lbl_s1 and lbl_s2 are each shared by four keys, and each lbl_sXfY by two.
        /// </summary>
        private void RegisterCombinationLabels()
        {
            // Registrar labels de combinações RadioButton como conjuntos únicos
            _colorManager.RegisterLabels("S1F1P1", lbl_s1, lbl_s1f1, lbl_s1f1p1);
            _colorManager.RegisterLabels("S1F1P2", lbl_s1, lbl_s1f1, lbl_s1f1p2);
            _colorManager.RegisterLabels("S1F2P1", lbl_s1, lbl_s1f2, lbl_s1f2p1);
            _colorManager.RegisterLabels("S1F2P2", lbl_s1, lbl_s1f2, lbl_s1f2p2);
            _colorManager.RegisterLabels("S2F1P1", lbl_s2, lbl_s2f1, lbl_s2f1p1);
            _colorManager.RegisterLabels("S2F1P2", lbl_s2, lbl_s2f1, lbl_s2f1p2);
            _colorManager.RegisterLabels("S2F2P1", lbl_s2, lbl_s2f2, lbl_s2f2p1);
            _colorManager.RegisterLabels("S2F2P2", lbl_s2, lbl_s2f2, lbl_s2f2p2);
        }

        /// <summary>
        /// Configura os eventos dos RadioButtons
        /// </summary>
        private void ConfigureRadioButtonEvents()
        {
            // This covers every RadioButton on the form, including the groupControl4 buttons and
            // the S/F/P buttons.
            ConfigureAllRadioButtons();
            ConfigureRadioGroups();
        }

        /// <summary>
        /// Configura os eventos dos botões
        /// </summary>
        private void ConfigureButtonEvents()
        {
            try
            {
                // Configurar eventos dos botões se existirem
                if (simpleButton1 != null)
                    simpleButton1.Click += simpleButton1_Click;
                
                if (simpleButton2 != null)
                    simpleButton2.Click += simpleButton2_Click;
                
                if (btn_limpar != null)
                    btn_limpar.Click += btn_limpar_Click;
                
                if (btn_copiar != null)
                    btn_copiar.Click += btn_copiar_Click;
                
                if (btn_copiadupla != null)
                    btn_copiadupla.Click += btn_copiadupla_Click;
                
                if (simpleButton3 != null)
                    simpleButton3.Click += simpleButton3_Click;

                if (btnImprimir != null)
                    btnImprimir.Click += btnImprimir_Click;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Configura eventos para o groupControl1 e seus RadioButtons
        /// </summary>
        private void ConfigureGroupControl1Events()
        {
            ConfigureGroupControlEvents("groupControl1", "label29", GroupControl1_RadioButton_CheckedChanged);
        }

        /// <summary>
        /// Configura eventos para o groupControl2 e seus RadioButtons
        /// </summary>
        private void ConfigureGroupControl2Events()
        {
            ConfigureGroupControlEvents("groupControl2", "label27", GroupControl2_RadioButton_CheckedChanged);
        }

        /// <summary>
        /// Configura eventos para o groupControl3 e seus RadioButtons
        /// </summary>
        private void ConfigureGroupControl3Events()
        {
            ConfigureGroupControlEvents("groupControl3", "label28", GroupControl3_RadioButton_CheckedChanged);
        }

        /// <summary>
        /// Configura eventos para o groupControl4 e seus RadioButtons
        /// </summary>
        private void ConfigureGroupControl4Events()
        {
            // The four groupControl4 buttons also get the red-circle handler. A change there
            // therefore updates the label highlights and also recomputes the coordinate highlight.
            ConfigureGroupControlEvents("groupControl4", "highlight", GroupControl4_RadioButton_CheckedChanged);
            
            // Para groupControl4, registrar também o evento específico da bolinha vermelha
            if (radioButton35 != null)
                radioButton35.CheckedChanged += GroupControl4_RadioButton_CheckedChanged_RedCircle;
            if (radioButton36 != null)
                radioButton36.CheckedChanged += GroupControl4_RadioButton_CheckedChanged_RedCircle;
            if (radioButton37 != null)
                radioButton37.CheckedChanged += GroupControl4_RadioButton_CheckedChanged_RedCircle;
            if (radioButton38 != null)
                radioButton38.CheckedChanged += GroupControl4_RadioButton_CheckedChanged_RedCircle;
        }

        /// <summary>
        /// Evento para RadioButton do groupControl4 que atualiza o highlight da bolinha vermelha
        /// </summary>
        private void GroupControl4_RadioButton_CheckedChanged_RedCircle(object sender, EventArgs e)
        {
            try
            {
                // UpdateCoordinateHighlight runs on both check and uncheck, so the position
                // follows every transition. Status text is written only for the button that became
                // checked.
                if (!(sender is RadioButton radioButton))
                    return;

                // Sempre atualizar o highlight da bolinha vermelha quando qualquer radio button do groupControl4 mudar
                UpdateCoordinateHighlight();

                // Mostrar imediatamente o JSON vinculado ao radio do groupControl4
                if (radioButton.Checked)
                {
                    AtualizarStatusStripsDeJson("groupControl4", radioButton.Name);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Configura os eventos para cálculo de coordenadas baseado nos RadioButtons selecionados
        /// </summary>
        private void ConfigureCoordinateCalculationEvents()
        {
            try
            {
                // Configurar eventos para groupControl1
                ConfigureGroupControlEvents("groupControl1", "coordinate", CoordinateCalculation_RadioButton_CheckedChanged);
                
                // Configurar eventos para groupControl2
                ConfigureGroupControlEvents("groupControl2", "coordinate", CoordinateCalculation_RadioButton_CheckedChanged);
                
                // Configurar eventos para groupControl3
                ConfigureGroupControlEvents("groupControl3", "coordinate", CoordinateCalculation_RadioButton_CheckedChanged);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Configura eventos para um groupControl específico
        /// </summary>
        /// <param name="groupControlName">Nome do groupControl</param>
        /// <param name="labelName">Nome do label relacionado</param>
        /// <param name="eventHandler">Manipulador de eventos</param>
        private void ConfigureGroupControlEvents(string groupControlName, string labelName, EventHandler eventHandler)
        {
            try
            {
                var groupControl = this.Controls.Find(groupControlName, true).FirstOrDefault();
                // The group is found by Name. If it is renamed, its buttons get no handler and no
                // error is raised.
                if (groupControl == null) return;

                // Buscar todos os RadioButtons no groupControl
                var radioButtons = GetAllControlsFromParent(groupControl).OfType<RadioButton>().ToList();
                
                foreach (var radioButton in radioButtons)
                {
                    // Registrar evento
                    radioButton.CheckedChanged += eventHandler;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Configura eventos para todos os RadioButtons
        /// </summary>
        private void ConfigureAllRadioButtons()
        {
            // The list is a snapshot, so controls added after this call are not wired.
            var allControls = GetAllControls(this);
            
            foreach (var control in allControls)
            {
                if (control is RadioButton radioButton)
                {
                    radioButton.CheckedChanged += RadioButton_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Configura eventos para todos os RadioGroups
        /// </summary>
        private void ConfigureRadioGroups()
        {
            var allControls = GetAllControls(this);
            
            foreach (var control in allControls)
            {
                if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                {
                    radioGroup.SelectedIndexChanged += RadioGroup_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Obtém todos os controles recursivamente
        /// </summary>
        private List<Control> GetAllControls(Control parent)
        {
            // The walk is depth-first, with each parent added before its children. Recursion depth
            // equals the nesting depth of the form's containers.
            var controls = new List<Control>();
            
            foreach (Control control in parent.Controls)
            {
                controls.Add(control);
                controls.AddRange(GetAllControls(control));
            }
            
            return controls;
        }

        /// <summary>
        /// Reseta todos os radio buttons para estado desmarcado
        /// </summary>
        private void ResetAllRadioButtons()
        {
            try
            {
                var allControls = GetAllControls(this);
                int radioButtonsResetados = 0;
                int radioGroupsResetados = 0;
                
                // Primeiro, desabilitar todos os eventos para evitar stack overflow
                foreach (var control in allControls)
                {
                    // Only the general handlers are removed. The group, coordinate and red-circle
                    // handlers stay attached and still fire for any button that was checked when
                    // the reset starts.
                    if (control is RadioButton radioButton)
                    {
                        radioButton.CheckedChanged -= RadioButton_CheckedChanged;
                    }
                    else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                    {
                        radioGroup.SelectedIndexChanged -= RadioGroup_SelectedIndexChanged;
                    }
                }
                
                // Agora resetar todos os radio buttons
                foreach (var control in allControls)
                {
                    // WinForms raises CheckedChanged only when the value actually changes, so
                    // buttons that are already unchecked fire nothing here. For a RadioGroup,
                    // SelectedIndex -1 means no item is selected.
                    if (control is RadioButton radioButton)
                    {
                        // Resetar qualquer radio button que esteja marcado (independente do nome)
                        radioButton.Checked = false;
                        radioButtonsResetados++;
                    }
                    else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                    {
                        // Resetar qualquer RadioGroup usando o índice padrão do DevExpress
                        radioGroup.SelectedIndex = -1;
                        radioGroupsResetados++;
                    }
                }
                
                // Verificação adicional: forçar desmarque de radio buttons específicos pelo nome ou texto
            ForceUncheckSpecificRadioButtons(allControls);
                
                // Reabilitar todos os eventos
                foreach (var control in allControls)
                {
                    // Re-adding with += appends the general handlers to the end of each invocation
                    // list. On later clicks, UpdateLabelColors and the status-strip write in
                    // RadioButton_CheckedChanged therefore run after the group and coordinate
                    // handlers.
                    if (control is RadioButton radioButton)
                    {
                        radioButton.CheckedChanged += RadioButton_CheckedChanged;
                    }
                    else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                    {
                        radioGroup.SelectedIndexChanged += RadioGroup_SelectedIndexChanged;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Força o desmarque de radio buttons específicos pelo nome ou texto
        /// </summary>
        private void ForceUncheckSpecificRadioButtons(List<Control> allControls)
        {
            // Lista de nomes específicos que devem ser desmarcados
            string[] specificNames = { "s1", "s2", "f1", "f2", "p1", "p2" };
            
            foreach (var control in allControls)
            {
                if (control is RadioButton radioButton)
                {
                    // The match is a case-insensitive substring test on Name or Text. Any button
                    // whose name or caption merely contains "s1", "p2" and so on is included, e.g.
                    // a caption starting "P1 ". This pass runs after every RadioButton has already
                    // been set unchecked above.
                    string controlName = radioButton.Name.ToLower();
                    string controlText = radioButton.Text.ToLower();
                    
                    // Verificar se o nome ou texto contém algum dos nomes específicos
                    foreach (string specificName in specificNames)
                    {
                        if (controlName.Contains(specificName) || controlText.Contains(specificName))
                        {
                            radioButton.Checked = false;
                            // One match is enough, and each button is unchecked once.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Eventos dos RadioButtons
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // UpdateLabelColors runs before the sender check and on unchecks as well, so colours
            // follow every transition. Its own try keeps a failure there from blocking the
            // status-strip update.
            UpdateLabelColors();
            try
            {
                if (!(sender is RadioButton radioButton)) return;
                // Only the newly checked button writes status text. The uncheck of the previously
                // checked sibling returns here.
                if (!radioButton.Checked) return;

                // Atualiza imediatamente as mensagens vinculadas ao JSON
                string? groupName = DeterminarGroupControlDoRadioButton(radioButton);
                if (!string.IsNullOrEmpty(groupName))
                {
                    AtualizarStatusStripsDeJson(groupName, radioButton.Name);
                }
            }
            catch (Exception)
            {
                // Evitar quebra de fluxo por falha na atualização da StatusStrip
            }
        }

        private void RadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLabelColors();
        }

        /// <summary>
        /// Eventos específicos para cada groupControl
        /// Cada método é responsável por atualizar APENAS seu respectivo label
        /// </summary>
        private void GroupControl1_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Chamar método centralizado
            HandleGroupControlRadioButtonChanged(sender, e, "groupControl1", "label29", UpdateLabel29WithSelectedRadioButton);
        }

        private void GroupControl2_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Chamar método centralizado
            HandleGroupControlRadioButtonChanged(sender, e, "groupControl2", "label27", UpdateLabel27WithSelectedRadioButton);
        }

        private void GroupControl3_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Chamar método centralizado
            HandleGroupControlRadioButtonChanged(sender, e, "groupControl3", "label28", UpdateLabel28WithSelectedRadioButton);
        }

        private void GroupControl4_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is RadioButton radioButton)) return;

                if (radioButton.Checked)
                {
                    // Highlights are keyed by the button's Text, while the JSON lookup uses its
                    // Name. A caption change affects only the highlight, and a rename affects only
                    // the JSON.
                    UpdateLabelHighlights(radioButton.Text);
                }
                else
                {
                    ClearLabelHighlights();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Evento para RadioButtons que afetam o cálculo de coordenadas
        /// Atualiza o highlight da bolinha vermelha quando os RadioButtons dos groupControl1, groupControl2 ou groupControl3 mudam
        /// </summary>
        private void CoordinateCalculation_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is RadioButton radioButton))
                {
                    return;
                }

                // Atualizar o highlight da coordenada a cada mudança
                UpdateCoordinateHighlight();

                // Mostrar imediatamente o JSON vinculado ao radio alterado (seleção)
                if (radioButton.Checked)
                {
                    string? group = DeterminarGroupControlDoRadioButton(radioButton);
                    if (!string.IsNullOrEmpty(group))
                    {
                        AtualizarStatusStripsDeJson(group, radioButton.Name);
                    }
                }
                else
                {
                    // Quando desmarcar um radio em groupControl1/2/3 e não houver mais nenhum marcado nele → limpar strips
                    string? group = DeterminarGroupControlDoRadioButton(radioButton);
                    // The strips are reset only when the group has no checked button left. If the
                    // group control is not found, ExisteRadioButtonMarcadoNoGroupControl returns
                    // false, so the strips are reset in that case too.
                    if (!string.IsNullOrEmpty(group) && !ExisteRadioButtonMarcadoNoGroupControl(group))
                    {
                        AtualizarStatusStrip("Pronto");
                        Gestao.Utils.BarraStatusUtils.Atualizar(toolStripStatusLabel2, string.Empty, Color.Black);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Nome do groupControl que contém o radio (chave do JSON de explicações), ou null
        /// </summary>
        private string? DeterminarGroupControlDoRadioButton(RadioButton radioButton)
        {
            for (Control? pai = radioButton.Parent; pai != null; pai = pai.Parent)
                if (pai is GroupControl) return pai.Name;
            return null;
        }

        /// <summary>
        /// Liga o item "Vídeo Explicativo" ao vídeo de SIL/PLr
        /// </summary>
        private void ConfigureMenuEvents()
        {
            menu_video.Click += (s, e) => Gestao.Utilities.VideoManager.OpenSilPlrVideo();
        }

        /// <summary>
        /// Verifica se algum radio dentro do groupControl está marcado
        /// </summary>
        private bool ExisteRadioButtonMarcadoNoGroupControl(string groupControlName)
        {
            try
            {
                var groupControl = this.Controls.Find(groupControlName, true).FirstOrDefault();
                // A missing group or any exception yields false, which callers read as "nothing
                // checked".
                if (groupControl == null) return false;
                return GetAllControlsFromParent(groupControl).OfType<RadioButton>().Any(rb => rb.Checked);
            }
            catch
            {
                return false;
            }
        }

        #region JSON de explicações - StatusStrip

        /// <summary>
        /// Carrega o arquivo JSON de explicações da StatusStrip dos 4 checks
        /// </summary>
        private void CarregarExplicacoesJson()
        {
            try
            {
                // The path resolves against the application's base directory, not the current
                // working directory, i.e. Config\sil_plr_explicacoes.json next to the executable.
                string caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "sil_plr_explicacoes.json");
                // A missing file, an unreadable file or invalid JSON leaves explicacoesJson null.
                // Every lookup then returns (null, null) and the strips keep their current text.
                // JObject.Parse also throws when the root is not an object. The file is read once
                // per form instance, so edits appear only in a newly opened form.
                if (File.Exists(caminho))
                {
                    string json = File.ReadAllText(caminho, Encoding.UTF8);
                    explicacoesJson = JObject.Parse(json);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Obtém explicacao/exemplo do JSON para um radio específico
        /// </summary>
        private (string? explicacao, string? exemplo) ObterDeJson(string groupControlName, string radioButtonName)
        {
            try
            {
                // The expected shape is { "byGroup": { "<group Name>": { "<radio Name>": {
                // "explicacao": ..., "exemplo": ... } } } }, e.g.
                // byGroup.groupControl1.radioButton24. A missing level, or a level that is not an
                // object, yields (null, null).
                if (explicacoesJson == null) return (null, null);
                var byGroup = explicacoesJson["byGroup"] as JObject;
                if (byGroup == null) return (null, null);
                var grupo = byGroup[groupControlName] as JObject;
                if (grupo == null) return (null, null);
                var item = grupo[radioButtonName] as JObject;
                if (item == null) return (null, null);
                // Each field may be absent independently. A non-string value comes back as its
                // JSON text.
                string? explicacao = item["explicacao"]?.ToString();
                string? exemplo = item["exemplo"]?.ToString();
                return (explicacao, exemplo);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        /// <summary>
        /// Atualiza as duas StatusStrips de acordo com o radio selecionado
        /// </summary>
        public void AtualizarStatusStripsDeJson(string groupControlName, string radioButtonName)
        {
            var (explicacaoTexto, exemploTexto) = ObterDeJson(groupControlName, radioButtonName);
            // Each strip is written only when its text is non-empty. An entry with just
            // "explicacao" leaves the previous example on the second strip.
            if (!string.IsNullOrEmpty(explicacaoTexto))
            {
                AtualizarStatusStrip(explicacaoTexto, Color.Blue);
            }
            if (!string.IsNullOrEmpty(exemploTexto))
            {
                Gestao.Utils.BarraStatusUtils.Atualizar(toolStripStatusLabel2, exemploTexto, Color.DarkBlue);
            }
        }

        /// <summary>
        /// Método centralizado para tratar mudanças nos RadioButtons dos groupControls
        /// Chama o método específico apenas quando o radioButton está marcado
        /// </summary>
        /// <param name="sender">O RadioButton que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        /// <param name="groupControlName">Nome do groupControl</param>
        /// <param name="labelName">Nome do label</param>
        /// <param name="updateMethod">Método específico para atualizar o label</param>
        private void HandleGroupControlRadioButtonChanged(object sender, EventArgs e, string groupControlName, string labelName, Action<RadioButton> updateMethod)
        {
            try
            {
                if (!(sender is RadioButton radioButton)) return;

                // Only the checked transition updates the label. The sibling's uncheck is ignored,
                // so the label is never cleared here.
                if (radioButton.Checked)
                {
                    // Chama o método específico para atualizar o label
                    updateMethod(radioButton);
                }
            }
            catch (Exception ex)
            {
            }
        }

        // Método centralizado para atualizar todas as labels de uma vez
        private void UpdateLabelColors()
        {
            // All three updates share one try, so if the label colour manager throws, the panel
            // colours and the monitor are skipped for this change. The monitor runs last, after
            // the panel colours it checks have been set.
            try
            {
                // Obter estados atuais dos RadioButtons
                var states = GetRadioButtonStates();

                // Atualizar labels de múltiplos RadioButtons
                _colorManager.UpdateColors(states.S1, states.S2, states.F1, states.F2, states.P1, states.P2);

                // Atualizar cores de Panel e Shape conforme regras de associação
                _panelShapeColorManager.UpdateColors(states.S1, states.S2, states.F1, states.F2, states.P1, states.P2);

                // Monitorar Panels relacionados a radioButton e atualizar labels
                _panelColorMonitor.MonitorAndUpdate(this);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
