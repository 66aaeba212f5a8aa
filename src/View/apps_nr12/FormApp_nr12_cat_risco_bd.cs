/*
 * Lets the user pick one of two levels for each of severity, frequency and possibility, shows the
 * combined category code, and saves or loads that choice for one risk id through Entity Framework.
 * The constructor builds the controls, wires their events and then loads any stored record, in
 * that order, because loading checks radio buttons whose handlers must already be attached. Each
 * radio handler writes its level into a nullable property and recomputes the code. The save
 * handler reads those properties and the code text. One context, opened in the constructor, serves
 * every query until the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.View.apps_nr12
{
    public class FormApp_nr12_cat_risco_bd : XtraForm
    {
        /// <summary>
        /// Every save and load filters on this id and uses only the first matching row.
        /// </summary>
        private int _riscoId;
        /// <summary>
        /// Created once per form instance and shared by save and load; disposed in OnFormClosing.
        /// </summary>
        private MeuDbContext _db;
        
        // Controles da interface
        private RadioButton radioS1, radioS2;
        private DevExpress.XtraEditors.GroupControl groupSeveridade;
        private RadioButton radioF1, radioF2;
        private DevExpress.XtraEditors.GroupControl groupFrequencia;
        private RadioButton radioP1, radioP2;
        private DevExpress.XtraEditors.GroupControl groupPossibilidade;
        private DevExpress.XtraEditors.TextEdit txtCategoriaResultado;
        private DevExpress.XtraEditors.SimpleButton btnSalvarBanco;
        private DevExpress.XtraEditors.SimpleButton btnCarregarBanco;
        private DevExpress.XtraEditors.SimpleButton btnLimpar;
        
        // Propriedades para armazenar as seleções
        private int? SeveridadeSelecionada { get; set; }
        private int? FrequenciaSelecionada { get; set; }
        private int? PossibilidadeSelecionada { get; set; }
        
        /// <summary>
        /// The order of the three calls below matters: controls must exist before events are wired,
        /// and events must be wired before loading so that checking a stored level also fills the
        /// selection properties.
        /// </summary>
        public FormApp_nr12_cat_risco_bd(int riscoId)
        {
            _riscoId = riscoId;
            _db = new MeuDbContext();
            InitializeComponent();
            ConfigurarEventos();
            // Shows a message box during construction whether or not a record is found, or if the
            // query throws.
            CarregarDadosBanco();
        }
        
        /// <summary>
        /// The radio pairs sit inside GroupControls at fixed pixel positions, and each group is one
        /// layout item. Only the groups, the result box and the buttons are arranged by the
        /// LayoutControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "Cálculo de Categoria de Risco - Banco de Dados";
            this.Size = new System.Drawing.Size(600, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            
            // Painel principal
            var panel = new System.Windows.Forms.Panel { Dock = DockStyle.Fill };
            this.Controls.Add(panel);

            var layout = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
            panel.Controls.Add(layout);
            layout.BeginInit();

            var layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutRoot.GroupBordersVisible = false;
            layout.Root = layoutRoot;

            // Severidade
            groupSeveridade = new DevExpress.XtraEditors.GroupControl();
            groupSeveridade.Text = "Severidade (S)";
            groupSeveridade.Size = new System.Drawing.Size(500, 100);
            
            radioS1 = new RadioButton();
            radioS1.Text = "S1 - Severidade 1";
            radioS1.Location = new System.Drawing.Point(20, 30);
            radioS1.Size = new System.Drawing.Size(200, 25);
            groupSeveridade.Controls.Add(radioS1);
            
            radioS2 = new RadioButton();
            radioS2.Text = "S2 - Severidade 2";
            radioS2.Location = new System.Drawing.Point(250, 30);
            radioS2.Size = new System.Drawing.Size(200, 25);
            groupSeveridade.Controls.Add(radioS2);
            
            var itemSeveridade = layoutRoot.AddItem();
            itemSeveridade.Control = groupSeveridade;
            itemSeveridade.TextVisible = false;
            itemSeveridade.Name = "itemSeveridade";
            
            // Frequência
            groupFrequencia = new DevExpress.XtraEditors.GroupControl();
            groupFrequencia.Text = "Frequência (F)";
            groupFrequencia.Size = new System.Drawing.Size(500, 100);
            
            radioF1 = new RadioButton();
            radioF1.Text = "F1 - Frequência 1";
            radioF1.Location = new System.Drawing.Point(20, 30);
            radioF1.Size = new System.Drawing.Size(200, 25);
            groupFrequencia.Controls.Add(radioF1);
            
            radioF2 = new RadioButton();
            radioF2.Text = "F2 - Frequência 2";
            radioF2.Location = new System.Drawing.Point(250, 30);
            radioF2.Size = new System.Drawing.Size(200, 25);
            groupFrequencia.Controls.Add(radioF2);
            
            var itemFrequencia = layoutRoot.AddItem();
            itemFrequencia.Control = groupFrequencia;
            itemFrequencia.TextVisible = false;
            itemFrequencia.Name = "itemFrequencia";
            
            // Possibilidade
            groupPossibilidade = new DevExpress.XtraEditors.GroupControl();
            groupPossibilidade.Text = "Possibilidade (P)";
            groupPossibilidade.Size = new System.Drawing.Size(500, 100);
            
            radioP1 = new RadioButton();
            radioP1.Text = "P1 - Possibilidade 1";
            radioP1.Location = new System.Drawing.Point(20, 30);
            radioP1.Size = new System.Drawing.Size(200, 25);
            groupPossibilidade.Controls.Add(radioP1);
            
            radioP2 = new RadioButton();
            radioP2.Text = "P2 - Possibilidade 2";
            radioP2.Location = new System.Drawing.Point(250, 30);
            radioP2.Size = new System.Drawing.Size(200, 25);
            groupPossibilidade.Controls.Add(radioP2);
            
            var itemPossibilidade = layoutRoot.AddItem();
            itemPossibilidade.Control = groupPossibilidade;
            itemPossibilidade.TextVisible = false;
            itemPossibilidade.Name = "itemPossibilidade";

            // Resultado
            txtCategoriaResultado = new DevExpress.XtraEditors.TextEdit();
            txtCategoriaResultado.Properties.ReadOnly = true;
            txtCategoriaResultado.Properties.NullText = "Categoria (ex: S1F1P1)";
            var itemResultado = layoutRoot.AddItem("Categoria Resultado:", txtCategoriaResultado);
            itemResultado.Name = "itemResultado";

            // Grupo de botões
            var grupoBotoes = layoutRoot.AddGroup();
            grupoBotoes.Text = "Ações";
            grupoBotoes.Name = "grupoBotoes";

            btnSalvarBanco = new DevExpress.XtraEditors.SimpleButton();
            btnSalvarBanco.Text = "Salvar no Banco";
            btnSalvarBanco.Size = new System.Drawing.Size(150, 30);
            
            var itemBtnSalvar = grupoBotoes.AddItem();
            itemBtnSalvar.Control = btnSalvarBanco;
            itemBtnSalvar.TextVisible = false;
            itemBtnSalvar.Name = "itemBtnSalvar";

            btnCarregarBanco = new DevExpress.XtraEditors.SimpleButton();
            btnCarregarBanco.Text = "Carregar do Banco";
            btnCarregarBanco.Size = new System.Drawing.Size(150, 30);
            
            var itemBtnCarregar = grupoBotoes.AddItem();
            itemBtnCarregar.Control = btnCarregarBanco;
            itemBtnCarregar.TextVisible = false;
            itemBtnCarregar.Name = "itemBtnCarregar";

            btnLimpar = new DevExpress.XtraEditors.SimpleButton();
            btnLimpar.Text = "Limpar";
            btnLimpar.Size = new System.Drawing.Size(150, 30);
            
            var itemBtnLimpar = grupoBotoes.AddItem();
            itemBtnLimpar.Control = btnLimpar;
            itemBtnLimpar.TextVisible = false;
            itemBtnLimpar.Name = "itemBtnLimpar";
            
            layout.EndInit();
        }
        
        private void ConfigurarEventos()
        {
            radioS1.CheckedChanged += RadioS1_CheckedChanged;
            radioS2.CheckedChanged += RadioS2_CheckedChanged;
            radioF1.CheckedChanged += RadioF1_CheckedChanged;
            radioF2.CheckedChanged += RadioF2_CheckedChanged;
            radioP1.CheckedChanged += RadioP1_CheckedChanged;
            radioP2.CheckedChanged += RadioP2_CheckedChanged;
            btnSalvarBanco.Click += BtnSalvarBanco_Click;
            btnCarregarBanco.Click += BtnCarregarBanco_Click;
            btnLimpar.Click += BtnLimpar_Click;
        }
        
        /// <summary>
        /// Each handler acts only when its own button becomes checked. The partner's uncheck event
        /// does nothing, so the property keeps the last chosen level until BtnLimpar_Click clears
        /// it.
        /// </summary>
        private void RadioS1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioS1.Checked)
            {
                SeveridadeSelecionada = 1;
                radioS2.Checked = false;
                CalcularCategoria();
            }
        }
        
        private void RadioS2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioS2.Checked)
            {
                SeveridadeSelecionada = 2;
                radioS1.Checked = false;
                CalcularCategoria();
            }
        }
        
        private void RadioF1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioF1.Checked)
            {
                FrequenciaSelecionada = 1;
                radioF2.Checked = false;
                CalcularCategoria();
            }
        }
        
        private void RadioF2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioF2.Checked)
            {
                FrequenciaSelecionada = 2;
                radioF1.Checked = false;
                CalcularCategoria();
            }
        }
        
        private void RadioP1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioP1.Checked)
            {
                PossibilidadeSelecionada = 1;
                radioP2.Checked = false;
                CalcularCategoria();
            }
        }
        
        private void RadioP2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioP2.Checked)
            {
                PossibilidadeSelecionada = 2;
                radioP1.Checked = false;
                CalcularCategoria();
            }
        }
        
        /// <summary>
        /// Builds the code only when all three levels are set. For example, S=2, F=1, P=2 gives
        /// "S2F1P2". Any missing level blanks the box.
        /// </summary>
        private void CalcularCategoria()
        {
            if (SeveridadeSelecionada.HasValue && FrequenciaSelecionada.HasValue && PossibilidadeSelecionada.HasValue)
            {
                string categoria = $"S{SeveridadeSelecionada.Value}F{FrequenciaSelecionada.Value}P{PossibilidadeSelecionada.Value}";
                txtCategoriaResultado.Text = categoria;
            }
            else
            {
                txtCategoriaResultado.Text = "";
            }
        }
        
        private void BtnSalvarBanco_Click(object sender, EventArgs e)
        {
            try
            {
                // Without this guard, the .Value reads below would throw on a missing level.
                if (!SeveridadeSelecionada.HasValue || !FrequenciaSelecionada.HasValue || !PossibilidadeSelecionada.HasValue)
                {
                    XtraMessageBox.Show("Selecione Severidade, Frequência e Possibilidade antes de salvar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                // Saves the displayed text rather than rebuilding it. After a load this may be the
                // stored text, not one computed by CalcularCategoria.
                string categoria = txtCategoriaResultado.Text;
                
                // This tracked query lets SaveChanges write edits to an existing row. When there
                // is none, a new entity is added, and the same assignments below fill it before
                // saving.
                var registro = _db.Nr12CategoriaRiscoBd.FirstOrDefault(r => r.RiscoId == _riscoId);
                
                if (registro == null)
                {
                    registro = new Nr12CategoriaRiscoBd
                    {
                        RiscoId = _riscoId,
                        DataCalculo = DateTime.Now
                    };
                    _db.Nr12CategoriaRiscoBd.Add(registro);
                }
                
                registro.Severidade = SeveridadeSelecionada.Value;
                registro.Frequencia = FrequenciaSelecionada.Value;
                registro.Possibilidade = PossibilidadeSelecionada.Value;
                registro.CategoriaResultado = categoria;
                registro.DataCalculo = DateTime.Now;
                
                _db.SaveChanges();
                
                XtraMessageBox.Show("Dados salvos no banco de dados com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Failures are reported to the user and not rethrown, so the form stays open.
                XtraMessageBox.Show($"Erro ao salvar no banco de dados:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void BtnCarregarBanco_Click(object sender, EventArgs e)
        {
            CarregarDadosBanco();
        }
        
        private void CarregarDadosBanco()
        {
            try
            {
                // AsNoTracking keeps this read out of the context's change tracker, so a later
                // save queries the row again with tracking.
                var registro = _db.Nr12CategoriaRiscoBd.AsNoTracking().FirstOrDefault(r => r.RiscoId == _riscoId);
                
                if (registro != null)
                {
                    // Carregar Severidade
                    if (registro.Severidade.HasValue)
                    {
                        // Setting Checked fires the matching handler, which sets the property and
                        // recomputes the code. A null value, or one other than 1 or 2, leaves that
                        // pair as it was.
                        if (registro.Severidade.Value == 1)
                            radioS1.Checked = true;
                        else if (registro.Severidade.Value == 2)
                            radioS2.Checked = true;
                    }
                    
                    // Carregar Frequência
                    if (registro.Frequencia.HasValue)
                    {
                        if (registro.Frequencia.Value == 1)
                            radioF1.Checked = true;
                        else if (registro.Frequencia.Value == 2)
                            radioF2.Checked = true;
                    }
                    
                    // Carregar Possibilidade
                    if (registro.Possibilidade.HasValue)
                    {
                        if (registro.Possibilidade.Value == 1)
                            radioP1.Checked = true;
                        else if (registro.Possibilidade.Value == 2)
                            radioP2.Checked = true;
                    }
                    
                    // Replaces the code the handlers just computed with the stored text. A null
                    // stored text blanks the box.
                    txtCategoriaResultado.Text = registro.CategoriaResultado ?? "";
                    
                    XtraMessageBox.Show("Dados carregados do banco de dados com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("Nenhum dado encontrado no banco de dados para este risco.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar do banco de dados:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            // Unchecking does not run the handler bodies, so the three properties must be reset
            // explicitly below; otherwise a later save would reuse the old levels.
            radioS1.Checked = false;
            radioS2.Checked = false;
            radioF1.Checked = false;
            radioF2.Checked = false;
            radioP1.Checked = false;
            radioP2.Checked = false;
            SeveridadeSelecionada = null;
            FrequenciaSelecionada = null;
            PossibilidadeSelecionada = null;
            txtCategoriaResultado.Text = "";
        }
        
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // After this, any further query on _db would fail, so nothing may touch the context
            // once closing starts.
            _db?.Dispose();
            base.OnFormClosing(e);
        }
    }
}
