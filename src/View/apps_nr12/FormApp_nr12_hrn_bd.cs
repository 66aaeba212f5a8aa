/*
 * Lets the user score one risk, identified by the id passed in, twice: four current factors and
 * four residual factors, each picked from a fixed list. Each pick moves a matching progress bar on
 * a non-linear scale and asks HRNCalculator to recompute and show that side's result. Rows in
 * Nr12HrnBd are looked up by risk id plus the type string "Atual" or "Residual", and both sides
 * share one context that lives as long as the form and is disposed on closing. The constructor
 * order matters: it builds the controls, then the bar scales, then wires the handlers, then loads
 * from the database. Because the handlers are already wired, loaded selections redraw the bars and
 * recompute the results before the stored result is written into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Gestao.Models;
using Gestao.Utils;

namespace Gestao.View.apps_nr12
{
    public class FormApp_nr12_hrn_bd : XtraForm
    {
        /// <summary>
        /// Key for every lookup and insert in Nr12HrnBd; combined with TipoHrn it picks the row for
        /// each side.
        /// </summary>
        private int _riscoId;
        /// <summary>
        /// One context for the whole form: saving reuses it so that rows it finds are tracked and
        /// updated, and OnFormClosing disposes it.
        /// </summary>
        private MeuDbContext _db;

        /// <summary>
        /// Scale configs shared by the current and residual bars. Handlers index their Values by a
        /// combo's SelectedIndex, so each Values list must follow the item order of its combo.
        /// </summary>
        private ProgressBarScaler.ScaleConfig probConfig;
        private ProgressBarScaler.ScaleConfig freqConfig;
        private ProgressBarScaler.ScaleConfig sevConfig;
        private ProgressBarScaler.ScaleConfig peopleConfig;

        /// <summary>
        /// Current side: 1 is probability, 2 frequency, 3 severity, 4 people exposed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.ProgressBarControl pg_probabilidade;
        private DevExpress.XtraEditors.ProgressBarControl pg_fe;
        private DevExpress.XtraEditors.ProgressBarControl pg_gs;
        private DevExpress.XtraEditors.ProgressBarControl pg_np;
        private System.Windows.Forms.Label lbl_resultado_hrn_antes;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        /// <summary>
        /// Residual side in reverse order: 5 is people, 6 severity, 7 frequency, 8 probability.
        /// CalcularHRNResidual reorders them before calling the calculator.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
        /// <summary>
        /// Residual bars follow the residual combo order: 1 people, 2 severity, 3 frequency, 4
        /// probability.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl3;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl4;
        private System.Windows.Forms.Label lbl_resultado_hrn_depois;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private DevExpress.XtraEditors.SimpleButton btnSalvarBanco;
        private DevExpress.XtraEditors.SimpleButton btnCarregarBanco;
        private DevExpress.XtraEditors.SimpleButton btnLimpar;

        /// <summary>
        /// The order is required: the bars must exist before scales are applied, and the configs
        /// must exist before any handler reads them. Handlers must be wired before the load so that
        /// loaded selections update the bars and results. Because of the load, a message box
        /// appears as the form opens.
        /// </summary>
        public FormApp_nr12_hrn_bd(int riscoId)
        {
            _riscoId = riscoId;
            _db = new MeuDbContext();
            InitializeComponent();
            ConfigurarProgressBars();
            ConfigurarEventos();
            InicializarComboBoxes();
            CarregarDadosBanco();
        }

        /// <summary>
        /// Item strings are also the stored values: saving writes a combo's full Text, and loading
        /// selects it again only by an exact IndexOf match. Rewording an item therefore stops older
        /// rows from being reselected.
        /// </summary>
        private void InitializeComponent()
        {
            // Configurar o formulário
            this.Text = "Cálculo de HRN - Banco de Dados";
            this.Size = new Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Criar o Panel que conterá o LayoutControl
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            this.Controls.Add(panel);

            // Criar o LayoutControl
            LayoutControl layoutControl = new LayoutControl();
            layoutControl.Dock = DockStyle.Fill;
            panel.Controls.Add(layoutControl);

            // Criar o grupo raiz
            LayoutControlGroup rootGroup = new LayoutControlGroup();
            rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.False;
            rootGroup.GroupBordersVisible = false;
            layoutControl.Root = rootGroup;

            // GRUPO 1: HRN Atual
            LayoutControlGroup grupoAtual = rootGroup.AddGroup();
            grupoAtual.Text = "HRN Atual";
            grupoAtual.Name = "grupoHRNAtual";

            // ComboBoxes para HRN Atual
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit1.Properties.Items.AddRange(new string[] {
                "0,033 - Quase impossível",
                "1 - Muito improvável",
                "1,5 - Improvável",
                "2 - Possível",
                "5 - Fortuito",
                "8 - Provável",
                "10 - Muito provável",
                "15 - Certamente"
            });
            DevExpress.XtraLayout.LayoutControlItem item1 = grupoAtual.AddItem("Probabilidade de Ocorrência:", comboBoxEdit1);
            item1.Name = "itemProb";

            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit2.Properties.Items.AddRange(new string[] {
                "0,5 - Anualmente",
                "1 - Mensalmente",
                "1,5 - Semanalmente",
                "2,5 - Diariamente",
                "4 - Em termos de hora",
                "5 - Constantemente"
            });
            DevExpress.XtraLayout.LayoutControlItem item2 = grupoAtual.AddItem("Frequência de Exposição Anual:", comboBoxEdit2);
            item2.Name = "itemFreq";

            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit3.Properties.Items.AddRange(new string[] {
                "0,1 - Arranhão / Contusão Leve",
                "0,5 - Laceração / Leves Problemas de Saúde",
                "1 - Fratura de Ossos Pequenos / Enfermidade Leve",
                "2 - Fratura de Ossos Grandes / Enfermidade Leve",
                "4 - Fratura / Enfermidade Grave",
                "6 - Perda de Um Membro ou Olho / Enfermidade",
                "8 - Perda de Dois Membros ou Olhos / Enfermidade",
                "15 - Fatalidade"
            });
            DevExpress.XtraLayout.LayoutControlItem item3 = grupoAtual.AddItem("Grau de Severidade:", comboBoxEdit3);
            item3.Name = "itemSev";

            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit4.Properties.Items.AddRange(new string[] {
                "1 - 1-2 Pessoas",
                "2 - 3-7 Pessoas",
                "4 - 8-15 Pessoas",
                "8 - 16-50 Pessoas",
                "12 - Mais de 50 Pessoas"
            });
            DevExpress.XtraLayout.LayoutControlItem item4 = grupoAtual.AddItem("Número de Pessoas Expostas:", comboBoxEdit4);
            item4.Name = "itemPessoas";

            // Progress Bars para HRN Atual
            pg_probabilidade = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg1 = grupoAtual.AddItem();
            itemPg1.Control = pg_probabilidade;
            itemPg1.TextVisible = false;
            itemPg1.Name = "itemPgProb";

            pg_fe = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg2 = grupoAtual.AddItem();
            itemPg2.Control = pg_fe;
            itemPg2.TextVisible = false;
            itemPg2.Name = "itemPgFreq";

            pg_gs = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg3 = grupoAtual.AddItem();
            itemPg3.Control = pg_gs;
            itemPg3.TextVisible = false;
            itemPg3.Name = "itemPgSev";

            pg_np = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg4 = grupoAtual.AddItem();
            itemPg4.Control = pg_np;
            itemPg4.TextVisible = false;
            itemPg4.Name = "itemPgPessoas";

            // Label para resultado HRN Atual
            lbl_resultado_hrn_antes = new System.Windows.Forms.Label();
            lbl_resultado_hrn_antes.Text = "0.00";
            lbl_resultado_hrn_antes.Font = new Font("Arial", 14F, FontStyle.Bold);
            DevExpress.XtraLayout.LayoutControlItem itemLabel1 = grupoAtual.AddItem("HRN Atual:", lbl_resultado_hrn_antes);
            itemLabel1.Name = "itemLabelHRNAtual";

            // Panels para classificação HRN Atual
            panel13 = new System.Windows.Forms.Panel();
            panel13.Size = new Size(200, 50);
            DevExpress.XtraLayout.LayoutControlItem itemPanel1 = grupoAtual.AddItem();
            itemPanel1.Control = panel13;
            itemPanel1.TextVisible = false;
            itemPanel1.Name = "itemPanel13";

            panel14 = new System.Windows.Forms.Panel();
            panel14.Size = new Size(200, 50);
            DevExpress.XtraLayout.LayoutControlItem itemPanel2 = grupoAtual.AddItem();
            itemPanel2.Control = panel14;
            itemPanel2.TextVisible = false;
            itemPanel2.Name = "itemPanel14";

            // GRUPO 2: HRN Residual
            LayoutControlGroup grupoResidual = rootGroup.AddGroup();
            grupoResidual.Text = "HRN Residual";
            grupoResidual.Name = "grupoHRNResidual";

            // ComboBoxes para HRN Residual
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit5.Properties.Items.AddRange(new string[] {
                "1 - 1-2 Pessoas",
                "2 - 3-7 Pessoas",
                "4 - 8-15 Pessoas",
                "8 - 16-50 Pessoas",
                "12 - Mais de 50 Pessoas"
            });
            DevExpress.XtraLayout.LayoutControlItem item5 = grupoResidual.AddItem("Número de Pessoas Expostas (Residual):", comboBoxEdit5);
            item5.Name = "itemPessoasRes";

            comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit6.Properties.Items.AddRange(new string[] {
                "0,1 - Arranhão / Contusão Leve",
                "0,5 - Laceração / Leves Problemas de Saúde",
                "1 - Fratura de Ossos Pequenos / Enfermidade Leve",
                "2 - Fratura de Ossos Grandes / Enfermidade Leve",
                "4 - Fratura / Enfermidade Grave",
                "6 - Perda de Um Membro ou Olho / Enfermidade",
                "8 - Perda de Dois Membros ou Olhos / Enfermidade",
                "15 - Fatalidade"
            });
            DevExpress.XtraLayout.LayoutControlItem item6 = grupoResidual.AddItem("Grau de Severidade (Residual):", comboBoxEdit6);
            item6.Name = "itemSevRes";

            comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit7.Properties.Items.AddRange(new string[] {
                "0,5 - Anualmente",
                "1 - Mensalmente",
                "1,5 - Semanalmente",
                "2,5 - Diariamente",
                "4 - Em termos de hora",
                "5 - Constantemente"
            });
            DevExpress.XtraLayout.LayoutControlItem item7 = grupoResidual.AddItem("Frequência de Exposição Anual (Residual):", comboBoxEdit7);
            item7.Name = "itemFreqRes";

            comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit8.Properties.Items.AddRange(new string[] {
                "0,033 - Quase impossível",
                "1 - Muito improvável",
                "1,5 - Improvável",
                "2 - Possível",
                "5 - Fortuito",
                "8 - Provável",
                "10 - Muito provável",
                "15 - Certamente"
            });
            DevExpress.XtraLayout.LayoutControlItem item8 = grupoResidual.AddItem("Probabilidade de Ocorrência (Residual):", comboBoxEdit8);
            item8.Name = "itemProbRes";

            // Progress Bars para HRN Residual
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg5 = grupoResidual.AddItem();
            itemPg5.Control = progressBarControl1;
            itemPg5.TextVisible = false;
            itemPg5.Name = "itemPgPessoasRes";

            progressBarControl2 = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg6 = grupoResidual.AddItem();
            itemPg6.Control = progressBarControl2;
            itemPg6.TextVisible = false;
            itemPg6.Name = "itemPgSevRes";

            progressBarControl3 = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg7 = grupoResidual.AddItem();
            itemPg7.Control = progressBarControl3;
            itemPg7.TextVisible = false;
            itemPg7.Name = "itemPgFreqRes";

            progressBarControl4 = new DevExpress.XtraEditors.ProgressBarControl();
            DevExpress.XtraLayout.LayoutControlItem itemPg8 = grupoResidual.AddItem();
            itemPg8.Control = progressBarControl4;
            itemPg8.TextVisible = false;
            itemPg8.Name = "itemPgProbRes";

            // Label para resultado HRN Residual
            lbl_resultado_hrn_depois = new System.Windows.Forms.Label();
            lbl_resultado_hrn_depois.Text = "0.00";
            lbl_resultado_hrn_depois.Font = new Font("Arial", 14F, FontStyle.Bold);
            DevExpress.XtraLayout.LayoutControlItem itemLabel2 = grupoResidual.AddItem("HRN Residual:", lbl_resultado_hrn_depois);
            itemLabel2.Name = "itemLabelHRNResidual";

            // Panels para classificação HRN Residual
            panel15 = new System.Windows.Forms.Panel();
            panel15.Size = new Size(200, 50);
            DevExpress.XtraLayout.LayoutControlItem itemPanel3 = grupoResidual.AddItem();
            itemPanel3.Control = panel15;
            itemPanel3.TextVisible = false;
            itemPanel3.Name = "itemPanel15";

            panel16 = new System.Windows.Forms.Panel();
            panel16.Size = new Size(200, 50);
            DevExpress.XtraLayout.LayoutControlItem itemPanel4 = grupoResidual.AddItem();
            itemPanel4.Control = panel16;
            itemPanel4.TextVisible = false;
            itemPanel4.Name = "itemPanel16";

            // BOTÕES
            LayoutControlGroup grupoBotoes = rootGroup.AddGroup();
            grupoBotoes.Text = "Ações";
            grupoBotoes.Name = "grupoBotoes";
            grupoBotoes.OptionsItemText.TextToControlDistance = 5;

            // Botão Salvar no Banco
            btnSalvarBanco = new DevExpress.XtraEditors.SimpleButton();
            btnSalvarBanco.Text = "Salvar no Banco";
            btnSalvarBanco.Size = new Size(150, 30);
            DevExpress.XtraLayout.LayoutControlItem item9 = grupoBotoes.AddItem();
            item9.Control = btnSalvarBanco;
            item9.TextVisible = false;
            item9.Name = "itemBtnSalvar";

            // Botão Carregar do Banco
            btnCarregarBanco = new DevExpress.XtraEditors.SimpleButton();
            btnCarregarBanco.Text = "Carregar do Banco";
            btnCarregarBanco.Size = new Size(150, 30);
            DevExpress.XtraLayout.LayoutControlItem item10 = grupoBotoes.AddItem();
            item10.Control = btnCarregarBanco;
            item10.TextVisible = false;
            item10.Name = "itemBtnCarregar";

            // Botão Limpar
            btnLimpar = new DevExpress.XtraEditors.SimpleButton();
            btnLimpar.Text = "Limpar";
            btnLimpar.Size = new Size(150, 30);
            DevExpress.XtraLayout.LayoutControlItem item11 = grupoBotoes.AddItem();
            item11.Control = btnLimpar;
            item11.TextVisible = false;
            item11.Name = "itemBtnLimpar";

            layoutControl.EndInit();
        }

        /// <summary>
        /// Must run after InitializeComponent and before ConfigurarEventos. The residual bars reuse
        /// the current-side configs because their combos hold the same lists.
        /// </summary>
        private void ConfigurarProgressBars()
        {
            // Criar configurações para cada slider
            probConfig = ProgressBarScaler.CreateProbabilityConfig();
            freqConfig = ProgressBarScaler.CreateFrequencyConfig();
            sevConfig = ProgressBarScaler.CreateSeverityConfig();
            peopleConfig = ProgressBarScaler.CreatePeopleConfig();

            // Aplicar escala não-linear a todas as progress bars
            ProgressBarScaler.ApplyNonLinearScale(pg_probabilidade, probConfig);
            ProgressBarScaler.ApplyNonLinearScale(pg_fe, freqConfig);
            ProgressBarScaler.ApplyNonLinearScale(pg_gs, sevConfig);
            ProgressBarScaler.ApplyNonLinearScale(pg_np, peopleConfig);

            // Para sliders residuais, usar as mesmas configurações
            ProgressBarScaler.ApplyNonLinearScale(progressBarControl1, peopleConfig);
            ProgressBarScaler.ApplyNonLinearScale(progressBarControl2, sevConfig);
            ProgressBarScaler.ApplyNonLinearScale(progressBarControl3, freqConfig);
            ProgressBarScaler.ApplyNonLinearScale(progressBarControl4, probConfig);

            // Inicializar com valores 0
            ProgressBarScaler.SetValue(pg_probabilidade, 0, probConfig);
            ProgressBarScaler.SetValue(pg_fe, 0, freqConfig);
            ProgressBarScaler.SetValue(pg_gs, 0, sevConfig);
            ProgressBarScaler.SetValue(pg_np, 0, peopleConfig);

            ProgressBarScaler.SetValue(progressBarControl1, 0, peopleConfig);
            ProgressBarScaler.SetValue(progressBarControl2, 0, sevConfig);
            ProgressBarScaler.SetValue(progressBarControl3, 0, freqConfig);
            ProgressBarScaler.SetValue(progressBarControl4, 0, probConfig);
        }

        /// <summary>
        /// Wired before CarregarDadosBanco runs, so the SelectedIndex assignments made while
        /// loading go through these handlers.
        /// </summary>
        private void ConfigurarEventos()
        {
            // Eventos para HRN Atual
            comboBoxEdit1.SelectedIndexChanged += ComboBoxEdit1_SelectedIndexChanged;
            comboBoxEdit2.SelectedIndexChanged += ComboBoxEdit2_SelectedIndexChanged;
            comboBoxEdit3.SelectedIndexChanged += ComboBoxEdit3_SelectedIndexChanged;
            comboBoxEdit4.SelectedIndexChanged += ComboBoxEdit4_SelectedIndexChanged;

            // Eventos para HRN Residual
            comboBoxEdit5.SelectedIndexChanged += ComboBoxEdit5_SelectedIndexChanged;
            comboBoxEdit6.SelectedIndexChanged += ComboBoxEdit6_SelectedIndexChanged;
            comboBoxEdit7.SelectedIndexChanged += ComboBoxEdit7_SelectedIndexChanged;
            comboBoxEdit8.SelectedIndexChanged += ComboBoxEdit8_SelectedIndexChanged;

            // Eventos dos botões
            btnSalvarBanco.Click += BtnSalvarBanco_Click;
            btnCarregarBanco.Click += BtnCarregarBanco_Click;
            btnLimpar.Click += BtnLimpar_Click;
        }

        private void InicializarComboBoxes()
        {
        }

        // ===== EVENTOS DOS COMBOBOXES =====

        private void ComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, as after Limpar, and the bar goes back
            // to 0. For example, picking "2 - Possível" gives index 3, which reads
            // probConfig.Values[3].
            if (comboBoxEdit1.SelectedIndex >= 0)
            {
                int index = comboBoxEdit1.SelectedIndex;
                // An index beyond the config's Values leaves the bar where it was, but the
                // calculation below still runs.
                if (index < probConfig.Values.Count)
                {
                    double value = probConfig.Values[index];
                    ProgressBarScaler.SetValue(pg_probabilidade, value, probConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(pg_probabilidade, 0, probConfig);
            }
            // Called on every change, so the result reflects all four current combos, not just
            // this one. The arguments go in the order probability, frequency, severity, people.
            HRNCalculator.CalcularHRNAtual(
                comboBoxEdit1, comboBoxEdit2, comboBoxEdit3, comboBoxEdit4,
                lbl_resultado_hrn_antes, panel13, panel14, null);
        }

        private void ComboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern for frequency, driving pg_fe from freqConfig.
            if (comboBoxEdit2.SelectedIndex >= 0)
            {
                int index = comboBoxEdit2.SelectedIndex;
                if (index < freqConfig.Values.Count)
                {
                    double value = freqConfig.Values[index];
                    ProgressBarScaler.SetValue(pg_fe, value, freqConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(pg_fe, 0, freqConfig);
            }
            HRNCalculator.CalcularHRNAtual(
                comboBoxEdit1, comboBoxEdit2, comboBoxEdit3, comboBoxEdit4,
                lbl_resultado_hrn_antes, panel13, panel14, null);
        }

        private void ComboBoxEdit3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern for severity, driving pg_gs from sevConfig.
            if (comboBoxEdit3.SelectedIndex >= 0)
            {
                int index = comboBoxEdit3.SelectedIndex;
                if (index < sevConfig.Values.Count)
                {
                    double value = sevConfig.Values[index];
                    ProgressBarScaler.SetValue(pg_gs, value, sevConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(pg_gs, 0, sevConfig);
            }
            HRNCalculator.CalcularHRNAtual(
                comboBoxEdit1, comboBoxEdit2, comboBoxEdit3, comboBoxEdit4,
                lbl_resultado_hrn_antes, panel13, panel14, null);
        }

        private void ComboBoxEdit4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern for people exposed, driving pg_np from peopleConfig.
            if (comboBoxEdit4.SelectedIndex >= 0)
            {
                int index = comboBoxEdit4.SelectedIndex;
                if (index < peopleConfig.Values.Count)
                {
                    double value = peopleConfig.Values[index];
                    ProgressBarScaler.SetValue(pg_np, value, peopleConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(pg_np, 0, peopleConfig);
            }
            HRNCalculator.CalcularHRNAtual(
                comboBoxEdit1, comboBoxEdit2, comboBoxEdit3, comboBoxEdit4,
                lbl_resultado_hrn_antes, panel13, panel14, null);
        }

        // === EVENTOS PARA HRN RESIDUAL (COMBOBOXES) ===

        private void ComboBoxEdit5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Residual handlers work like the current ones, but each recomputes through
            // CalcularHRNResidual so that the combos are reordered first.
            if (comboBoxEdit5.SelectedIndex >= 0)
            {
                int index = comboBoxEdit5.SelectedIndex;
                if (index < peopleConfig.Values.Count)
                {
                    double value = peopleConfig.Values[index];
                    ProgressBarScaler.SetValue(progressBarControl1, value, peopleConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(progressBarControl1, 0, peopleConfig);
            }
            CalcularHRNResidual();
        }

        private void ComboBoxEdit6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit6.SelectedIndex >= 0)
            {
                int index = comboBoxEdit6.SelectedIndex;
                // Severity index into sevConfig, drawn on progressBarControl2.
                if (index < sevConfig.Values.Count)
                {
                    double value = sevConfig.Values[index];
                    ProgressBarScaler.SetValue(progressBarControl2, value, sevConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(progressBarControl2, 0, sevConfig);
            }
            CalcularHRNResidual();
        }

        private void ComboBoxEdit7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit7.SelectedIndex >= 0)
            {
                int index = comboBoxEdit7.SelectedIndex;
                // Frequency index into freqConfig, drawn on progressBarControl3.
                if (index < freqConfig.Values.Count)
                {
                    double value = freqConfig.Values[index];
                    ProgressBarScaler.SetValue(progressBarControl3, value, freqConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(progressBarControl3, 0, freqConfig);
            }
            CalcularHRNResidual();
        }

        private void ComboBoxEdit8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit8.SelectedIndex >= 0)
            {
                int index = comboBoxEdit8.SelectedIndex;
                // Probability index into probConfig, drawn on progressBarControl4.
                if (index < probConfig.Values.Count)
                {
                    double value = probConfig.Values[index];
                    ProgressBarScaler.SetValue(progressBarControl4, value, probConfig);
                }
            }
            else
            {
                ProgressBarScaler.SetValue(progressBarControl4, 0, probConfig);
            }
            CalcularHRNResidual();
        }

        // ===== MÉTODOS DE CÁLCULO =====

        private void CalcularHRNResidual()
        {
            // Passes the residual combos as 8, 7, 6, 5, which is probability, frequency, severity,
            // people. This matches the argument order used for the current side, though the
            // residual group lays the combos out in reverse.
            HRNCalculator.CalcularHRNResidual(
                comboBoxEdit8, comboBoxEdit7, comboBoxEdit6, comboBoxEdit5,
                lbl_resultado_hrn_depois, panel15, panel16, null, null, null);
        }

        // ===== BOTÕES =====

        private void BtnSalvarBanco_Click(object sender, EventArgs e)
        {
            // Upserts up to two rows, one per side. A side is written only when its result label
            // parses as a number, and both sides are committed by a single SaveChanges.
            try
            {
                // Coletar dados dos ComboBoxes
                string probAtual = comboBoxEdit1.Text ?? "";
                string freqAtual = comboBoxEdit2.Text ?? "";
                string sevAtual = comboBoxEdit3.Text ?? "";
                string pessoasAtual = comboBoxEdit4.Text ?? "";

                string probResidual = comboBoxEdit8.Text ?? "";
                string freqResidual = comboBoxEdit7.Text ?? "";
                string sevResidual = comboBoxEdit6.Text ?? "";
                string pessoasResidual = comboBoxEdit5.Text ?? "";

                // Converter resultados
                double? hrnAtual = null;
                double? hrnResidual = null;

                // The label is parsed with the current culture, the same one HRNCalculator
                // writes it with ("F2"). Under a ',' culture the initial text "0.00" does not
                // parse, so no row is written for a side nothing was chosen on.
                if (!string.IsNullOrEmpty(lbl_resultado_hrn_antes.Text) &&
                    double.TryParse(lbl_resultado_hrn_antes.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.CurrentCulture, out double hrnValue))
                {
                    hrnAtual = hrnValue;
                }

                if (!string.IsNullOrEmpty(lbl_resultado_hrn_depois.Text) &&
                    double.TryParse(lbl_resultado_hrn_depois.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.CurrentCulture, out double hrnResidValue))
                {
                    hrnResidual = hrnResidValue;
                }

                // Converter número de pessoas para inteiro (pegar apenas o número)
                int? numPessoasAtual = null;
                if (!string.IsNullOrEmpty(pessoasAtual))
                {
                    var partes = pessoasAtual.Split('-');
                    if (partes.Length > 0 && int.TryParse(partes[0].Trim(), out int pessoasInt))
                    {
                        numPessoasAtual = pessoasInt;
                    }
                }

                int? numPessoasResidual = null;
                if (!string.IsNullOrEmpty(pessoasResidual))
                {
                    var partes = pessoasResidual.Split('-');
                    if (partes.Length > 0 && int.TryParse(partes[0].Trim(), out int pessoasInt))
                    {
                        numPessoasResidual = pessoasInt;
                    }
                }

                // Salvar HRN Atual se houver resultado
                if (hrnAtual.HasValue)
                {
                    // A tracked query, unlike the AsNoTracking reads in CarregarDadosBanco, so the
                    // property changes below are picked up by SaveChanges.
                    var hrnAtualObj = _db.Nr12HrnBd
                        .FirstOrDefault(h => h.RiscoId == _riscoId && h.TipoHrn == "Atual");

                    if (hrnAtualObj == null)
                    {
                        // A new row gets its key fields here. The shared assignments below fill
                        // the rest for both new and existing rows.
                        hrnAtualObj = new Nr12HrnBd
                        {
                            RiscoId = _riscoId,
                            TipoHrn = "Atual",
                            DataCalculo = DateTime.Now
                        };
                        _db.Nr12HrnBd.Add(hrnAtualObj);
                    }

                    hrnAtualObj.ProbabilidadeOcorrencia = probAtual;
                    hrnAtualObj.FrequenciaExposicaoAnual = freqAtual;
                    hrnAtualObj.GrauSeveridade = sevAtual;
                    hrnAtualObj.NumeroPessoasExpostas = numPessoasAtual;
                    hrnAtualObj.HrnResultado = hrnAtual;
                    // DataCalculo is refreshed on every save, so it records the last save time and
                    // not the time the row was created.
                    hrnAtualObj.DataCalculo = DateTime.Now;
                }

                // Salvar HRN Residual se houver resultado
                if (hrnResidual.HasValue)
                {
                    // Same lookup and upsert as the current side, keyed by "Residual".
                    var hrnResidualObj = _db.Nr12HrnBd
                        .FirstOrDefault(h => h.RiscoId == _riscoId && h.TipoHrn == "Residual");

                    if (hrnResidualObj == null)
                    {
                        hrnResidualObj = new Nr12HrnBd
                        {
                            RiscoId = _riscoId,
                            TipoHrn = "Residual",
                            DataCalculo = DateTime.Now
                        };
                        _db.Nr12HrnBd.Add(hrnResidualObj);
                    }

                    hrnResidualObj.ProbabilidadeOcorrencia = probResidual;
                    hrnResidualObj.FrequenciaExposicaoAnual = freqResidual;
                    hrnResidualObj.GrauSeveridade = sevResidual;
                    hrnResidualObj.NumeroPessoasExpostas = numPessoasResidual;
                    hrnResidualObj.HrnResultado = hrnResidual;
                    hrnResidualObj.DataCalculo = DateTime.Now;
                }

                // Also runs when neither side had a parseable result. Nothing is then pending, and
                // the success message still appears.
                _db.SaveChanges();
                XtraMessageBox.Show("Dados salvos no banco de dados com sucesso!", "Sucesso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure from the query or the commit is reported here and not rethrown, so
                // the form stays open.
                XtraMessageBox.Show("Erro ao salvar no banco de dados:" + Environment.NewLine + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnCarregarBanco_Click(object sender, EventArgs e)
        {
            // Reloading fires the combo handlers again for each stored selection it can match.
            CarregarDadosBanco();
        }

        /// <summary>
        /// Reads both rows with AsNoTracking, so they are not attached to _db, and saving later
        /// queries again. Combos are not cleared first: a field with no stored value, or with text
        /// that matches no item, keeps its current selection.
        /// </summary>
        private void CarregarDadosBanco()
        {
            try
            {
                // Carregar HRN Atual
                var hrnAtual = _db.Nr12HrnBd
                    .AsNoTracking()
                    .FirstOrDefault(h => h.RiscoId == _riscoId && h.TipoHrn == "Atual");

                if (hrnAtual != null)
                {
                    // Preencher ComboBoxes
                    if (!string.IsNullOrEmpty(hrnAtual.ProbabilidadeOcorrencia))
                    {
                        var index = comboBoxEdit1.Properties.Items.IndexOf(hrnAtual.ProbabilidadeOcorrencia);
                        // Setting SelectedIndex fires ComboBoxEdit1_SelectedIndexChanged, which
                        // moves the bar and recomputes the current result.
                        if (index >= 0) comboBoxEdit1.SelectedIndex = index;
                    }

                    if (!string.IsNullOrEmpty(hrnAtual.FrequenciaExposicaoAnual))
                    {
                        var index = comboBoxEdit2.Properties.Items.IndexOf(hrnAtual.FrequenciaExposicaoAnual);
                        if (index >= 0) comboBoxEdit2.SelectedIndex = index;
                    }

                    if (!string.IsNullOrEmpty(hrnAtual.GrauSeveridade))
                    {
                        var index = comboBoxEdit3.Properties.Items.IndexOf(hrnAtual.GrauSeveridade);
                        if (index >= 0) comboBoxEdit3.SelectedIndex = index;
                    }

                    // Seleção do número de pessoas
                    if (!string.IsNullOrEmpty(hrnAtual.NumeroPessoasExpostas.ToString()))
                    {
                        // A null int? converts to an empty string, so the check above skips the
                        // people combo when no count was stored. It acts like the HasValue check
                        // used for the residual side.
                        string pessoasStr = hrnAtual.NumeroPessoasExpostas?.ToString() ?? "";

                        foreach (var item in comboBoxEdit4.Properties.Items)
                        {
                            // The " -" suffix keeps the prefix match exact. For example, a stored
                            // 1 becomes "1 -", which matches "1 - 1-2 Pessoas" but not "12 - Mais
                            // de 50 Pessoas".
                            if (item.ToString().StartsWith(pessoasStr + " -"))
                            {
                                comboBoxEdit4.SelectedIndex = comboBoxEdit4.Properties.Items.IndexOf(item);
                                break;
                            }
                        }
                    }

                    // Mostrar resultado
                    if (hrnAtual.HrnResultado.HasValue)
                    {
                        // "F2" formats with the current culture, the one saving parses the
                        // label with.
                        lbl_resultado_hrn_antes.Text = hrnAtual.HrnResultado.Value.ToString("F2");
                    }
                }

                // Carregar HRN Residual
                var hrnResidual = _db.Nr12HrnBd
                    .AsNoTracking()
                    .FirstOrDefault(h => h.RiscoId == _riscoId && h.TipoHrn == "Residual");

                // Same restore for the residual side. Each assignment fires the residual handlers,
                // which recompute through CalcularHRNResidual.
                if (hrnResidual != null)
                {
                    // Preencher ComboBoxes
                    if (!string.IsNullOrEmpty(hrnResidual.ProbabilidadeOcorrencia))
                    {
                        var index = comboBoxEdit8.Properties.Items.IndexOf(hrnResidual.ProbabilidadeOcorrencia);
                        if (index >= 0) comboBoxEdit8.SelectedIndex = index;
                    }

                    if (!string.IsNullOrEmpty(hrnResidual.FrequenciaExposicaoAnual))
                    {
                        var index = comboBoxEdit7.Properties.Items.IndexOf(hrnResidual.FrequenciaExposicaoAnual);
                        if (index >= 0) comboBoxEdit7.SelectedIndex = index;
                    }

                    if (!string.IsNullOrEmpty(hrnResidual.GrauSeveridade))
                    {
                        var index = comboBoxEdit6.Properties.Items.IndexOf(hrnResidual.GrauSeveridade);
                        if (index >= 0) comboBoxEdit6.SelectedIndex = index;
                    }

                    // Seleção do número de pessoas
                    if (hrnResidual.NumeroPessoasExpostas.HasValue)
                    {
                        // Converts the count back to the leading number of an item, reversing the
                        // split done when saving.
                        string pessoasStr = hrnResidual.NumeroPessoasExpostas.Value.ToString();

                        foreach (var item in comboBoxEdit5.Properties.Items)
                        {
                            if (item.ToString().StartsWith(pessoasStr + " -"))
                            {
                                comboBoxEdit5.SelectedIndex = comboBoxEdit5.Properties.Items.IndexOf(item);
                                break;
                            }
                        }
                    }

                    // Mostrar resultado
                    if (hrnResidual.HrnResultado.HasValue)
                    {
                        // Runs after the combo assignments, so the stored result replaces whatever
                        // the handlers just computed into this label.
                        lbl_resultado_hrn_depois.Text = hrnResidual.HrnResultado.Value.ToString("F2");
                    }
                }

                // Mostrar mensagem de sucesso
                if (hrnAtual != null || hrnResidual != null)
                {
                    // Appears when at least one side was found, including during construction when
                    // the form opens.
                    XtraMessageBox.Show("Dados carregados do banco de dados com sucesso!",
                        "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("Nenhum dado encontrado no banco de dados para este risco.",
                        "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao carregar do banco de dados:" + Environment.NewLine + ex.Message,
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the screen only; the database is untouched. Assigning -1 fires the handlers,
        /// which zero the bars and recompute. The labels are then set to "0.00" after those
        /// handlers, so they end at that text whatever the calculator wrote.
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            // Limpar todos os ComboBoxes
            comboBoxEdit1.SelectedIndex = -1;
            comboBoxEdit2.SelectedIndex = -1;
            comboBoxEdit3.SelectedIndex = -1;
            comboBoxEdit4.SelectedIndex = -1;
            comboBoxEdit5.SelectedIndex = -1;
            comboBoxEdit6.SelectedIndex = -1;
            comboBoxEdit7.SelectedIndex = -1;
            comboBoxEdit8.SelectedIndex = -1;

            // Limpar resultados
            lbl_resultado_hrn_antes.Text = "0.00";
            // Same text as the initial label. Whether saving then writes a row depends on the
            // current culture parsing it.
            lbl_resultado_hrn_depois.Text = "0.00";

            // Resetar progress bars
            ProgressBarScaler.SetValue(pg_probabilidade, 0, probConfig);
            ProgressBarScaler.SetValue(pg_fe, 0, freqConfig);
            ProgressBarScaler.SetValue(pg_gs, 0, sevConfig);
            ProgressBarScaler.SetValue(pg_np, 0, peopleConfig);

            // Residual bars are reset with the same configs they were scaled with in
            // ConfigurarProgressBars.
            ProgressBarScaler.SetValue(progressBarControl1, 0, peopleConfig);
            ProgressBarScaler.SetValue(progressBarControl2, 0, sevConfig);
            ProgressBarScaler.SetValue(progressBarControl3, 0, freqConfig);
            ProgressBarScaler.SetValue(progressBarControl4, 0, probConfig);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Releases the context shared by loading and saving. The null-conditional call
            // tolerates a context that was never set.
            _db?.Dispose();
            base.OnFormClosing(e);
        }
    }
}
