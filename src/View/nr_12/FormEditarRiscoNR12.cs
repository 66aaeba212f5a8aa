/*
 * Shows a modal dialog that edits one Nr12Riscos record in place. The constructor takes the
 * record, or creates an empty one when given null, builds the layout in code, then copies model
 * fields into the editors. Clicking Salvar checks the title, writes trimmed editor text back onto
 * the same object, sets ResultadoSalvo and closes with DialogResult.OK. The caller then reads the
 * object through ObterRisco and stores it itself. Cancelar closes with DialogResult.Cancel and
 * never touches the record.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Gestao.Models;
using System;
using System.Windows.Forms;

namespace Gestao.View.nr_12
{
    /// <summary>
    /// Formulário simplificado para edição de riscos NR-12 - apenas campos essenciais
    /// </summary>
    public class FormEditarRiscoNR12 : XtraForm
    {
        /// <summary>
        /// The record being edited. Saving writes editor values straight into it, so a non-null
        /// object passed to the constructor is changed in place.
        /// </summary>
        private Nr12Riscos _risco;
        /// <summary>
        /// True when no record was passed or its Id is 0. It only chooses the window title.
        /// </summary>
        private bool _novoRisco;

        // Controles essenciais - apenas campos que realmente importam
        private Gestao._controles.ESTexedit txtItemRisco;
        private MemoEdit txtDescricaoRisco;
        private Gestao._controles.ESTexedit txtLocal;
        private Gestao._controles.ESTexedit txtAlvo;
        private Gestao._controles.ESTexedit txtTarefaOperacional;
        private ComboBoxEdit cmbTipoISO;
        private ComboBoxEdit cmbOrigem;
        private MemoEdit txtConsequencia;
        private MemoEdit txtRecomendacaoNormativa;
        private MemoEdit txtRecomendacaoTecnica;
        private SimpleButton btnSalvar;
        private SimpleButton btnCancelar;
        private LayoutControl layoutControl;
        private LayoutControlGroup rootGroup;
        private LayoutControlGroup grupoIdentificacao;
        private LayoutControlGroup grupoAvaliacao;
        private LayoutControlGroup grupoRecomendacoes;
        private LayoutControlGroup grupoBotoes;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Becomes true only after a successful save. It stays false on cancel, on failed
        /// validation or when saving throws.
        /// </summary>
        public bool ResultadoSalvo { get; private set; }

        public FormEditarRiscoNR12(Nr12Riscos risco)
        {
            // Tratar caso onde risco é null (novo risco)
            this._risco = risco ?? new Nr12Riscos();
            // Computed from the original argument, not from _risco, so a null argument counts as
            // new even though _risco now holds an object.
            this._novoRisco = risco == null || risco.Id == 0;
            
            // The layout must exist before CarregarDados runs, because that method writes into the
            // editors created here.
            InitializeComponent();
            CarregarDados();
        }

        private void InitializeComponent()
        {
            // Configuração básica do formulário
            this.Text = this._novoRisco ? "Novo Risco NR-12" : "Editar Risco NR-12";
            this.Size = new System.Drawing.Size(1000, 800);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Inicializar LayoutControl
            this.layoutControl = new LayoutControl();
            this.layoutControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.layoutControl);
            
            this.layoutControl.BeginInit();
            this.layoutControl.BeginUpdate();
            
            try
            {
                // Verificar se já existe um grupo raiz
                if (this.layoutControl.Root == null)
                {
                    this.rootGroup = new LayoutControlGroup();
                    this.layoutControl.Root = this.rootGroup;
                }
                else
                {
                    this.rootGroup = this.layoutControl.Root;
                }
                
                this.rootGroup.GroupBordersVisible = false;
                this.rootGroup.Text = "Dados do Risco";
                
                // Grupo de Identificação
                this.grupoIdentificacao = this.rootGroup.AddGroup();
                this.grupoIdentificacao.Name = "grupoIdentificacao";
                this.grupoIdentificacao.Text = "Identificação do Risco";
                
                // Campos do grupo de identificação
                this.txtItemRisco = new Gestao._controles.ESTexedit();
                this.txtItemRisco.Name = "txtItemRisco";
                this.txtItemRisco.Properties.NullText = "Título do risco";
                this.grupoIdentificacao.AddItem("Título:", this.txtItemRisco).Name = "itemItemRisco";
                
                this.txtDescricaoRisco = new MemoEdit();
                this.txtDescricaoRisco.Name = "txtDescricaoRisco";
                this.txtDescricaoRisco.Properties.NullText = "Descrição detalhada do risco";
                var itemDescricaoRisco = this.grupoIdentificacao.AddItem("Descrição:", this.txtDescricaoRisco);
                itemDescricaoRisco.Name = "itemDescricaoRisco";
                itemDescricaoRisco.SizeConstraintsType = SizeConstraintsType.Custom;
                itemDescricaoRisco.MinSize = new System.Drawing.Size(0, 60);
                itemDescricaoRisco.MaxSize = new System.Drawing.Size(0, 100);
                
                this.txtLocal = new Gestao._controles.ESTexedit();
                this.txtLocal.Name = "txtLocal";
                this.txtLocal.Properties.NullText = "Local do risco";
                this.grupoIdentificacao.AddItem("Local:", this.txtLocal).Name = "itemLocal";
                
                this.txtAlvo = new Gestao._controles.ESTexedit();
                this.txtAlvo.Name = "txtAlvo";
                this.txtAlvo.Properties.NullText = "Alvo (ex: Operadores, outros)";
                this.txtAlvo.Text = "Operadores, outros"; // Valor padrão
                this.grupoIdentificacao.AddItem("Alvo:", this.txtAlvo).Name = "itemAlvo";
                
                this.txtTarefaOperacional = new Gestao._controles.ESTexedit();
                this.txtTarefaOperacional.Name = "txtTarefaOperacional";
                this.txtTarefaOperacional.Properties.NullText = "Tarefa operacional";
                this.grupoIdentificacao.AddItem("Tarefa:", this.txtTarefaOperacional).Name = "itemTarefa";
                
                // Grupo de Avaliação
                this.grupoAvaliacao = this.rootGroup.AddGroup();
                this.grupoAvaliacao.Name = "grupoAvaliacao";
                this.grupoAvaliacao.Text = "Avaliação do Risco";
                
                // Campos do grupo de avaliação
                this.cmbTipoISO = new ComboBoxEdit();
                this.cmbTipoISO.Name = "cmbTipoISO";
                this.cmbTipoISO.Properties.Items.AddRange(new string[] {
                    "Selecione...",
                    "Perigos Mecânicos",
                    "Perigos Elétricos", 
                    "Perigos Térmicos",
                    "Perigos Ligados a Ruído",
                    "Perigos Ligados a Vibração",
                    "Perigos Ligados a Radiação",
                    "Materiais, Substâncias Perigosas",
                    "Perigos Ergonômicos",
                    "Perigos Associados com o Ambiente em que a Máquina é Utilizada",
                    "Combinação de Perigos"
                });
                this.cmbTipoISO.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                this.grupoAvaliacao.AddItem("Tipo (ISO-12100):", this.cmbTipoISO).Name = "itemTipoISO";
                
                this.cmbOrigem = new ComboBoxEdit();
                this.cmbOrigem.Name = "cmbOrigem";
                this.cmbOrigem.Properties.Items.AddRange(new string[] {
                    "Selecione...",
                    "Durante operação normal",
                    "Durante manutenção",
                    "Durante ajuste",
                    "Durante limpeza",
                    "Durante falha",
                    "Durante transporte",
                    "Durante montagem/desmontagem"
                });
                this.cmbOrigem.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                this.grupoAvaliacao.AddItem("Origem:", this.cmbOrigem).Name = "itemOrigem";
                
                this.txtConsequencia = new MemoEdit();
                this.txtConsequencia.Name = "txtConsequencia";
                this.txtConsequencia.Properties.NullText = "Consequências do risco";
                var itemConsequencia = this.grupoAvaliacao.AddItem("Consequências:", this.txtConsequencia);
                itemConsequencia.Name = "itemConsequencia";
                itemConsequencia.SizeConstraintsType = SizeConstraintsType.Custom;
                itemConsequencia.MinSize = new System.Drawing.Size(0, 60);
                itemConsequencia.MaxSize = new System.Drawing.Size(0, 100);
                
                // Grupo de Recomendações
                this.grupoRecomendacoes = this.rootGroup.AddGroup();
                this.grupoRecomendacoes.Name = "grupoRecomendacoes";
                this.grupoRecomendacoes.Text = "Recomendações";
                
                // Campos do grupo de recomendações
                this.txtRecomendacaoNormativa = new MemoEdit();
                this.txtRecomendacaoNormativa.Name = "txtRecomendacaoNormativa";
                this.txtRecomendacaoNormativa.Properties.NullText = "Recomendação normativa";
                
                var itemRecNormativa = this.grupoRecomendacoes.AddItem("Recomendação Normativa:", this.txtRecomendacaoNormativa);
                itemRecNormativa.Name = "itemRecNormativa";
                itemRecNormativa.SizeConstraintsType = SizeConstraintsType.Custom;
                itemRecNormativa.MinSize = new System.Drawing.Size(0, 60);
                itemRecNormativa.MaxSize = new System.Drawing.Size(0, 100);
                
                this.txtRecomendacaoTecnica = new MemoEdit();
                this.txtRecomendacaoTecnica.Name = "txtRecomendacaoTecnica";
                this.txtRecomendacaoTecnica.Properties.NullText = "Recomendação técnica";
                
                var itemRecTecnica = this.grupoRecomendacoes.AddItem("Recomendação Técnica:", this.txtRecomendacaoTecnica);
                itemRecTecnica.Name = "itemRecTecnica";
                itemRecTecnica.SizeConstraintsType = SizeConstraintsType.Custom;
                itemRecTecnica.MinSize = new System.Drawing.Size(0, 60);
                itemRecTecnica.MaxSize = new System.Drawing.Size(0, 100);
                
                // Grupo de Botões
                this.grupoBotoes = this.rootGroup.AddGroup();
                this.grupoBotoes.Name = "grupoBotoes";
                this.grupoBotoes.GroupBordersVisible = false;
                
                // Espaço à esquerda para empurrar os botões para a direita
                var spaceItem = new EmptySpaceItem();
                spaceItem.Parent = this.grupoBotoes;
                
                // Botão Salvar
                this.btnSalvar = new SimpleButton();
                this.btnSalvar.Name = "btnSalvar";
                this.btnSalvar.Text = "Salvar";
                this.btnSalvar.DialogResult = DialogResult.None;
                this.btnSalvar.Click += BtnSalvar_Click;
                
                var itemSalvar = this.grupoBotoes.AddItem();
                itemSalvar.Name = "itemSalvar";
                itemSalvar.Control = this.btnSalvar;
                itemSalvar.TextVisible = false;
                itemSalvar.SizeConstraintsType = SizeConstraintsType.Custom;
                itemSalvar.MinSize = new System.Drawing.Size(90, 0);
                itemSalvar.MaxSize = new System.Drawing.Size(90, 0);
                itemSalvar.Move(spaceItem, InsertType.Right);
                
                // Botão Cancelar
                this.btnCancelar = new SimpleButton();
                this.btnCancelar.Name = "btnCancelar";
                this.btnCancelar.Text = "Cancelar";
                this.btnCancelar.DialogResult = DialogResult.Cancel;
                
                var itemCancelar = this.grupoBotoes.AddItem();
                itemCancelar.Name = "itemCancelar";
                itemCancelar.Control = this.btnCancelar;
                itemCancelar.TextVisible = false;
                itemCancelar.SizeConstraintsType = SizeConstraintsType.Custom;
                itemCancelar.MinSize = new System.Drawing.Size(90, 0);
                itemCancelar.MaxSize = new System.Drawing.Size(90, 0);
                itemCancelar.Move(itemSalvar, InsertType.Right);
            }
            finally
            {
                this.layoutControl.EndUpdate();
                this.layoutControl.EndInit();
            }
        }

        private void CarregarDados()
        {
            // Any exception while filling the editors is swallowed, so the dialog still opens with
            // whichever fields were set before the failure.
            try
            {
                // Verificar se risco existe antes de carregar dados
                if (this._risco != null)
                {
                    this.txtItemRisco.Text = this._risco.ItemRisco ?? string.Empty;
                    this.txtDescricaoRisco.Text = this._risco.DescricaoRisco ?? string.Empty;
                    this.txtLocal.Text = string.Empty; // Campo removido, mas mantido para compatibilidade
                    this.txtAlvo.Text = "Operadores, outros"; // Campo removido, mas mantido para compatibilidade  
                    this.txtTarefaOperacional.Text = this._risco.TarefaOperacional ?? string.Empty;
                    // The ISO type combo reads OrigemRisco, the same property SalvarDados writes
                    // it back to.
                    this.cmbTipoISO.Text = this._risco.OrigemRisco ?? string.Empty;
                    this.cmbOrigem.Text = string.Empty; // Campo removido, mas mantido para compatibilidade
                    this.txtConsequencia.Text = this._risco.Consequencia ?? string.Empty;
                    this.txtRecomendacaoNormativa.Text = this._risco.RecomendacaoNormativa ?? string.Empty;
                    this.txtRecomendacaoTecnica.Text = this._risco.RecomendacaoTecnica ?? string.Empty;
                }
                // Se _risco for null, não carrega dados (novo registro)
            }
            catch (Exception)
            {
                // Ignora erros na inicialização - formulário vazio será mostrado para novo risco
            }
        }

        private void BtnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // When validation fails the dialog stays open and focus moves to the title field.
                if (ValidarCampos())
                {
                    SalvarDados();
                    ResultadoSalvo = true;
                    // btnSalvar uses DialogResult.None, so the form closes only here, after
                    // validation and saving have succeeded.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and the dialog stays open for a retry, with ResultadoSalvo left
                // unchanged.
                XtraMessageBox.Show($"Erro ao salvar dados:{Environment.NewLine}{ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ValidarCampos()
        {
            // Only the title is required. Text made only of spaces, such as "   ", fails this
            // check.
            if (string.IsNullOrWhiteSpace(this.txtItemRisco.Text))
            {
                XtraMessageBox.Show("O campo 'Título' é obrigatório.", "Validação", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtItemRisco.Focus();
                return false;
            }
            
            // CAMPOS OPCIONAIS: Tipo/Origem/Consequência não são mais obrigatórios

            return true;
        }

        /// <summary>
        /// Nothing is persisted here. The method only updates the in-memory object that ObterRisco
        /// returns.
        /// </summary>
        private void SalvarDados()
        {
            try
            {
                // Criar novo objeto se necessário
                if (this._risco == null)
                {
                    this._risco = new Nr12Riscos();
                }
                
                // Mapear controles para o modelo - usando propriedades que existem na Nr12Riscos
                this._risco.ItemRisco = this.txtItemRisco.Text?.Trim();
                // Trim turns " x " into "x", and an empty editor gives an empty string.
                this._risco.DescricaoRisco = this.txtDescricaoRisco.Text?.Trim();
                this._risco.TarefaOperacional = this.txtTarefaOperacional.Text?.Trim();
                
                // The combo text is stored as it is shown, so leaving "Selecione..." selected
                // stores that text in OrigemRisco.
                this._risco.OrigemRisco = this.cmbTipoISO.Text?.Trim();
                this._risco.Consequencia = this.txtConsequencia.Text?.Trim();
                this._risco.RecomendacaoNormativa = this.txtRecomendacaoNormativa.Text?.Trim();
                this._risco.RecomendacaoTecnica = this.txtRecomendacaoTecnica.Text?.Trim();
                
                // Definir data de identificação se não estiver definida
                if (!this._risco.DataIdentificacao.HasValue)
                {
                    // Only a record with no date gets the current local time, so an existing
                    // identification date is kept across edits.
                    this._risco.DataIdentificacao = DateTime.Now;
                }
            }
            catch (Exception)
            {
                // Re-lançar a exceção para ser tratada no BtnSalvar_Click
                throw;
            }
        }

        /// <summary>
        /// Obtém o risco editado para salvamento externo
        /// </summary>
        public Nr12Riscos ObterRisco()
        {
            // Returns the same instance that was edited, so callers should check ResultadoSalvo or
            // the dialog result before storing it.
            return this._risco;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
