/*
 * A DevExpress dialog that draws an NR-12 risk-category diagram. It uses six check editors in
 * three pairs and a set of panels and labels that are painted light gray (224, 224, 224) when off
 * or dark blue (0, 0, 128) when on. The constructor builds the controls, logs the opening, paints
 * everything gray, disables the last four editors, loads optional category data from a JSON file
 * into categoriasData, and then loads the HRN part. Each Ativar method lights one segment of the
 * diagram and each Desativar method grays it again. The combination methods read the Checked state
 * of the editors to pick which possibility-by-frequency branch to light. For example, with editors
 * 2, 4 and 6 checked, the branch made of Shape33, Shape34, Shape32, lbl_p2f2 and Shape39 is lit.
 */
using System;
using System.IO;
using System.Linq; // Para JSON LINQ to Objects
using System.Windows.Forms;
using Gestao.Utilities;
using DevExpress.XtraEditors; // Para usar CheckEdit, XtraForm, etc.

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cat_risco : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Parsed JSON category data. It stays null until CarregarDadosCategorias runs near the end
        /// of the constructor, so code reached earlier in the constructor cannot use it. After that
        /// call it is never null: it holds the parsed file, or an empty object if the file is
        /// missing or cannot be read.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject categoriasData;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        /// <summary>
        /// The six check editors form three pairs, going by the comments in the methods below: 1
        /// and 2 for severity (Baixa, Alta), 3 and 4 for frequency (Raro, Frequente), and 5 and 6
        /// for possibility (Improvável, Provável). DesabilitarGruposRadioButtons touches only
        /// editors 3 to 6, so editors 1 and 2 always stay enabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit RadioButton1;
        private DevExpress.XtraEditors.CheckEdit RadioButton2;
        private DevExpress.XtraEditors.CheckEdit RadioButton3;
        private DevExpress.XtraEditors.CheckEdit RadioButton4;
        private DevExpress.XtraEditors.CheckEdit RadioButton5;
        private DevExpress.XtraEditors.CheckEdit RadioButton6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup grpSeveridade;
        private DevExpress.XtraLayout.LayoutControlGroup radioGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup radioGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TableLayoutPanel table_linha1;
        private System.Windows.Forms.TableLayoutPanel table_linha5;
        private System.Windows.Forms.TableLayoutPanel table_linha4;
        private System.Windows.Forms.TableLayoutPanel table_linha3;
        private System.Windows.Forms.TableLayoutPanel table_linha2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_copiar;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private System.Windows.Forms.Label lbl_p1f2;
        private System.Windows.Forms.Label lbl_f1;
        private System.Windows.Forms.Label lbl_s2;
        private System.Windows.Forms.Label lbl_f2;
        private System.Windows.Forms.Label lbl_p1f1;
        private System.Windows.Forms.Label lbl_p2f1;
        private System.Windows.Forms.Label lbl_p2f2;
        private DevExpress.XtraEditors.SimpleButton btn_salvar2;
        private DevExpress.XtraEditors.SimpleButton btn_copiar2;
        private DevExpress.XtraEditors.SimpleButton btn_limpar;
        private DevExpress.XtraEditors.SimpleButton btn_salvar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageCategorizacao;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Diagram segments that are recolored by BackColor alone. Some panels belong to more than
        /// one path: Shape14 is shared by frequency 3 and 4, Shape29 by the 3e5 and 3e6 branches,
        /// and Shape33 by the 4e5 and 4e6 branches. For a shared panel, whichever method runs last
        /// decides its color.
        /// </summary>
        private System.Windows.Forms.Panel Shape36;
        private System.Windows.Forms.Panel Shape38;
        private System.Windows.Forms.Panel Shape39;
        private System.Windows.Forms.Panel Shape37;
        private System.Windows.Forms.Panel Shape29;
        private System.Windows.Forms.Panel Shape33;
        private System.Windows.Forms.Panel Shape14;
        private System.Windows.Forms.Panel Shape41;
        private System.Windows.Forms.Panel Shape32;
        private System.Windows.Forms.Panel Shape31;
        private System.Windows.Forms.Panel Shape28;
        private System.Windows.Forms.Panel Shape40;
        private System.Windows.Forms.Panel Shape19;
        private System.Windows.Forms.Panel Shape12;
        private System.Windows.Forms.Panel Shape43;
        private System.Windows.Forms.Panel Shape13;
        private System.Windows.Forms.Panel Shape34;
        private System.Windows.Forms.Panel Shape42;
        private System.Windows.Forms.Panel Shape30;
        private System.Windows.Forms.Panel Shape35;
        private System.Windows.Forms.Label lbl_s1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btn_copiadupla;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private System.Windows.Forms.RichTextBox richEditControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton btn_4;
        private DevExpress.XtraEditors.SimpleButton btn_3;
        private DevExpress.XtraEditors.SimpleButton btn_2;
        private DevExpress.XtraEditors.SimpleButton btn_1;
        private DevExpress.XtraEditors.SimpleButton btn_b;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_item;
        private DevExpress.XtraEditors.SimpleButton btnImprimir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        
        // Propriedades para os valores selecionados
        public int? SeveridadeSelecionada { get; private set; }
        /// <summary>
        /// Null means that no value has been chosen. The private setter lets only this form assign
        /// a value, and ValidarSelecoes needs all three to be non-null.
        /// </summary>
        public int? FrequenciaSelecionada { get; private set; }
        public int? PossibilidadeSelecionada { get; private set; }

        public FormApp_nr12_cat_risco()
        {
            // Must run first, because every method called below reads or writes the
            // designer-created controls.
            InitializeComponent();
            
            // Registrar abertura do formulário no telemetry
            Gestao.Utilities.FormTelemetryManager.RegisterFormOpen("FormApp_nr12_cat_risco", "NR-12 Categorização de Risco");
            
            // Inicializar o formulário
            InicializarFormulario();
            
            // A fixed border together with a disabled maximize box keeps the window at its
            // designed size, so the absolutely placed diagram panels cannot be stretched.
            // Minimizing is still allowed.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;                           // desabilita maximizar
            this.MinimizeBox = true;
            // Configurar RichEditControl
            ConfigurarRichEditControl();
            // Runs after InicializarFormulario, so frequency and possibility stay disabled and
            // unchecked until the code enables them again through HabilitarGruposRadioButtons.
            InicializarGruposRadioButtons();
            // The JSON load comes after the visual setup, so a missing or malformed file only
            // leaves categoriasData empty. The form still builds and displays normally.
            CarregarDadosCategorias();
            CarregarFormularioHRN();
        }

        private void InicializarFormulario()
        {
            // Gray painting comes before the full clear, so both steps start from the same neutral
            // diagram.
            InicializarElementosVisuais();
            LimparFormularioCompleto();
        }

        private void ConfigurarRichEditControl()
        {
            // The null guard lets this method run safely even if the designer did not create the
            // text box. Read-only means the text shown there cannot be edited by hand.
            if (richEditControl1 != null)
            {
                // Configurar como somente leitura
                richEditControl1.ReadOnly = true;
                
                // Configurar fonte Segoe UI
                richEditControl1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Resets the whole diagram to gray. The shapes array lists all twenty Shape fields and the
        /// labels array lists all eight lbl_ fields, so after this call no segment is left blue.
        /// </summary>
        private void InicializarElementosVisuais()
        {
            // Primeiro, definir todos os elementos como cinza claro (padrão)
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            // Definir todos os Shapes como cinza claro
            var shapes = new[] { Shape12, Shape13, Shape14, Shape28, Shape29, Shape30, Shape31, Shape32, Shape33, Shape34, Shape35, Shape36, Shape37, Shape38, Shape39, Shape40, Shape41, Shape42, Shape43, Shape19 };
            foreach (var shape in shapes)
            {
                // The pattern match also works as a null check, because a null array entry does
                // not match Panel and is skipped.
                if (shape is Panel panel)
                {
                    panel.BackColor = corCinzaClaro;
                }
            }
            
            // Definir todos os labels como cinza claro
            var labels = new Control[] { lbl_s1, lbl_s2, lbl_f1, lbl_f2, lbl_p1f1, lbl_p2f1, lbl_p1f2, lbl_p2f2 };
            // The labels are typed as Control, so they need an explicit null test instead of the
            // pattern match used for the shapes.
            foreach (var label in labels)
            {
                if (label != null)
                {
                    label.BackColor = corCinzaClaro;
                }
            }
        }

        /// <summary>
        /// Severity low lights only its label and Shape35. No other segment depends on this choice
        /// here.
        /// </summary>
        private void AtivarElementosRadioButton1()
        {
            // RadioButton1 = Baixa => ativa apenas lbl_s1 e Shape35
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (lbl_s1 != null)
                lbl_s1.BackColor = corAzulEscuro;
            
            if (Shape35 != null)
                Shape35.BackColor = corAzulEscuro;
        }
        
        /// <summary>
        /// Undoes AtivarElementosRadioButton1 for the same two controls only. Every other segment
        /// keeps whatever color it already has.
        /// </summary>
        private void DesativarElementosRadioButton1()
        {
            // RadioButton1 = Baixa => desativar apenas lbl_s1 e Shape35
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            if (lbl_s1 != null)
                lbl_s1.BackColor = corCinzaClaro;
            
            if (Shape35 != null)
                Shape35.BackColor = corCinzaClaro;
        }
        
        /// <summary>
        /// Severity high lights only its label and no shape. Its branch continues only through
        /// VerificarCombinacoesHierarquicas, which checks RadioButton2.
        /// </summary>
        private void AtivarElementosRadioButton2()
        {
            // RadioButton2 = Alta => apenas ativa lbl_s2
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (lbl_s2 != null)
                lbl_s2.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Grays lbl_s2 only. Possibility segments that are already lit are not cleared here;
        /// DesativarElementosCombinacoesP1P2 does that.
        /// </summary>
        private void DesativarElementosRadioButton2()
        {
            // RadioButton2 = Alta => desativar apenas lbl_s2
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            if (lbl_s2 != null)
                lbl_s2.BackColor = corCinzaClaro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Frequency rare lights lbl_f1 plus Shape19, Shape41 and Shape14. Shape14 is also part of
        /// the frequent path.
        /// </summary>
        private void AtivarElementosRadioButton3()
        {
            // RadioButton3 = Raro => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (lbl_f1 != null)
                lbl_f1.BackColor = corAzulEscuro;
            
            if (Shape19 != null)
                Shape19.BackColor = corAzulEscuro;
            
            if (Shape41 != null)
                Shape41.BackColor = corAzulEscuro;
            
            if (Shape14 != null)
                Shape14.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Grays the rare path, including the shared Shape14, even if the frequent path that also
        /// uses it is still lit.
        /// </summary>
        private void DesativarElementosRadioButton3()
        {
            // RadioButton3 = Raro => desativa elementos específicos
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            if (lbl_f1 != null)
                lbl_f1.BackColor = corCinzaClaro;
            
            if (Shape19 != null)
                Shape19.BackColor = corCinzaClaro;
            
            if (Shape41 != null)
                Shape41.BackColor = corCinzaClaro;
            
            if (Shape14 != null)
                Shape14.BackColor = corCinzaClaro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Frequency frequent lights lbl_f2 plus Shape12, Shape13 and Shape14. Shape14 is shared
        /// with the rare path.
        /// </summary>
        private void AtivarElementosRadioButton4()
        {
            // RadioButton4 = Frequente => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (lbl_f2 != null)
                lbl_f2.BackColor = corAzulEscuro;
            
            if (Shape12 != null)
                Shape12.BackColor = corAzulEscuro;
            
            if (Shape13 != null)
                Shape13.BackColor = corAzulEscuro;
            
            if (Shape14 != null)
                Shape14.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Grays the frequent path, including the shared Shape14, no matter what state RadioButton3
        /// is in.
        /// </summary>
        private void DesativarElementosRadioButton4()
        {
            // RadioButton4 = Frequente => desativa elementos específicos
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            if (lbl_f2 != null)
                lbl_f2.BackColor = corCinzaClaro;
            
            if (Shape12 != null)
                Shape12.BackColor = corCinzaClaro;
            
            if (Shape13 != null)
                Shape13.BackColor = corCinzaClaro;
            
            if (Shape14 != null)
                Shape14.BackColor = corCinzaClaro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Picks the branch for possibility 5 from the frequency editor that is checked. Editor 3
        /// is tested first, so it wins if both are checked. If neither is checked, nothing is
        /// painted.
        /// </summary>
        private void VerificarCombinacoesRadioButton5()
        {
            // RadioButton5 = Improvável => verificar combinações
            if (RadioButton3.Checked)
            {
                // RadioButton3 = Raro + RadioButton5 = Improvável
                AtivarElementosRadioButton3e5();
            }
            else if (RadioButton4.Checked)
            {
                // RadioButton4 = Frequente + RadioButton5 = Improvável  
                AtivarElementosRadioButton4e5();
            }
        }
        
        /// <summary>
        /// Same selection as for possibility 5, but it leads to the 3e6 or 4e6 branch. With both
        /// frequency editors unchecked, it paints nothing.
        /// </summary>
        private void VerificarCombinacoesRadioButton6()
        {
            // RadioButton6 = Provável => verificar combinações
            if (RadioButton3.Checked)
            {
                // RadioButton3 = Raro + RadioButton6 = Provável
                AtivarElementosRadioButton3e6();
            }
            else if (RadioButton4.Checked)
            {
                // RadioButton4 = Frequente + RadioButton6 = Provável
                AtivarElementosRadioButton4e6();
            }
        }
        
        /// <summary>
        /// Lights the rare-and-improbable branch: Shape29, Shape43, Shape40, lbl_p1f1 and Shape36.
        /// Shape29 is also painted by the 3e6 branch.
        /// </summary>
        private void AtivarElementosRadioButton3e5()
        {
            // RadioButton3 = Raro + RadioButton5 = Improvável => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (Shape29 != null)
                Shape29.BackColor = corAzulEscuro;
            
            if (Shape43 != null)
                Shape43.BackColor = corAzulEscuro;
            
            if (Shape40 != null)
                Shape40.BackColor = corAzulEscuro;
            
            if (lbl_p1f1 != null)
                lbl_p1f1.BackColor = corAzulEscuro;
            
            if (Shape36 != null)
                Shape36.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Lights the rare-and-probable branch: Shape29, Shape30, Shape28, lbl_p2f1 and Shape37.
        /// </summary>
        private void AtivarElementosRadioButton3e6()
        {
            // RadioButton3 = Raro + RadioButton6 = Provável => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (Shape29 != null)
                Shape29.BackColor = corAzulEscuro;
            
            if (Shape30 != null)
                Shape30.BackColor = corAzulEscuro;
            
            if (Shape28 != null)
                Shape28.BackColor = corAzulEscuro;
            
            if (lbl_p2f1 != null)
                lbl_p2f1.BackColor = corAzulEscuro;
            
            if (Shape37 != null)
                Shape37.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Lights the frequent-and-improbable branch: Shape33, Shape42, Shape31, lbl_p1f2 and
        /// Shape38. Shape33 is shared with the 4e6 branch.
        /// </summary>
        private void AtivarElementosRadioButton4e5()
        {
            // RadioButton4 = Frequente + RadioButton5 = Improvável => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (Shape33 != null)
                Shape33.BackColor = corAzulEscuro;
            
            if (Shape42 != null)
                Shape42.BackColor = corAzulEscuro;
            
            if (Shape31 != null)
                Shape31.BackColor = corAzulEscuro;
            
            if (lbl_p1f2 != null)
                lbl_p1f2.BackColor = corAzulEscuro;
            
            if (Shape38 != null)
                Shape38.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Lights the frequent-and-probable branch: Shape33, Shape34, Shape32, lbl_p2f2 and
        /// Shape39.
        /// </summary>
        private void AtivarElementosRadioButton4e6()
        {
            // RadioButton4 = Frequente + RadioButton6 = Provável => ativa elementos específicos
            System.Drawing.Color corAzulEscuro = System.Drawing.Color.FromArgb(0, 0, 128);
            
            if (Shape33 != null)
                Shape33.BackColor = corAzulEscuro;
            
            if (Shape34 != null)
                Shape34.BackColor = corAzulEscuro;
            
            if (Shape32 != null)
                Shape32.BackColor = corAzulEscuro;
            
            if (lbl_p2f2 != null)
                lbl_p2f2.BackColor = corAzulEscuro;
            
            if (Shape39 != null)
                Shape39.BackColor = corAzulEscuro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Grays both possibility-5 branches (3e5 and 4e5) whichever frequency was checked. Because
        /// Shape29 and Shape33 are shared, this also grays those two panels inside a lit
        /// possibility-6 branch.
        /// </summary>
        private void DesativarElementosRadioButton5()
        {
            // RadioButton5 = Improvável => desativa todas as combinações
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            // Limpar elementos das combinações P1F1 e P2F1 (ambos usam o mesmo grupo visual)
            if (Shape29 != null)
                Shape29.BackColor = corCinzaClaro;
            if (Shape43 != null)
                Shape43.BackColor = corCinzaClaro;
            if (Shape40 != null)
                Shape40.BackColor = corCinzaClaro;
            if (lbl_p1f1 != null)
                lbl_p1f1.BackColor = corCinzaClaro;
            if (Shape36 != null)
                Shape36.BackColor = corCinzaClaro;
                
            // Limpar elementos das combinações P1F2 e P2F2
            if (Shape33 != null)
                Shape33.BackColor = corCinzaClaro;
            if (Shape42 != null)
                Shape42.BackColor = corCinzaClaro;
            if (Shape31 != null)
                Shape31.BackColor = corCinzaClaro;
            if (lbl_p1f2 != null)
                lbl_p1f2.BackColor = corCinzaClaro;
            if (Shape38 != null)
                Shape38.BackColor = corCinzaClaro;
            
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Grays both possibility-6 branches (3e6 and 4e6). The shared Shape29 and Shape33 are
        /// grayed as well, even if a possibility-5 branch still uses them.
        /// </summary>
        private void DesativarElementosRadioButton6()
        {
            // RadioButton6 = Provável => desativa todas as combinações com P2
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            // Limpar elementos das combinações P1F1 e P2F1 (ambos usam o mesmo grupo visual)
            if (Shape29 != null)
                Shape29.BackColor = corCinzaClaro;
            if (Shape30 != null)
                Shape30.BackColor = corCinzaClaro;
            if (Shape28 != null)
                Shape28.BackColor = corCinzaClaro;
            if (lbl_p2f1 != null)
                lbl_p2f1.BackColor = corCinzaClaro;
            if (Shape37 != null)
                Shape37.BackColor = corCinzaClaro;
                
            // Limpar elementos das combinações P1F2 e P2F2
            if (Shape33 != null)
                Shape33.BackColor = corCinzaClaro;
            if (Shape34 != null)
                Shape34.BackColor = corCinzaClaro;
            if (Shape32 != null)
                Shape32.BackColor = corCinzaClaro;
            if (lbl_p2f2 != null)
                lbl_p2f2.BackColor = corCinzaClaro;
            if (Shape39 != null)
                Shape39.BackColor = corCinzaClaro;
                
            InvalidarTabelasParaNovasCondicoes();
        }
        
        /// <summary>
        /// Lights a possibility branch only when severity high (RadioButton2) is checked. With
        /// RadioButton1 or no severity checked, nothing is painted. Possibility 5 is tested before
        /// 6. For example, editors 2, 3 and 5 lead to VerificarCombinacoesRadioButton5 and then to
        /// AtivarElementosRadioButton3e5.
        /// </summary>
        private void VerificarCombinacoesHierarquicas()
        {
            // Método para verificar se P1 e P2 estão selecionados e ativar elementos apropriados
            if (RadioButton2.Checked) // Duração de Exposição = Alta
            {
                if (RadioButton5.Checked) // P1 = Improvável
                {
                    VerificarCombinacoesRadioButton5();
                }
                else if (RadioButton6.Checked) // P2 = Provável
                {
                    VerificarCombinacoesRadioButton6();
                }
            }
        }
        
        /// <summary>
        /// Grays the union of all four possibility branches: fourteen shapes and four labels,
        /// eighteen controls in all. It leaves the severity and frequency segments as they are
        /// (lbl_s1, lbl_s2, lbl_f1, lbl_f2, Shape12, Shape13, Shape14, Shape19, Shape35 and
        /// Shape41). Unlike the single-branch Desativar methods, it does not call
        /// InvalidarTabelasParaNovasCondicoes.
        /// </summary>
        private void DesativarElementosCombinacoesP1P2()
        {
            // Desativar todos os elementos das combinações de P1 e P2
            System.Drawing.Color corCinzaClaro = System.Drawing.Color.FromArgb(224, 224, 224);
            
            // Limpar elementos das combinações P1F1 e P2F1 (ambos usam o mesmo grupo visual)
            if (Shape29 != null)
                Shape29.BackColor = corCinzaClaro;
            if (Shape43 != null)
                Shape43.BackColor = corCinzaClaro;
            if (Shape40 != null)
                Shape40.BackColor = corCinzaClaro;
            if (lbl_p1f1 != null)
                lbl_p1f1.BackColor = corCinzaClaro;
            if (Shape36 != null)
                Shape36.BackColor = corCinzaClaro;
            if (Shape30 != null)
                Shape30.BackColor = corCinzaClaro;
            if (Shape28 != null)
                Shape28.BackColor = corCinzaClaro;
            if (lbl_p2f1 != null)
                lbl_p2f1.BackColor = corCinzaClaro;
            if (Shape37 != null)
                Shape37.BackColor = corCinzaClaro;
                
            // Limpar elementos das combinações P1F2 e P2F2
            if (Shape33 != null)
                Shape33.BackColor = corCinzaClaro;
            if (Shape42 != null)
                Shape42.BackColor = corCinzaClaro;
            if (Shape31 != null)
                Shape31.BackColor = corCinzaClaro;
            if (lbl_p1f2 != null)
                lbl_p1f2.BackColor = corCinzaClaro;
            if (Shape38 != null)
                Shape38.BackColor = corCinzaClaro;
            if (Shape34 != null)
                Shape34.BackColor = corCinzaClaro;
            if (Shape32 != null)
                Shape32.BackColor = corCinzaClaro;
            if (lbl_p2f2 != null)
                lbl_p2f2.BackColor = corCinzaClaro;
            if (Shape39 != null)
                Shape39.BackColor = corCinzaClaro;
        }

        /// <summary>
        /// The constructor calls this to set the starting state of the frequency and possibility
        /// editors.
        /// </summary>
        private void InicializarGruposRadioButtons()
        {
            // Inicialmente, manter grupos de Frequência e Possibilidade desabilitados até que Gravidade seja selecionada
            DesabilitarGruposRadioButtons();
        }

        /// <summary>
        /// Enables editors 3 to 6 without changing their Checked state. Any check mark is therefore
        /// kept as it was.
        /// </summary>
        private void HabilitarGruposRadioButtons()
        {
            RadioButton3.Enabled = true;
            RadioButton4.Enabled = true;
            RadioButton5.Enabled = true;
            RadioButton6.Enabled = true;
        }

        /// <summary>
        /// Disables and also unchecks each of editors 3 to 6, so no stale frequency or possibility
        /// choice remains while they cannot be changed.
        /// </summary>
        private void DesabilitarGruposRadioButtons()
        {
            RadioButton3.Enabled = false;
            RadioButton3.Checked = false; // Limpa a seleção
            RadioButton4.Enabled = false;
            RadioButton4.Checked = false; // Limpa a seleção
            RadioButton5.Enabled = false;
            RadioButton5.Checked = false; // Limpa a seleção
            RadioButton6.Enabled = false;
            RadioButton6.Checked = false; // Limpa a seleção
        }

        /// <summary>
        /// Checks only that all three values are present. The values themselves are not
        /// range-checked here.
        /// </summary>
        private bool ValidarSelecoes()
        {
            return SeveridadeSelecionada.HasValue && FrequenciaSelecionada.HasValue && PossibilidadeSelecionada.HasValue;
        }

        #region Métodos de Carregamento de Dados

        /// <summary>
        /// Looks for categorias_nr12.json under a Config folder in four places. The first file that
        /// exists is used. A missing file, an unreadable file or invalid JSON leaves an empty
        /// object and shows no message.
        /// </summary>
        private void CarregarDadosCategorias()
        {
            try
            {
                // 1) Construir múltiplos caminhos candidatos para servir em execução, debug e testes
                string[] candidatePaths = new string[]
                {
                    System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Config", "categorias_nr12.json"),
                    System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "categorias_nr12.json"),
                    System.IO.Path.Combine(Directory.GetCurrentDirectory(), "Config", "categorias_nr12.json"),
                    System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "..", "..", "Config", "categorias_nr12.json")
                };

                string foundPath = null;
                // The order of the array sets the priority: the first existing path wins and the
                // later ones are not checked.
                foreach (var p in candidatePaths)
                {
                    if (File.Exists(p)) { foundPath = p; break; }
                }

                // 2) Carregar se achou
                if (foundPath != null)
                {
                    // Reads the whole file as UTF-8 text so accented text in the category data is
                    // decoded correctly.
                    string jsonContent = File.ReadAllText(foundPath, System.Text.Encoding.UTF8);
                    // Parsing throws if the text is not valid JSON or if its root is not an
                    // object. The catch below handles both cases.
                    categoriasData = Newtonsoft.Json.Linq.JObject.Parse(jsonContent);
                }
                else
                {
                    // evita NullReference
                    categoriasData = new Newtonsoft.Json.Linq.JObject();
                }
            }
            catch (Exception)
            {
                // Any failure while checking, reading or parsing the file ends with an empty
                // object, so the rest of the form can read categoriasData without a null test.
                categoriasData = new Newtonsoft.Json.Linq.JObject();
            }
        }

        #endregion
    }
}
