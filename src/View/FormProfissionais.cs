/*
 * Keeps the list of professionals in a single long-lived MeuDbContext and edits it through Entity
 * Framework Core. The grid and the four text editors share one BindingSource fed by the context's
 * local view, so typing in an editor changes the tracked entity directly. The toolbar control
 * drives the flow: Novo adds a tracked entity, SalvarAsync validates and saves every pending
 * change, ExcluirAsync removes the current row, and RecarregarAsync discards all edits and queries
 * again. The _editando flag and ConfigurarBotoes keep the toolbar's mode in step with unsaved
 * work. Signature images are copied into a foto_assinatura folder beside the executable, and only
 * the file name is stored on the entity.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Models;
using Gestao.Utils;
using Gestao.View.user;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestao.DesignSystem;

namespace Gestao.View
{
    public partial class FormProfissionais : XtraFormBase
    {
        /// <summary>
        /// Created in CarregarAsync when the form is first shown and disposed in OnFormClosed.
        /// Every save, discard and reload goes through this instance, so its change tracker holds
        /// all pending edits of the form. Anything that runs before the form is shown finds it
        /// null.
        /// </summary>
        private MeuDbContext _db;
        /// <summary>
        /// True from the start of an edit (Novo, or picking a signature) until the next save,
        /// delete, reload or row change. Escape handling and the grid's row-change handler read it
        /// to decide whether to discard changes or flush them.
        /// </summary>
        private bool _editando = false;


        public FormProfissionais()
        {
            InitializeComponent();
            Utils.NavegacaoUtils.ConfigurarNavegacaoDevExpress(this);

            // Eventos dos botões
            botoesUS1.NovoClick += (_, __) => Novo();
            // These async lambdas become async void handlers. Each awaited method catches its own
            // exceptions and shows them, so none reach the UI thread from here.
            botoesUS1.SalvarClick += async (_, __) => await SalvarAsync();
            botoesUS1.ExcluirClick += async (_, __) => await ExcluirAsync();
            botoesUS1.CancelarClick += async (_, __) => await RecarregarAsync();

            // Loading waits for Shown, so the window is visible before the query runs. Until then
            // the binding source holds the empty list set at the end of the constructor.
            Shown += async (_, __) => await CarregarAsync();

            // Eventos DevExpress
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView1_FocusedRowChanged);
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GridView1_RowClick);

            // Eventos para textbox CPF
            this.textCPF.Leave += new System.EventHandler(this.TextCPF_Leave);
            this.textCPF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextCPF_KeyPress);

            // Eventos para pictureAssinatura
            this.pictureAssinatura.Click += new System.EventHandler(this.PictureAssinatura_Click);

            // Configurações para pictureAssinatura
            this.pictureAssinatura.Properties.ShowMenu = false; // Desabilitar menu de contexto
            this.pictureAssinatura.Properties.AllowFocused = false; // Impedir foco

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormProfissionais_KeyDown);

            // The form starts in view mode. Novo and signature selection switch the toolbar to
            // edit mode.
            ConfigurarBotoes(false);

            // Inicializa o BindingSource com lista vazia para evitar null reference
            profissionaiBindingSource.DataSource = new List<Profissionai>();
        }

        private async Task CarregarAsync()
        {
            try
            {
                // A fresh context per load; it becomes the single change tracker for the whole
                // form.
                _db = new MeuDbContext();
                
                // Limpar contexto antes de carregar
                profissionaiBindingSource.DataSource = new List<Profissionai>();
                
                // LoadAsync fills the context's Local view with every professional. ToBindingList
                // wraps that view, so entities that are added to or detached from the context
                // appear in, or leave, the grid without rebinding.
                await _db.Profissionais.LoadAsync();
                profissionaiBindingSource.DataSource = _db.Profissionais.Local.ToBindingList();

                gridControlProfissionais.DataSource = profissionaiBindingSource;
                
                // Força atualização do grid
                await Task.Delay(100);
                gridControlProfissionais.RefreshDataSource();

                // The cast relies on MainView being the GridView the designer assigns. The grid
                // becomes read-only so that all editing goes through the editors above it. Auto
                // column width is turned off so that BestFitColumns can size each column to its
                // contents.
                var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlProfissionais.MainView;
                gridView.OptionsBehavior.Editable = false;
                gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.BestFitColumns();

                // Bindings are created after the data source holds the context's list, so the
                // editors follow the grid's current row.
                ConfigurarBindings();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao carregar profissionais:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clearing first lets this run on every load without adding a second binding to the same
        /// property, which WinForms rejects with an exception. OnPropertyChanged writes each edit
        /// straight into the tracked entity, so the tracker sees changes before Salvar is pressed.
        /// The Cargo editor maps to Especialidade. The signature picture is not bound; it is loaded
        /// by hand in GridView1_FocusedRowChanged.
        /// </summary>
        private void ConfigurarBindings()
        {
            try
            {
                // Limpar bindings existentes primeiro
                textNome.DataBindings.Clear();
                textCPF.DataBindings.Clear();
                textCargo.DataBindings.Clear();
                textRClasse.DataBindings.Clear();

                // Configurar bindings com validação
                textNome.DataBindings.Add("EditValue", profissionaiBindingSource, "Nome", true, DataSourceUpdateMode.OnPropertyChanged);
                textCPF.DataBindings.Add("EditValue", profissionaiBindingSource, "Cpf", true, DataSourceUpdateMode.OnPropertyChanged);
                textCargo.DataBindings.Add("EditValue", profissionaiBindingSource, "Especialidade", true, DataSourceUpdateMode.OnPropertyChanged);
                textRClasse.DataBindings.Add("EditValue", profissionaiBindingSource, "RegistroClasse", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception)
            {
            }
        }

        private void FormProfissionais_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    // Escape discards only while an edit is in progress. The reload is started
                    // without awaiting because KeyDown handlers are synchronous, and
                    // RecarregarAsync reports its own errors.
                    if (_editando)
                    {
                        _ = RecarregarAsync();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // Evento para remover máscara quando sair do campo
        private void TextCPF_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender is DevExpress.XtraEditors.TextEdit textBox)
                {
                    // Runs when focus leaves the CPF editor. Text holding exactly 11 digits is
                    // rewritten in the XXX.XXX.XXX-XX layout; any other text is left as typed.
                    // Text is written back only when it differs, which avoids a needless update of
                    // the bound value.
                    string cpf = textBox.Text?.Trim() ?? "";
                    if (!string.IsNullOrEmpty(cpf))
                    {
                        // Formata e valida o CPF
                        var cpfFormatado = FormatarCPF(cpf);
                        if (cpfFormatado != cpf)
                        {
                            textBox.Text = cpfFormatado;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // Evento para permitir apenas números
        private void TextCPF_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits, Backspace and '.' pass through. Any other key is swallowed by setting
                // Handled.
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void PictureAssinatura_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dlg = new System.Windows.Forms.OpenFileDialog())
                {
                    dlg.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.svg|Arquivos SVG|*.svg|Todos os arquivos|*.*";
                    dlg.Title = "Selecionar Assinatura";
                    dlg.Multiselect = false;

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string caminhoOrigem = dlg.FileName;
                        // The file is copied and renamed first. A null result means the copy
                        // failed, and the user has already seen a message.
                        string nomeArquivo = CopiarAssinaturaParaPasta(caminhoOrigem);

                        if (!string.IsNullOrEmpty(nomeArquivo))
                        {
                            var profissional = profissionaiBindingSource.Current as Profissionai;

                            if (profissional != null)
                            {
                                // Only the file name goes on the entity; CarregarAssinatura
                                // rebuilds the full path from the signature folder.
                                profissional.CaminhoAssinatura = nomeArquivo;
                                CarregarAssinatura(nomeArquivo);
                                // Changing the path on a tracked entity would be detected anyway.
                                // Marking it Modified makes sure the signature is saved even for
                                // an entity that has not changed otherwise. A new entity stays Added.
                                if (_db.Entry(profissional).State != EntityState.Added)
                                    _db.Entry(profissional).State = EntityState.Modified;
                                // Entering edit mode here also makes GridView1_FocusedRowChanged
                                // save the signature when the user moves to another row.
                                ConfigurarBotoes(true);
                                _editando = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao selecionar assinatura:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CarregarAssinatura(string caminhoAssinatura)
        {
            try
            {
                // An empty or null path clears the picture, so rows without a signature show
                // nothing.
                if (string.IsNullOrEmpty(caminhoAssinatura))
                {
                    pictureAssinatura.Image = null;
                    return;
                }

                // Only the file-name part of the stored value is used. A stored full path
                // therefore still resolves inside foto_assinatura beside the executable.
                string caminhoCompleto = Path.Combine(
                    Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "foto_assinatura"),
                    Path.GetFileName(caminhoAssinatura));

                if (File.Exists(caminhoCompleto))
                {
                    // The image is copied into a new Bitmap and the original is disposed. This
                    // lets the stream, and its lock on the file, end with the using block, since
                    // an image read straight from a stream needs that stream kept open.
                    using (var stream = new FileStream(caminhoCompleto, FileMode.Open, FileAccess.Read))
                    {
                        var img = Image.FromStream(stream);
                        pictureAssinatura.Image = new Bitmap(img);
                        img.Dispose();
                    }
                }
                else
                {
                    pictureAssinatura.Image = null;
                }
            }
            catch (Exception)
            {
                // Any read or decode failure leaves the picture empty instead of raising an error.
                pictureAssinatura.Image = null;
            }
        }

        /// <summary>
        /// Returns the new file name (not the full path) on success. On any failure it shows a
        /// message and returns null.
        /// </summary>
        private string CopiarAssinaturaParaPasta(string caminhoOrigem)
        {
            try
            {
                if (!File.Exists(caminhoOrigem))
                {
                    XtraMessageBox.Show("Arquivo de origem não encontrado!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                // The folder sits next to the executable and is created the first time it is
                // needed.
                string pastaAssinatura = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "foto_assinatura");

                if (!Directory.Exists(pastaAssinatura))
                {
                    Directory.CreateDirectory(pastaAssinatura);
                }

                string extensao = Path.GetExtension(caminhoOrigem);
                string nomeProfissional = "";

                var profissional = profissionaiBindingSource.Current as Profissionai;
                if (profissional != null)
                {
                    nomeProfissional = profissional.Nome?.Trim() ?? "";
                }

                if (string.IsNullOrWhiteSpace(nomeProfissional))
                {
                    nomeProfissional = "Profissional";
                }

                // Example: a current Nome of "a  b/c" with a .png source gives
                // "Assinatura_a_b_c.png". A blank or missing Nome, or no current row, uses
                // "Profissional" instead.
                string nomeLimpo = LimparNomeArquivo(nomeProfissional);
                string novoNomeArquivo = $"Assinatura_{nomeLimpo}{extensao}";
                string caminhoDestino = Path.Combine(pastaAssinatura, novoNomeArquivo);

                // The target name depends only on the professional's name, so choosing a file
                // again for the same name replaces the earlier copy. The explicit delete and the
                // overwrite flag let the copy succeed either way.
                if (File.Exists(caminhoDestino))
                {
                    File.Delete(caminhoDestino);
                }

                File.Copy(caminhoOrigem, caminhoDestino, true);
                return novoNomeArquivo;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao copiar assinatura:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Fires when the grid moves to another row. If an edit is in progress and the entity that
        /// Current returns at this moment has a signature path, that entity is marked Modified (new
        /// entities stay Added). The whole context is then saved synchronously, and any failure of
        /// that save is ignored.
        /// </summary>
        private void GridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (_editando)
                {
                    var profissionalAtual = profissionaiBindingSource.Current as Profissionai;
                    if (profissionalAtual != null && !string.IsNullOrEmpty(profissionalAtual.CaminhoAssinatura))
                    {
                        try
                        {
                            if (_db.Entry(profissionalAtual).State != EntityState.Added)
                                _db.Entry(profissionalAtual).State = EntityState.Modified;
                            _db.SaveChanges();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // ResetBindings(false) refreshes the editors from the current entity without
                // signalling a change of schema.
                profissionaiBindingSource.ResetBindings(false);

                var profissional = profissionaiBindingSource.Current as Profissionai;
                if (profissional != null)
                {
                    // The picture is not data-bound, so it is reloaded for every row change.
                    CarregarAssinatura(profissional.CaminhoAssinatura);
                }

                if (_editando)
                {
                    // Moving to another row always ends edit mode, whether or not anything was
                    // saved above.
                    ConfigurarBotoes(false);
                    _editando = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void GridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                // A double click moves focus from the grid to the Nome editor so the row can be
                // edited straight away.
                if (e.Clicks == 2)
                {
                    dataLayoutControl1.Focus();
                    textNome.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Novo()
        {
            try
            {
                // EndEdit first commits any value still pending in an editor.
                // DescartarAlteracoesLocais then drops all unsaved work, including an earlier
                // unsaved new row, so at most one Added entity exists.
                profissionaiBindingSource.EndEdit();
                DescartarAlteracoesLocais();

                var novoProfissional = new Profissionai
                {
                    Nome = string.Empty,
                    Cpf = string.Empty,
                    Especialidade = string.Empty,
                    RegistroClasse = string.Empty,
                    CaminhoAssinatura = string.Empty
                };
                // Adding the entity to the context puts it into the Local view, and the bound
                // BindingList picks it up at its end.
                _db.Profissionais.Add(novoProfissional);

                // Refresh binding para mostrar a nova linha
                var list = (BindingList<Profissionai>)profissionaiBindingSource.DataSource;
                // The data source must already be the context's BindingList from CarregarAsync or
                // RecarregarAsync. The plain List set in the constructor fails the cast above, and
                // the catch then shows the error. The new entity is the last item, so Count - 1
                // selects it.
                profissionaiBindingSource.Position = list.Count - 1;

                textNome.Focus();
                ConfigurarBotoes(true);
                _editando = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao criar novo registro:\n" + ex.Message);
            }
        }

        private async Task SalvarAsync()
        {
            try
            {
                if (profissionaiBindingSource.Current == null)
                {
                    XtraMessageBox.Show("Nenhum profissional selecionado para salvar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // EndEdit pushes the editor's pending value into the entity before the entity is
                // read.
                profissionaiBindingSource.EndEdit();
                var profissional = profissionaiBindingSource.Current as Profissionai;
                if (profissional != null)
                {
                    // Limpar máscara do CPF antes de validar e salvar
                    profissional.Cpf = LimparCPF(profissional.Cpf);

                    // The CPF was stripped to digits on the entity just above, so it is validated
                    // and saved without mask characters. A failed check has already shown a
                    // message and focused the editor, and nothing is saved.
                    if (!AplicarValidacoes(profissional))
                        return;
                }

                // Every entry that is not Unchanged counts, including other rows edited earlier in
                // the same context, so one save can write several rows.
                if (_db.ChangeTracker.Entries().Count(e => e.State != EntityState.Unchanged) == 0)
                {
                    XtraMessageBox.Show("Nada para salvar.");
                    return;
                }

                await _db.SaveChangesAsync();
                botoesUS.ExibirSucesso("Profissional salvo com sucesso!");
                ConfigurarBotoes(false);
                _editando = false;

                // Atualiza a grid
                gridControlProfissionais.RefreshDataSource();
            }
            catch (DbUpdateException ex)
            {
                // For update errors the inner exception carries the database's message; the outer
                // exception is generic.
                XtraMessageBox.Show("Erro de gravação no banco:\n" + ex.InnerException?.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao salvar:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task ExcluirAsync()
        {
            try
            {
                var profissional = profissionaiBindingSource.Current as Profissionai;
                if (profissional == null) return;

                // A row that was added but never saved (Id 0 and still Added) is removed from the
                // list without asking, because it does not exist in the database yet.
                if (profissional.Id == 0 && _db.Entry(profissional).State == EntityState.Added)
                {
                    profissionaiBindingSource.RemoveCurrent();
                    return;
                }

                if (XtraMessageBox.Show($"Excluir '{profissional.Nome}'?", "Confirmação",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // Remove marks the entity Deleted, and SaveChangesAsync then deletes it from the
                // database.
                _db.Profissionais.Remove(profissional);
                await _db.SaveChangesAsync();
                XtraMessageBox.Show("Excluído.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ConfigurarBotoes(false);
                _editando = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao excluir:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task RecarregarAsync()
        {
            try
            {
                DescartarAlteracoesLocais();
                // After reverting, every remaining entry is detached. This empties the Local view,
                // so LoadAsync materializes fresh entities with the database values instead of
                // reusing tracked ones.
                foreach (var entrada in _db.ChangeTracker.Entries().ToList()) entrada.State = EntityState.Detached;

                await _db.Profissionais.LoadAsync();
                profissionaiBindingSource.DataSource = _db.Profissionais.Local.ToBindingList();

                // Atualiza a grid
                gridControlProfissionais.RefreshDataSource();

                ConfigurarBotoes(false);
                _editando = false;
                XtraMessageBox.Show("Dados recarregados do banco.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao recarregar:\n" + ex.Message);
            }
        }

        private void Fechar()
        {
            try
            {
                // The form closes only when ConfirmarFechamentoSeNecessario agrees.
                if (ConfirmarFechamentoSeNecessario())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao fechar:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Checks run in this order: Nome present, CPF present, CPF check digits, then no other
        /// loaded professional with the same Nome and RegistroClasse, ignoring case. The first
        /// failure shows a message and returns false.
        /// </summary>
        private bool AplicarValidacoes(Profissionai profissional)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(profissional.Nome))
                {
                    XtraMessageBox.Show("Campo 'Nome' é obrigatório!", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textNome.Focus();
                    return false;
                }

                if (string.IsNullOrWhiteSpace(profissional.Cpf))
                {
                    XtraMessageBox.Show("Campo 'CPF' é obrigatório!", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textCPF.Focus();
                    return false;
                }

                if (!ValidarCPF(profissional.Cpf))
                {
                    XtraMessageBox.Show("CPF inválido! Verifique os números digitados.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textCPF.Focus();
                    return false;
                }

                // Verificar se já existe profissional com mesmo nome e registro
                if (!string.IsNullOrWhiteSpace(profissional.Nome) && !string.IsNullOrWhiteSpace(profissional.RegistroClasse))
                {
                    // Only entities in the context's Local view are searched, and after a load
                    // that view holds every row. Comparing Id stops the entity from matching
                    // itself; two unsaved rows, which both have Id 0, are not compared with each
                    // other.
                    var existente = _db.Profissionais.Local
                        .Where(p => p.Id != profissional.Id &&
                                    p.Nome.Equals(profissional.Nome, StringComparison.OrdinalIgnoreCase) &&
                                    p.RegistroClasse.Equals(profissional.RegistroClasse, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

                    if (existente != null)
                    {
                        XtraMessageBox.Show("Já existe um profissional com este Nome e Registro de Classe!", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro na validação:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Non-digits are stripped out. Exactly 11 digits are laid out as 3.3.3-2; for example,
        /// "123 456 789 09" becomes "123.456.789-09". Any other digit count returns the input
        /// unchanged.
        /// </summary>
        private string FormatarCPF(string cpf)
        {
            try
            {
                // Remove todos os caracteres não numéricos
                var cpfNumerico = new string(cpf.Where(char.IsDigit).ToArray());

                // Verifica se tem 11 dígitos
                if (cpfNumerico.Length != 11)
                    return cpf; // Retorna original se não for válido

                // Formata como XXX.XXX.XXX-XX
                return $"{cpfNumerico.Substring(0, 3)}.{cpfNumerico.Substring(3, 3)}.{cpfNumerico.Substring(6, 3)}-{cpfNumerico.Substring(9, 2)}";
            }
            catch
            {
                return cpf; // Retorna original se houver erro
            }
        }

        /// <summary>
        /// Keeps only the digits, so "123.456.789-09" becomes "12345678909".
        /// </summary>
        private string LimparCPF(string cpf)
        {
            // Remove todos os caracteres não numéricos
            return new string(cpf.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Returns false for anything other than 11 digits, for wrong check digits, and for
        /// all-equal digits such as 11111111111, which would otherwise pass the check-digit test
        /// (both computed digits come out as 1).
        /// </summary>
        private bool ValidarCPF(string cpf)
        {
            try
            {
                // Remove formatação
                string cpfLimpo = new string(cpf.Where(char.IsDigit).ToArray());

                // Verifica se tem 11 dígitos
                if (cpfLimpo.Length != 11)
                    return false;

                // Verifica se todos os dígitos são iguais (CPF inválido)
                if (cpfLimpo.All(c => c == cpfLimpo[0]))
                    return false;

                // Calcula o primeiro dígito verificador
                int[] multiplicador1 = new int[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
                int[] multiplicador2 = new int[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };

                // The first nine digits, weighted 10 down to 2, give digit ten; the first ten,
                // weighted 11 down to 2, give digit eleven. A remainder below 2 yields 0,
                // otherwise 11 minus the remainder. For 123456789 the sum is 210 and 210 % 11 = 1,
                // so the tenth digit must be 0. With that 0 the second sum is 255 and 255 % 11 =
                // 2, so the eleventh digit must be 9.
                int soma = 0;
                for (int i = 0; i < 9; i++)
                    soma += int.Parse(cpfLimpo[i].ToString()) * multiplicador1[i];

                int resto = soma % 11;
                int digito1 = resto < 2 ? 0 : 11 - resto;

                // Verifica o primeiro dígito
                if (int.Parse(cpfLimpo[9].ToString()) != digito1)
                    return false;

                // Calcula o segundo dígito verificador
                soma = 0;
                for (int i = 0; i < 10; i++)
                    soma += int.Parse(cpfLimpo[i].ToString()) * multiplicador2[i];

                resto = soma % 11;
                int digito2 = resto < 2 ? 0 : 11 - resto;

                // Verifica o segundo dígito
                if (int.Parse(cpfLimpo[10].ToString()) != digito2)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reverts the tracker without touching the database. Modified entries get their original
        /// values back, Added entries are detached and so leave the bound list, and Deleted entries
        /// return to Unchanged. Unchanged entries are left alone. ToList snapshots the entries so
        /// the loop does not enumerate the tracker while changing it.
        /// </summary>
        private void DescartarAlteracoesLocais()
        {
            foreach (var entry in _db.ChangeTracker.Entries().ToList())
            {
                switch (entry.State)
                {
                    case EntityState.Modified:
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                        break;
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                    case EntityState.Deleted:
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
        }

        private bool ConfirmarFechamentoSeNecessario()
        {
            try
            {
                // Asks only when the tracker holds an entry that is not Unchanged. If the check
                // itself fails, for example when no context exists yet, closing is allowed.
                if (_db.ChangeTracker.Entries().Count(e => e.State != EntityState.Unchanged) > 0)
                {
                    return XtraMessageBox.Show("Existem alterações não salvas. Deseja realmente fechar?",
                               "Confirmar Fechamento", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Switches the toolbar between edit and view modes. Failures are swallowed, so a toolbar
        /// problem never interrupts the calling action.
        /// </summary>
        private void ConfigurarBotoes(bool editando)
        {
            try
            {
                if (editando)
                {
                    botoesUS1.ModoEdicao();
                }
                else
                {
                    botoesUS1.ModoVisualizacao();
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // _db is still null if the form closes before CarregarAsync has created it.
            _db?.Dispose();
            base.OnFormClosed(e);
        }

        // MÉTODO AUXILIAR: Limpar nome de arquivo
        private string LimparNomeArquivo(string nome)
        {
            try
            {
                // Example: "a  b/c" becomes "a_b_c". The '/' is an invalid file-name character and
                // turns into '_', runs of whitespace become one '_', repeated underscores
                // collapse, and leading or trailing underscores are trimmed.
                if (string.IsNullOrWhiteSpace(nome))
                    return "Profissional";

                // Remover caracteres inválidos para nomes de arquivo
                char[] invalidChars = Path.GetInvalidFileNameChars();
                string nomeLimpo = nome;

                foreach (char c in invalidChars)
                {
                    nomeLimpo = nomeLimpo.Replace(c, '_');
                }

                // Remover espaços extras e substituir por underscore
                nomeLimpo = System.Text.RegularExpressions.Regex.Replace(nomeLimpo, @"\s+", "_");

                // Remover underscores duplicados
                nomeLimpo = System.Text.RegularExpressions.Regex.Replace(nomeLimpo, @"_+", "_");

                // Remover underscores no início e fim
                nomeLimpo = nomeLimpo.Trim('_');

                // Limitar tamanho
                if (nomeLimpo.Length > 50)
                {
                    // The name is cut to 50 characters, and a trailing '_' left by the cut is
                    // removed, so the result never exceeds 50 characters.
                    nomeLimpo = nomeLimpo.Substring(0, 50).TrimEnd('_');
                }

                // A name made only of invalid characters or spaces, such as "///", ends up empty
                // after trimming and falls back to "Profissional".
                return string.IsNullOrWhiteSpace(nomeLimpo) ? "Profissional" : nomeLimpo;
            }
            catch (Exception)
            {
                return "Profissional";
            }
        }
    }
}
