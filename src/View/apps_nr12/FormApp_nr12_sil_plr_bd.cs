/*
 * Records, for one risk id, a choice of severity, frequency and possibility (each 1 or 2) and
 * stores it in a single database row. Each radio handler sets one of three nullable properties and
 * calls CalcularSILPLr. Once all three are set, that method fills both result boxes with text
 * built from the combination. Saving reads those boxes back, and loading checks radios, which runs
 * the same handlers. The constructor must build controls before wiring events and loading. The
 * context is created there and kept until the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário para cálculo de SIL (Safety Integrity Level) e PLr (Performance Level Requirement)
    /// Versão que salva no banco de dados
    /// </summary>
    public class FormApp_nr12_sil_plr_bd : XtraForm
    {
        /// <summary>
        /// Key for every lookup and save; the code works with the first row whose RiscoId matches
        /// it.
        /// </summary>
        private int _riscoId;
        /// <summary>
        /// One context for the form's whole life, so an entity added or loaded with tracking by one
        /// save is found again by the next save in the same session.
        /// </summary>
        private MeuDbContext _db;

        // Controles para Severidade
        private RadioButton radioS1;
        private RadioButton radioS2;
        private GroupControl groupSeveridade;

        // Controles para Frequência
        private RadioButton radioF1;
        private RadioButton radioF2;
        private GroupControl groupFrequencia;

        // Controles para Possibilidade
        private RadioButton radioP1;
        private RadioButton radioP2;
        private GroupControl groupPossibilidade;

        // Resultados
        private TextEdit txtPlrResultado;
        private TextEdit txtSilResultado;

        // Botões
        private SimpleButton btnSalvarBanco;
        private SimpleButton btnCarregarBanco;
        private SimpleButton btnLimpar;

        // Valores selecionados
        private int? SeveridadeSelecionada { get; set; }
        /// <summary>
        /// Together with the properties around it, null means nothing chosen in that group; all
        /// three must have values before results are built or a save is allowed.
        /// </summary>
        private int? FrequenciaSelecionada { get; set; }
        private int? PossibilidadeSelecionada { get; set; }

        /// <summary>
        /// Construtor do formulário
        /// </summary>
        public FormApp_nr12_sil_plr_bd(int riscoId)
        {
            _riscoId = riscoId;
            _db = new MeuDbContext();
            // Must run before ConfigurarEventos, because the radio and button fields are only
            // assigned here.
            InitializeComponent();
            ConfigurarEventos();
            // Runs after events are wired, so checking radios from stored values fires the
            // handlers and fills the selection properties; it also shows a message box while the
            // form is being constructed, whether or not a row exists.
            CarregarDadosBanco();
        }

        /// <summary>
        /// Inicializar componentes do formulário
        /// </summary>
        private void InitializeComponent()
        {
            // Configurar formulário
            this.Text = "Cálculo de SIL/PLr - Banco de Dados";
            this.Size = new System.Drawing.Size(600, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Panel principal
            var panelMain = new Panel
            {
                Dock = DockStyle.Fill
            };
            this.Controls.Add(panelMain);

            // Layout Control
            var layoutControl = new DevExpress.XtraLayout.LayoutControl
            {
                Dock = DockStyle.Fill
            };
            panelMain.Controls.Add(layoutControl);

            layoutControl.BeginInit();

            LayoutControlGroup root = new LayoutControlGroup
            {
                EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True,
                GroupBordersVisible = false
            };
            layoutControl.Root = root;

            // Grupo Severidade
            groupSeveridade = new GroupControl
            {
                Text = "Severidade (S)",
                Size = new System.Drawing.Size(500, 100)
            };

            radioS1 = new RadioButton
            {
                Text = "S1 - Severidade 1",
                Location = new System.Drawing.Point(20, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupSeveridade.Controls.Add(radioS1);

            radioS2 = new RadioButton
            {
                Text = "S2 - Severidade 2",
                Location = new System.Drawing.Point(250, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupSeveridade.Controls.Add(radioS2);

            var itemSeveridade = root.AddItem();
            itemSeveridade.Control = groupSeveridade;
            itemSeveridade.TextVisible = false;
            itemSeveridade.Name = "itemSeveridade";

            // Grupo Frequência
            groupFrequencia = new GroupControl
            {
                Text = "Frequência (F)",
                Size = new System.Drawing.Size(500, 100)
            };

            radioF1 = new RadioButton
            {
                Text = "F1 - Frequência 1",
                Location = new System.Drawing.Point(20, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupFrequencia.Controls.Add(radioF1);

            radioF2 = new RadioButton
            {
                Text = "F2 - Frequência 2",
                Location = new System.Drawing.Point(250, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupFrequencia.Controls.Add(radioF2);

            var itemFrequencia = root.AddItem();
            itemFrequencia.Control = groupFrequencia;
            itemFrequencia.TextVisible = false;
            itemFrequencia.Name = "itemFrequencia";

            // Grupo Possibilidade
            groupPossibilidade = new GroupControl
            {
                Text = "Possibilidade (P)",
                Size = new System.Drawing.Size(500, 100)
            };

            radioP1 = new RadioButton
            {
                Text = "P1 - Possibilidade 1",
                Location = new System.Drawing.Point(20, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupPossibilidade.Controls.Add(radioP1);

            radioP2 = new RadioButton
            {
                Text = "P2 - Possibilidade 2",
                Location = new System.Drawing.Point(250, 30),
                Size = new System.Drawing.Size(200, 25)
            };
            groupPossibilidade.Controls.Add(radioP2);

            var itemPossibilidade = root.AddItem();
            itemPossibilidade.Control = groupPossibilidade;
            itemPossibilidade.TextVisible = false;
            itemPossibilidade.Name = "itemPossibilidade";

            // Resultados - PLr e SIL
            txtPlrResultado = new TextEdit
            {
                Properties = { ReadOnly = true, NullText = "PLr (ex: PLr A, PLr B)" }
            };
            var itemPlrResultado = root.AddItem("PLr Resultado:", txtPlrResultado);
            itemPlrResultado.Name = "itemPlr";

            txtSilResultado = new TextEdit
            {
                Properties = { ReadOnly = true, NullText = "SIL (ex: SIL 1, SIL 2)" }
            };
            var itemSilResultado = root.AddItem("SIL Resultado:", txtSilResultado);
            itemSilResultado.Name = "itemSil";

            // Botões na parte inferior
            var grupoBotoes = root.AddGroup();
            grupoBotoes.Text = "Ações";
            grupoBotoes.Name = "grupoBotoes";

            btnSalvarBanco = new SimpleButton
            {
                Text = "Salvar no Banco",
                Size = new System.Drawing.Size(150, 30)
            };
            var itemBtnSalvar = grupoBotoes.AddItem();
            itemBtnSalvar.Control = btnSalvarBanco;
            itemBtnSalvar.TextVisible = false;
            itemBtnSalvar.Name = "itemBtnSalvar";

            btnCarregarBanco = new SimpleButton
            {
                Text = "Carregar do Banco",
                Size = new System.Drawing.Size(150, 30)
            };
            var itemBtnCarregar = grupoBotoes.AddItem();
            itemBtnCarregar.Control = btnCarregarBanco;
            itemBtnCarregar.TextVisible = false;
            itemBtnCarregar.Name = "itemBtnCarregar";

            btnLimpar = new SimpleButton
            {
                Text = "Limpar",
                Size = new System.Drawing.Size(150, 30)
            };
            var itemBtnLimpar = grupoBotoes.AddItem();
            itemBtnLimpar.Control = btnLimpar;
            itemBtnLimpar.TextVisible = false;
            itemBtnLimpar.Name = "itemBtnLimpar";

            layoutControl.EndInit();
        }

        /// <summary>
        /// Configurar eventos dos controles
        /// </summary>
        private void ConfigurarEventos()
        {
            // Eventos para Severidade - usar CheckedChanged para radio buttons no mesmo grupo
            radioS1.CheckedChanged += RadioS1_CheckedChanged;
            radioS2.CheckedChanged += RadioS2_CheckedChanged;

            // Eventos para Frequência
            radioF1.CheckedChanged += RadioF1_CheckedChanged;
            radioF2.CheckedChanged += RadioF2_CheckedChanged;

            // Eventos para Possibilidade
            radioP1.CheckedChanged += RadioP1_CheckedChanged;
            radioP2.CheckedChanged += RadioP2_CheckedChanged;

            // Eventos para botões
            btnSalvarBanco.Click += BtnSalvarBanco_Click;
            btnCarregarBanco.Click += BtnCarregarBanco_Click;
            btnLimpar.Click += BtnLimpar_Click;
        }

        /// <summary>
        /// Evento do RadioButton S1
        /// </summary>
        private void RadioS1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking; the guard acts only when this
            // radio becomes checked.
            if (radioS1.Checked)
            {
                SeveridadeSelecionada = 1;
                // Unchecking the sibling raises its CheckedChanged, which its own guard ignores
                // because it is now unchecked, so there is no loop.
                radioS2.Checked = false;
                // Results appear only if frequency and possibility were already chosen; otherwise
                // the boxes are cleared.
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Evento do RadioButton S2
        /// </summary>
        private void RadioS2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioS2.Checked)
            {
                SeveridadeSelecionada = 2;
                radioS1.Checked = false;
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Evento do RadioButton F1
        /// </summary>
        private void RadioF1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioF1.Checked)
            {
                FrequenciaSelecionada = 1;
                radioF2.Checked = false;
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Evento do RadioButton F2
        /// </summary>
        private void RadioF2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioF2.Checked)
            {
                FrequenciaSelecionada = 2;
                radioF1.Checked = false;
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Evento do RadioButton P1
        /// </summary>
        private void RadioP1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioP1.Checked)
            {
                PossibilidadeSelecionada = 1;
                radioP2.Checked = false;
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Evento do RadioButton P2
        /// </summary>
        private void RadioP2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioP2.Checked)
            {
                PossibilidadeSelecionada = 2;
                radioP1.Checked = false;
                CalcularSILPLr();
            }
        }

        /// <summary>
        /// Calcular SIL e PLr baseado nas seleções
        /// </summary>
        private void CalcularSILPLr()
        {
            // Example: S=2, F=1, P=2 gives "S2F1P2", so the boxes show "PLr S2F1P2" and "SIL
            // S2F1P2"; with any value missing both become empty.
            if (SeveridadeSelecionada.HasValue && FrequenciaSelecionada.HasValue && PossibilidadeSelecionada.HasValue)
            {
                string combinacao = $"S{SeveridadeSelecionada.Value}F{FrequenciaSelecionada.Value}P{PossibilidadeSelecionada.Value}";
                txtPlrResultado.Text = $"PLr {combinacao}";
                txtSilResultado.Text = $"SIL {combinacao}";
            }
            else
            {
                txtPlrResultado.Text = "";
                txtSilResultado.Text = "";
            }
        }

        /// <summary>
        /// Obter a combinação ativa (S1F1P1, S2F2P2, etc)
        /// </summary>
        public string GetActiveCombination()
        {
            // Builds the same string as CalcularSILPLr, without prefix, and returns null instead
            // of clearing anything when a group is unset.
            if (SeveridadeSelecionada.HasValue && FrequenciaSelecionada.HasValue && PossibilidadeSelecionada.HasValue)
            {
                return $"S{SeveridadeSelecionada.Value}F{FrequenciaSelecionada.Value}P{PossibilidadeSelecionada.Value}";
            }

            return null;
        }

        /// <summary>
        /// Salvar seleções no banco de dados
        /// </summary>
        private void BtnSalvarBanco_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops before touching the database, so a partial selection is never stored.
                if (!SeveridadeSelecionada.HasValue || !FrequenciaSelecionada.HasValue || !PossibilidadeSelecionada.HasValue)
                {
                    XtraMessageBox.Show("Selecione Severidade, Frequência e Possibilidade antes de salvar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The saved results are whatever the boxes show, which after a load is the stored
                // text rather than a freshly computed one.
                var plrResultado = txtPlrResultado.Text;
                var silResultado = txtSilResultado.Text;

                // Update-or-insert: the first row for this risk is reused, otherwise a new one is
                // created below.
                var silPlrBd = _db.Nr12SilPlrBd.FirstOrDefault(s => s.RiscoId == _riscoId);

                if (silPlrBd == null)
                {
                    silPlrBd = new Nr12SilPlrBd
                    {
                        RiscoId = _riscoId,
                        DataCalculo = DateTime.Now
                    };
                    // Add only marks the entity; the insert happens at SaveChanges, after the
                    // fields below are filled.
                    _db.Nr12SilPlrBd.Add(silPlrBd);
                }

                silPlrBd.Severidade = SeveridadeSelecionada.Value;
                silPlrBd.Frequencia = FrequenciaSelecionada.Value;
                silPlrBd.Possibilidade = PossibilidadeSelecionada.Value;
                silPlrBd.PlrResultado = plrResultado;
                silPlrBd.SilResultado = silResultado;
                // Refreshed on every save, so an existing row also records the latest save time.
                silPlrBd.DataCalculo = DateTime.Now;

                _db.SaveChanges();

                XtraMessageBox.Show("Dados salvos no banco de dados com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure, including from SaveChanges, is reported in a dialog and not
                // rethrown.
                XtraMessageBox.Show("Erro ao salvar no banco de dados:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carregar dados do banco
        /// </summary>
        private void BtnCarregarBanco_Click(object sender, EventArgs e)
        {
            CarregarDadosBanco();
        }

        /// <summary>
        /// Carregar dados existentes do banco de dados e exibir no formulário
        /// </summary>
        private void CarregarDadosBanco()
        {
            try
            {
                // Read without tracking, so a later save queries again and gets its own tracked
                // instance to change.
                var silPlrBd = _db.Nr12SilPlrBd.AsNoTracking().FirstOrDefault(s => s.RiscoId == _riscoId);

                if (silPlrBd != null)
                {
                    // Atualizar RadioButtons
                    if (silPlrBd.Severidade.HasValue)
                    {
                        // Checking the radio fires its handler, which sets SeveridadeSelecionada
                        // and recalculates; values other than 1 or 2, or null, leave the current
                        // radios as they are.
                        if (silPlrBd.Severidade.Value == 1) radioS1.Checked = true;
                        else if (silPlrBd.Severidade.Value == 2) radioS2.Checked = true;
                    }

                    if (silPlrBd.Frequencia.HasValue)
                    {
                        if (silPlrBd.Frequencia.Value == 1) radioF1.Checked = true;
                        else if (silPlrBd.Frequencia.Value == 2) radioF2.Checked = true;
                    }

                    if (silPlrBd.Possibilidade.HasValue)
                    {
                        if (silPlrBd.Possibilidade.Value == 1) radioP1.Checked = true;
                        else if (silPlrBd.Possibilidade.Value == 2) radioP2.Checked = true;
                    }

                    // Atualizar campos de resultado
                    txtPlrResultado.Text = silPlrBd.PlrResultado ?? "";
                    // Runs after the handlers recalculated, so stored result texts replace the
                    // computed ones; a null column becomes an empty box.
                    txtSilResultado.Text = silPlrBd.SilResultado ?? "";

                    XtraMessageBox.Show("Dados carregados do banco de dados com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // With no row, the form keeps its current selections and results.
                    XtraMessageBox.Show("Nenhum dado encontrado no banco de dados para este risco.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao carregar do banco de dados:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Limpar todas as seleções
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            // The handlers ignore unchecking, so the properties below must be reset by hand or old
            // values would remain.
            radioS1.Checked = false;
            radioS2.Checked = false;
            radioF1.Checked = false;
            radioF2.Checked = false;
            radioP1.Checked = false;
            radioP2.Checked = false;

            SeveridadeSelecionada = null;
            FrequenciaSelecionada = null;
            PossibilidadeSelecionada = null;

            // Cleared directly because no handler recalculates when radios are unchecked.
            txtPlrResultado.Text = "";
            txtSilResultado.Text = "";
        }

        /// <summary>
        /// Limpar recursos ao fechar
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Releases the context the constructor created before normal closing proceeds.
            _db?.Dispose();
            base.OnFormClosing(e);
        }
    }
}
