/*
 * Shows a fixed list of licensable features in a list box, each marked active or inactive
 * according to LicensingManager, and lets the user start activation for an inactive one.
 * CarregarFeatures rebuilds the list items together with a map from list position to feature code,
 * name and status. btnAtivar_Click reads the selected position back through that map, stops for
 * features already marked active, and opens ActivationForm for the rest. After an OK dialog result
 * the list is rebuilt, so the status shown reflects the license again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Licensing;

namespace Gestao.View.configuracao
{
    public partial class FormGerenciarLicencas : XtraForm
    {
        /// <summary>
        /// Keyed by list box index and holding the code, display name and active flag from the last
        /// load. It is cleared and refilled alongside the list items so the indexes stay aligned.
        /// </summary>
        private readonly Dictionary<int, (string Codigo, string Nome, bool Ativa)> _itemData = new Dictionary<int, (string, string, bool)>();

        // Lista de features disponíveis com nomes amigáveis
        private readonly Dictionary<string, (string Nome, string Descricao)> _features = new Dictionary<string, (string, string)>
        {
            { "Feature2", ("GRD", "Gestão de Registro de Documentos") },
            { "Feature3", ("PMOC", "Plano de Manutenção, Operação e Controle") },
            { "Feature8", ("App NR-12", "Aplicativo completo para cálculos e gestão conforme NR-12") },
            { "Feature9", ("App NR-13", "Aplicativo completo para gestão de vasos de pressão conforme NR-13") },
            { "Feature11", ("END", "Ensaios Não Destrutivos") },
            { "Feature12", ("Distâncias NR-12", "Cálculos de distâncias de segurança conforme NBR ISO 13857:2021") },
            { "Feature13", ("ISO 13855:2024", "Cálculos de distâncias conforme ISO 13855:2024 (Cortina de luz, Comando bimanual, etc.)") }
        };

        public FormGerenciarLicencas()
        {
            InitializeComponent();
            CarregarFeatures();
        }

        private void CarregarFeatures()
        {
            try
            {
                listBoxControl1.Items.Clear();
                _itemData.Clear();

                // Sorting by display name fixes the list order and so the indexes: for example,
                // "App NR-12" lands before "END" whatever the dictionary key order.
                foreach (var kvp in _features.OrderBy(f => f.Value.Nome))
                {
                    // Status is read once per load, so the list shows the license as it was when
                    // CarregarFeatures last ran.
                    bool ativa = LicensingManager.IsFeaturePresentInLicense(kvp.Key);
                    string status = ativa ? "✅ ATIVA" : "❌ INATIVA";
                    string item = $"{status} - {kvp.Value.Nome}";
                    if (!string.IsNullOrEmpty(kvp.Value.Descricao))
                    {
                        // The description follows a line break inside the same item string, so one
                        // list entry carries both name and description.
                        item += $"\n   {kvp.Value.Descricao}";
                    }
                    
                    int index = listBoxControl1.Items.Add(item);
                    // Add returns the new item's position, which becomes the key the click handler
                    // uses to map a selection back to the feature code.
                    _itemData[index] = (kvp.Key, kvp.Value.Nome, ativa);
                }

                if (listBoxControl1.Items.Count > 0)
                {
                    listBoxControl1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Items added before the failure remain in the list, while later features are
                // missing from both the list and the map.
                XtraMessageBox.Show($"Erro ao carregar features: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAtivar_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBoxControl1.SelectedIndex < 0)
                {
                    XtraMessageBox.Show("Selecione uma feature para ativar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                int selectedIndex = listBoxControl1.SelectedIndex;
                // Covers a selected position with no stored entry, such as when a load stopped
                // partway through.
                if (!_itemData.ContainsKey(selectedIndex))
                {
                    XtraMessageBox.Show("Erro ao obter dados da feature selecionada.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var (codigo, nome, ativa) = _itemData[selectedIndex];

                // This flag comes from the last load, not from a fresh license check.
                if (ativa)
                {
                    XtraMessageBox.Show($"A feature '{nome}' já está ativa!", "Feature Ativa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Abre o formulário de ativação para a feature específica
                using (var frmAtivacao = new ActivationForm(codigo, nome))
                {
                    // Only an OK result counts as an activation; any other result leaves the list
                    // as it was, and the using block disposes the dialog either way.
                    if (frmAtivacao.ShowDialog(this) == DialogResult.OK)
                    {
                        XtraMessageBox.Show($"Feature '{nome}' ativada com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CarregarFeatures(); // Recarrega a lista para mostrar o novo status
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao ativar feature: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
