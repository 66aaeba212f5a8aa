/*
 * Shows the stored license's details in read-only fields and offers copy, screenshot, local
 * deactivation and remote deactivation actions. The constructor builds the DevExpress layout and
 * fills the fields once from LicensingManager.GetLicenseInfo. Local deactivation runs a chain:
 * confirmation dialogs, LicensingManager.RemoveStoredLicense, deletion of license files in the
 * user's application-data "Gestao" folder, deletion of named temp folders, then a validity
 * recheck. If the license still validates, it falls back to deleting the license folder under
 * common application data. Both success paths end in ReiniciarAplicacao, which kills other
 * same-named processes, starts a new instance and exits this one.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Gestao.Licensing;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Fixed-size dialog whose controls are created and placed only in InitializeComponent;
    /// LoadData is the only code that writes the text editors.
    /// </summary>
    public class FormLicencaDx : XtraForm
	{
		/// <summary>
		/// Only read in Dispose; InitializeComponent never assigns it, so it stays null and Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TextEdit txtStatus;
		private TextEdit txtMachineCode;
		private TextEdit txtFingerprint;
		private TextEdit txtActivation;
		private TextEdit txtExpiration;
		private SimpleButton btnCopyMachine;
		private SimpleButton btnCopyHash;
		private SimpleButton btnDeactivate;
		private SimpleButton btnDesativacaoRemota;
		private DevExpress.XtraLayout.LayoutControl layout;
		private DevExpress.XtraLayout.LayoutControlGroup layoutGroup;
		private DevExpress.XtraLayout.LayoutControlGroup layoutGroupInfo;
		private DevExpress.XtraLayout.LayoutControlGroup layoutGroupActions;
		private DevExpress.XtraLayout.LayoutControlGroup layoutGroupLimits;
		private DevExpress.XtraLayout.LayoutControlItem itemStatus;
		private DevExpress.XtraLayout.LayoutControlItem itemMachine;
		private DevExpress.XtraLayout.LayoutControlItem itemFingerprint;
		private DevExpress.XtraLayout.LayoutControlItem itemActivation;
		private DevExpress.XtraLayout.LayoutControlItem itemExpiration;
		private DevExpress.XtraLayout.LayoutControlItem itemCopyMachine;
		private DevExpress.XtraLayout.LayoutControlItem itemCopyHash;
		private DevExpress.XtraLayout.LayoutControlItem itemDeactivate;
		private DevExpress.XtraLayout.LayoutControlItem itemDesativacaoRemota;
		private TextEdit txtMaxDays;
		private TextEdit txtMaxExecutions;
		private TextEdit txtExecutionsUsed;
		private DevExpress.XtraLayout.LayoutControlItem itemMaxDays;
		private DevExpress.XtraLayout.LayoutControlItem itemMaxExec;
		private DevExpress.XtraLayout.LayoutControlItem itemExecUsed;
		/// <summary>
		/// Its Click handler is attached in OnShown, not in InitializeComponent like the other
		/// buttons.
		/// </summary>
		private SimpleButton btn_printtela;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		/// <summary>
		/// LoadData must run after InitializeComponent because it writes into the editors created
		/// there; KeyPreview lets the form receive Escape before the focused editor does.
		/// </summary>
		public FormLicencaDx()
		{
			InitializeComponent();
			LoadData();
            this.KeyPreview = true;
			this.KeyDown += FormLicencaDx_KeyDown;
		}

		/// <summary>
		/// Each absent value becomes an empty string. Dates are converted from UTC to local time
		/// and formatted with the short "g" pattern, so 14:30 UTC on a machine three hours behind
		/// shows as 11:30. If GetLicenseInfo throws, every field keeps its value; a throw partway
		/// through leaves the later fields unchanged.
		/// </summary>
		private void LoadData()
		{
			try
			{
				var info = LicensingManager.GetLicenseInfo();
				txtStatus.EditValue = info.Status ?? "";
				txtMachineCode.EditValue = info.MachineCode ?? "";
				txtFingerprint.EditValue = info.Fingerprint ?? "";
				txtActivation.EditValue = info.ActivationDateUtc?.ToLocalTime().ToString("g") ?? "";
				txtExpiration.EditValue = info.ExpirationDateUtc?.ToLocalTime().ToString("g") ?? "";
				txtMaxDays.EditValue = info.MaxDays?.ToString() ?? "";
				txtExecutionsUsed.EditValue = info.ExecutionsUsed?.ToString() ?? "";
				txtMaxExecutions.EditValue = info.MaxExecutions?.ToString() ?? "";
			}
			catch 
			{ 
			}
		}

		private void btnCopyMachine_Click(object sender, EventArgs e)
		{
			TryCopy(Convert.ToString(txtMachineCode.EditValue));
		}

		private void btnCopyHash_Click(object sender, EventArgs e)
		{
			TryCopy(Convert.ToString(txtFingerprint.EditValue));
		}

		/// <summary>
		/// Blank or whitespace text is skipped, so an empty field never overwrites the clipboard;
		/// clipboard errors are ignored.
		/// </summary>
		private static void TryCopy(string text)
		{
			try { if (!string.IsNullOrWhiteSpace(text)) Clipboard.SetText(text); } catch { }
		}

		/// <summary>
		/// The first prompt appears only when no stored license data is detected, and answering No
		/// there stops before the main warning. DesativarLicencaCompleta handles its own errors, so
		/// this catch mainly covers the storage check and the dialogs.
		/// </summary>
		private void btnDeactivate_Click(object sender, EventArgs e)
		{
			Gestao.Licensing.LicensingLogger.Info("Usuário clicou em Desativar Licença", "USER_ACTION");
			try
			{
				if (!LicensingManager.HasStoredLicenseData())
				{
					var confirm = XtraMessageBox.Show(
						"Não foi detectado dado de licença no armazenamento padrão.\n\nDeseja mesmo assim tentar limpar arquivos e cache de licença e reiniciar a aplicação?",
						"Desativar licença",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);
					if (confirm != DialogResult.Yes) return;
				}

				var result = XtraMessageBox.Show(
					"⚠️ Desativar todas as licenças da aplicação?\n\nSerão removidas:\n• Chave de licença armazenada\n• Todas as features ativas (App NR-12, NR-13, Distâncias NR-12, etc.)\n• Dados de ativação local\n\nA aplicação será encerrada e precisará de nova ativação para usar os módulos.\n\nDeseja continuar?", 
					"Desativar todas as licenças", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Warning);
					
				if (result == DialogResult.Yes)
				{
					Gestao.Licensing.LicensingLogger.Info("Usuário confirmou desativação de todas as licenças", "USER_CONFIRM");
					DesativarLicencaCompleta();
				}
				else
				{
					Gestao.Licensing.LicensingLogger.Info("Usuário cancelou a desativação", "USER_CANCEL");
				}
			}
			catch (Exception ex)
			{

				Gestao.Licensing.LicensingLogger.Error($"Erro ao desativar licença: {ex.Message}", ex, "ERROR");
				XtraMessageBox.Show($"Erro ao desativar licença: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the licensing log viewer modally; a failure to construct or show it is reported,
		/// not thrown.
		/// </summary>
		private void btnViewLog_Click(object sender, EventArgs e)
		{
			try
			{
				var log = new FormLogLicenciamento();
				log.ShowDialog();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao abrir log: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern as btnViewLog_Click, with a second log viewer form.
		/// </summary>
		private void btnViewBaserowLog_Click(object sender, EventArgs e)
		{
			try
			{
				var log = new FormLogBaserow();
				log.ShowDialog();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao abrir logs do Baserow: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only DialogResult.OK from the remote dialog produces the success message; any other
		/// result closes silently.
		/// </summary>
		private void btnDesativacaoRemota_Click(object sender, EventArgs e)
		{
			try
			{
				var form = new FormDesativacaoRemota();
				var result = form.ShowDialog();
				
				if (result == DialogResult.OK)
				{
					XtraMessageBox.Show(
						"✅ Desativação remota concluída com sucesso!\n\nA licença foi desativada e pode ser reutilizada em outro computador.", 
						"Desativação Concluída", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao abrir desativação remota: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Displays whatever text LicensingManager returns, unchanged, in an information box.
		/// </summary>
		private void btnFeatureExplanation_Click(object sender, EventArgs e)
		{
			try
			{
				var explanation = LicensingManager.GetFeatureActivationExplanation();
				XtraMessageBox.Show(explanation, "Como Funciona a Ativação de Features", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao mostrar explicação: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern as btnFeatureExplanation_Click, showing the license status text.
		/// </summary>
		private void btnShowStatus_Click(object sender, EventArgs e)
		{
			try
			{
				var status = LicensingManager.GetLicenseStatusInfo();
				XtraMessageBox.Show(status, "Status da Licença", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao mostrar status: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the license analysis form modally; errors are reported in a message box.
		/// </summary>
		private void btnAnalisarLicenca_Click(object sender, EventArgs e)
		{
			try
			{
				var analisador = new FormAnalisarLicenca();
				analisador.ShowDialog();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao abrir analisador: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Passes the typed license code to LicensingManager.DebugFeatureDetection and shows its
		/// report.
		/// </summary>
		private void btnDebugFeature_Click(object sender, EventArgs e)
		{
			try
			{
				// InputBox returns an empty string when cancelled, which the next check treats as
				// "do nothing".
				var input = Microsoft.VisualBasic.Interaction.InputBox("Digite o código da licença para debug:", "Debug de Features", "", -1, -1);
				if (!string.IsNullOrEmpty(input))
				{
					var debug = LicensingManager.DebugFeatureDetection(input);
					XtraMessageBox.Show(debug, "Debug Detalhado", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro no debug: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The order matters: standard removal first, then file cleanup, then temp cleanup, and
		/// only then the IsValid recheck. The recheck decides between a refresh plus restart and
		/// the forced-removal path. An exception in any step skips the recheck and the restart.
		/// </summary>
		private void DesativarLicencaCompleta()
		{
			LicensingLogger.Deactivation("Iniciando desativação de todas as licenças da aplicação", "COMPLETE_DEACTIVATION");
			try
			{
				// Primeiro, tenta remover a licença normalmente
				LicensingLogger.Deactivation("Tentando remover licença usando método padrão", "STANDARD_REMOVAL");
				LicensingManager.RemoveStoredLicense();
				LicensingLogger.Deactivation("Método padrão executado", "STANDARD_REMOVAL");
				
				// Limpa arquivos adicionais relacionados à licença
				LicensingLogger.Deactivation("Iniciando limpeza de arquivos adicionais", "CLEANUP_FILES");
				LimparArquivosLicencaAdicionais();
				LicensingLogger.Deactivation("Limpeza de arquivos adicionais concluída", "CLEANUP_FILES");
				
				// Limpa cache e arquivos temporários
				LicensingLogger.Deactivation("Iniciando limpeza de cache e temporários", "CLEANUP_CACHE");
				LimparCacheETemporarios();
				LicensingLogger.Deactivation("Limpeza de cache concluída", "CLEANUP_CACHE");
				
				// Verifica se ainda há licença válida
				LicensingLogger.Verification("Verificando se licença foi realmente removida", "POST_REMOVAL_CHECK");
				// Checked after every cleanup step, so a license that survives all of them sends
				// control to ForcarRemocaoLicenca.
				var stillValid = LicensingManager.IsValid(out string status);
				LicensingLogger.LicenseStatus(status, $"Status após remoção: {status}");
				
				if (stillValid)
				{
					LicensingLogger.Error("ERRO: Licença ainda está ativa após tentativa de remoção!", null, "REMOVAL_FAILED");
					XtraMessageBox.Show("❌ ERRO: A licença ainda está ativa após tentativa de remoção!\n\nTentando método alternativo...", 
						"Erro na Desativação", MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					// Método alternativo: força remoção de todos os arquivos conhecidos
					ForcarRemocaoLicenca();
				}
				else
				{
					LicensingLogger.Deactivation("SUCESSO: Licença removida com sucesso!", "REMOVAL_SUCCESS");
					// Reloads the fields before the dialog, so the form behind it already shows
					// the post-removal state.
					LoadData(); // Atualiza a tela
					XtraMessageBox.Show("✅ Licença removida com sucesso!\n\nA aplicação será reiniciada para aplicar as mudanças.", 
						"Desativação Concluída", MessageBoxButtons.OK, MessageBoxIcon.Information);
					
					// Reinicia a aplicação após desativação bem-sucedida
					ReiniciarAplicacao();
				}
			}
			catch (Exception ex)
			{
				LicensingLogger.Error("Falha ao desativar licença", ex, "DEACTIVATION_ERROR");
				XtraMessageBox.Show($"Falha ao desativar: {ex.Message}");
			}
		}

		/// <summary>
		/// The license file is deleted and logged on its own, then its parent folder is deleted
		/// recursively. An error in either step jumps to the catch, which shows the folder to
		/// delete by hand and does not restart.
		/// </summary>
		private void ForcarRemocaoLicenca()
		{
			LicensingLogger.Deactivation("Iniciando remoção forçada da licença", "FORCE_REMOVAL");
			try
			{
				// Remove arquivo de licença principal
				var licenseFile = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"RenteTec", "EngGestao", "license.lic");
				LicensingLogger.FileOperation("DELETE_FILE", licenseFile, File.Exists(licenseFile), "Arquivo de licença principal");
				
				if (File.Exists(licenseFile))
				{
					File.Delete(licenseFile);
					LicensingLogger.FileOperation("DELETE_FILE", licenseFile, true, "Arquivo removido com sucesso");
				}
				
				// Remove todo o diretório de licenças
				var licensesDir = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"RenteTec", "EngGestao");
				LicensingLogger.FileOperation("DELETE_DIRECTORY", licensesDir, Directory.Exists(licensesDir), "Diretório de licenças");
				
				if (Directory.Exists(licensesDir))
				{
					Directory.Delete(licensesDir, true);
					LicensingLogger.FileOperation("DELETE_DIRECTORY", licensesDir, true, "Diretório removido com sucesso");
				}
				
				// Remove cache específico
				var appDataPath = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					"Gestao");
				// Errors while deleting these two user-folder files are swallowed, so the success
				// message and the restart still happen.
				if (Directory.Exists(appDataPath))
				{
					try
					{
						var licenseKeyFile = Path.Combine(appDataPath, "license.key");
						if (File.Exists(licenseKeyFile))
						{
							File.Delete(licenseKeyFile);
						}
						
						var featuresFile = Path.Combine(appDataPath, "license_features.dat");
						if (File.Exists(featuresFile))
						{
							File.Delete(featuresFile);
						}
					}
					catch { }
				}
				
				LicensingLogger.Deactivation("SUCESSO: Remoção forçada concluída!", "FORCE_REMOVAL_SUCCESS");
				XtraMessageBox.Show("✅ Licença forçada a ser removida!\n\nA aplicação será reiniciada.", 
					"Remoção Forçada", MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				// Reinicia a aplicação
				ReiniciarAplicacao();
			}
			catch (Exception ex)
			{
				LicensingLogger.Error("Falha na remoção forçada", ex, "FORCE_REMOVAL_ERROR");
				XtraMessageBox.Show($"❌ Falha na remoção forçada: {ex.Message}\n\nTente fechar a aplicação manualmente e deletar a pasta:\n{Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RenteTec")}", 
					"Erro Crítico", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs on the UI thread. Any exception still ends in Application.Exit, so once a
		/// deactivation reaches this point the current instance never keeps running.
		/// </summary>
		private void ReiniciarAplicacao()
		{
			LicensingLogger.Restart("Iniciando processo de reinicialização da aplicação");
			try
			{
				// Encerra os demais processos da aplicação
				var processNames = new[] { "Gestao", "Gestao.exe" };
				var currentProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
				
				foreach (var processName in processNames)
				{
					// Excludes the current process by Id, so this instance survives long enough to
					// start its replacement.
					var processes = System.Diagnostics.Process.GetProcessesByName(processName).Where(p => p.Id != currentProcessId).ToList();
					LicensingLogger.Restart($"Encontrados {processes.Count} processos '{processName}' para encerrar");
					
					// Each kill is wrapped separately, so one process that cannot be ended does
					// not stop the rest.
					processes.ForEach(p => {
						try 
						{ 
							p.Kill(); 
							LicensingLogger.Restart($"Processo {p.Id} encerrado com sucesso");
						} 
						catch (Exception ex) 
						{ 
							LicensingLogger.Error($"Erro ao encerrar processo {p.Id}", ex, "PROCESS_KILL");
						}
					});
				}
				
				// Aguarda um pouco para garantir que todos os processos foram encerrados
				LicensingLogger.Restart("Aguardando 2 segundos antes de reiniciar");
				// Blocks the UI thread for 2000 ms before the new instance is started.
				System.Threading.Thread.Sleep(2000);
				
				var strAppCaminhoComNomeDoExecutavel = Application.ExecutablePath;
				LicensingLogger.Restart($"Reiniciando aplicação: {strAppCaminhoComNomeDoExecutavel}");
				
				// Inicia nova instância
				System.Diagnostics.Process.Start(strAppCaminhoComNomeDoExecutavel);
				LicensingLogger.Restart("Aplicação reiniciada com sucesso, encerrando processo atual");
				
				// Sai da aplicação atual
				Application.Exit();
			}
			catch (Exception ex)
			{
				LicensingLogger.Error("Erro ao reiniciar aplicação", ex, "RESTART_ERROR");
				XtraMessageBox.Show($"Erro ao reiniciar: {ex.Message}\n\nFeche a aplicação manualmente e abra novamente.", 
					"Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Application.Exit();
			}
		}

		/// <summary>
		/// Builds the active-feature list and shows an information message when it is empty; errors
		/// from the check appear in a message box.
		/// </summary>
		private void DesativarLicencaSeletiva()
		{
			try
			{
				var featuresAtivas = VerificarFeaturesAtivas();
				if (featuresAtivas.Count == 0)
				{
					XtraMessageBox.Show("Nenhuma feature está ativa no momento.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show($"Erro ao verificar features: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Maps active feature ids to display names case-insensitively and drops ids not in the
		/// map. For example, active {"feature8", "Feature5"} yields ["Feature8 (App NR-12)"]. On an
		/// error it returns whatever was collected so far, which is empty if the LicensingManager
		/// call itself throws.
		/// </summary>
		private List<string> VerificarFeaturesAtivas()
		{
			var features = new List<string>();
			try
			{
				// Verifica apenas as features que estão atualmente ativas
				var featuresAtivas = LicensingManager.GetCurrentlyActiveFeatures();
				
				// Mapeia para nomes mais amigáveis
				var mapFeatures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
				{
					["Feature8"] = "Feature8 (App NR-12)",
					["Feature9"] = "Feature9 (App NR-13)",
					["Feature12"] = "Feature12 (Distâncias NR-12)",
					["Feature2"] = "Feature2 (GRD)",
					["Feature3"] = "Feature3 (PMOC)",
					["Feature11"] = "Feature11 (END)"
				};
				
				foreach (var feature in featuresAtivas)
				{
					if (mapFeatures.TryGetValue(feature, out var nomeAmigavel))
					{
						features.Add(nomeAmigavel);
					}
				}
			}
			catch (Exception)
			{
				// Ignora erros na verificação
			}
			
			return features;
		}

		/// <summary>
		/// Searches only the top level of the user's "Gestao" folder.
		/// </summary>
		private void LimparArquivosLicencaAdicionais()
		{
			try
			{
				// Remove arquivos de cache adicionais em diferentes locais
				var appDataPath = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					"Gestao");
				
				if (Directory.Exists(appDataPath))
				{
					// Lista todos os arquivos que podem conter informações de licença
					var arquivosLicenca = Directory.GetFiles(appDataPath, "*license*", SearchOption.TopDirectoryOnly).ToList();
					
					// Adiciona arquivos específicos que podem existir
					var featuresFile = Path.Combine(appDataPath, "license_features.dat");
					if (File.Exists(featuresFile))
					{
						arquivosLicenca.Add(featuresFile);
					}
					
					var keyFile = Path.Combine(appDataPath, "license.key");
					if (File.Exists(keyFile))
					{
						arquivosLicenca.Add(keyFile);
					}
					
					// Remove cada arquivo (removendo duplicatas)
					foreach (var arquivo in arquivosLicenca.Distinct())
					{
						// A file that cannot be deleted is skipped, so the remaining files are
						// still attempted.
						try
						{
							File.Delete(arquivo);
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each listed folder under the temp path is deleted recursively if it exists. A failure on
		/// one folder does not stop the others, and nothing is reported to the caller.
		/// </summary>
		private void LimparCacheETemporarios()
		{
			try
			{
				// Limpa cache do CryptoLicensing se disponível
				var tempPath = Path.GetTempPath();
				var cryptoTempDirs = new[]
				{
					"Gestao",
					"CryptoLicensing", 
					"LogicNP",
					"Licensing"
				};

				foreach (var dir in cryptoTempDirs)
				{
					var fullPath = Path.Combine(tempPath, dir);
					if (Directory.Exists(fullPath))
					{
						try
						{
							Directory.Delete(fullPath, true);
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// Attaching the print handler here means the button does nothing until the form has been
		/// shown.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			btn_printtela.Click += (_, __) => PrintThisForm();
		}
		/// <summary>
		/// Works even when an editor has focus, because the constructor set KeyPreview.
		/// </summary>
		private void FormLicencaDx_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) this.Close();
		}

		/// <summary>
		/// Captures the whole window, border included, at its current size, puts it on the
		/// clipboard and confirms; errors are shown instead of thrown.
		/// </summary>
		private void PrintThisForm()
		{
			try
			{
				using (var bmp = new Bitmap(this.Width, this.Height))
				{
					this.DrawToBitmap(bmp, new Rectangle(0, 0, this.Width, this.Height));
					Clipboard.SetImage(bmp);
					XtraMessageBox.Show("Imagem copiada para a área de transferência.");
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("Falha ao copiar imagem: " + ex.Message);
			}
		}


		/// <summary>
		/// Disposes the container only when called from Dispose() and it exists, then lets the base
		/// form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

/// <summary>
/// Stacks three groups vertically: license info (Y 0), limits (Y 161) and actions (Y 274). Within
/// the limits group the on-screen order by Location is max days, executions used, max executions.
/// The actions order is copy code, copy hash, deactivate, print, remote deactivation. The BeginInit
/// and EndInit calls bracket all property setup so the layout is computed once at the end.
/// </summary>
private void InitializeComponent()
{
			this.layout = new DevExpress.XtraLayout.LayoutControl();
			this.btn_printtela = new DevExpress.XtraEditors.SimpleButton();
			this.txtStatus = new DevExpress.XtraEditors.TextEdit();
			this.txtMachineCode = new DevExpress.XtraEditors.TextEdit();
			this.txtFingerprint = new DevExpress.XtraEditors.TextEdit();
			this.txtActivation = new DevExpress.XtraEditors.TextEdit();
			this.txtExpiration = new DevExpress.XtraEditors.TextEdit();
			this.btnCopyMachine = new DevExpress.XtraEditors.SimpleButton();
			this.btnCopyHash = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeactivate = new DevExpress.XtraEditors.SimpleButton();
			this.btnDesativacaoRemota = new DevExpress.XtraEditors.SimpleButton();
			this.txtMaxDays = new DevExpress.XtraEditors.TextEdit();
			this.txtMaxExecutions = new DevExpress.XtraEditors.TextEdit();
			this.txtExecutionsUsed = new DevExpress.XtraEditors.TextEdit();
			this.layoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutGroupInfo = new DevExpress.XtraLayout.LayoutControlGroup();
			this.itemStatus = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemMachine = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemFingerprint = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemActivation = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemExpiration = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutGroupLimits = new DevExpress.XtraLayout.LayoutControlGroup();
			this.itemMaxDays = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemMaxExec = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemExecUsed = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutGroupActions = new DevExpress.XtraLayout.LayoutControlGroup();
			this.itemCopyMachine = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemCopyHash = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemDeactivate = new DevExpress.XtraLayout.LayoutControlItem();
			this.itemDesativacaoRemota = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layout)).BeginInit();
			this.layout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMachineCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFingerprint.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActivation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpiration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxDays.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxExecutions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExecutionsUsed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMachine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemFingerprint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemActivation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemExpiration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupLimits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMaxDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMaxExec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemExecUsed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCopyMachine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCopyHash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemDeactivate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemDesativacaoRemota)).BeginInit();
			this.SuspendLayout();
			// 
			// layout
			// 
			this.layout.Controls.Add(this.btn_printtela);
			this.layout.Controls.Add(this.txtStatus);
			this.layout.Controls.Add(this.txtMachineCode);
			this.layout.Controls.Add(this.txtFingerprint);
			this.layout.Controls.Add(this.txtActivation);
			this.layout.Controls.Add(this.txtExpiration);
			this.layout.Controls.Add(this.btnCopyMachine);
			this.layout.Controls.Add(this.btnCopyHash);
			this.layout.Controls.Add(this.btnDeactivate);
			this.layout.Controls.Add(this.btnDesativacaoRemota);
			this.layout.Controls.Add(this.txtMaxDays);
			this.layout.Controls.Add(this.txtMaxExecutions);
			this.layout.Controls.Add(this.txtExecutionsUsed);
			this.layout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layout.Location = new System.Drawing.Point(0, 0);
			this.layout.Name = "layout";
			this.layout.Root = this.layoutGroup;
			this.layout.Size = new System.Drawing.Size(583, 463);
			this.layout.TabIndex = 0;
			this.layout.Text = "layoutControl1";
			// 
			// btn_printtela
			// 
			this.btn_printtela.Location = new System.Drawing.Point(22, 395);
			this.btn_printtela.Name = "btn_printtela";
			this.btn_printtela.Size = new System.Drawing.Size(522, 22);
			this.btn_printtela.StyleController = this.layout;
			this.btn_printtela.TabIndex = 12;
			this.btn_printtela.Text = "Print Tela";
			// 
			// txtStatus
			// 
			this.txtStatus.Location = new System.Drawing.Point(125, 43);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Properties.ReadOnly = true;
			this.txtStatus.Size = new System.Drawing.Size(419, 20);
			this.txtStatus.StyleController = this.layout;
			this.txtStatus.TabIndex = 0;
			// 
			// txtMachineCode
			// 
			this.txtMachineCode.Location = new System.Drawing.Point(125, 67);
			this.txtMachineCode.Name = "txtMachineCode";
			this.txtMachineCode.Properties.ReadOnly = true;
			this.txtMachineCode.Size = new System.Drawing.Size(419, 20);
			this.txtMachineCode.StyleController = this.layout;
			this.txtMachineCode.TabIndex = 2;
			// 
			// txtFingerprint
			// 
			this.txtFingerprint.Location = new System.Drawing.Point(125, 91);
			this.txtFingerprint.Name = "txtFingerprint";
			this.txtFingerprint.Properties.ReadOnly = true;
			this.txtFingerprint.Size = new System.Drawing.Size(419, 20);
			this.txtFingerprint.StyleController = this.layout;
			this.txtFingerprint.TabIndex = 3;
			// 
			// txtActivation
			// 
			this.txtActivation.Location = new System.Drawing.Point(125, 115);
			this.txtActivation.Name = "txtActivation";
			this.txtActivation.Properties.ReadOnly = true;
			this.txtActivation.Size = new System.Drawing.Size(419, 20);
			this.txtActivation.StyleController = this.layout;
			this.txtActivation.TabIndex = 4;
			// 
			// txtExpiration
			// 
			this.txtExpiration.Location = new System.Drawing.Point(125, 139);
			this.txtExpiration.Name = "txtExpiration";
			this.txtExpiration.Properties.ReadOnly = true;
			this.txtExpiration.Size = new System.Drawing.Size(419, 20);
			this.txtExpiration.StyleController = this.layout;
			this.txtExpiration.TabIndex = 5;
			// 
			// btnCopyMachine
			// 
			this.btnCopyMachine.Location = new System.Drawing.Point(22, 317);
			this.btnCopyMachine.Name = "btnCopyMachine";
			this.btnCopyMachine.Size = new System.Drawing.Size(522, 22);
			this.btnCopyMachine.StyleController = this.layout;
			this.btnCopyMachine.TabIndex = 9;
			this.btnCopyMachine.Text = "Copiar Código";
			this.btnCopyMachine.Click += new System.EventHandler(this.btnCopyMachine_Click);
			// 
			// btnCopyHash
			// 
			this.btnCopyHash.Location = new System.Drawing.Point(22, 343);
			this.btnCopyHash.Name = "btnCopyHash";
			this.btnCopyHash.Size = new System.Drawing.Size(522, 22);
			this.btnCopyHash.StyleController = this.layout;
			this.btnCopyHash.TabIndex = 10;
			this.btnCopyHash.Text = "Copiar Hash";
			this.btnCopyHash.Click += new System.EventHandler(this.btnCopyHash_Click);
			// 
			// btnDeactivate
			// 
			this.btnDeactivate.Location = new System.Drawing.Point(22, 369);
			this.btnDeactivate.Name = "btnDeactivate";
			this.btnDeactivate.Size = new System.Drawing.Size(522, 22);
			this.btnDeactivate.StyleController = this.layout;
			this.btnDeactivate.TabIndex = 11;
			this.btnDeactivate.Text = "Desativar Licença";
			this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
			// 
			// btnDesativacaoRemota
			// 
			this.btnDesativacaoRemota.Location = new System.Drawing.Point(22, 421);
			this.btnDesativacaoRemota.Name = "btnDesativacaoRemota";
			this.btnDesativacaoRemota.Size = new System.Drawing.Size(522, 22);
			this.btnDesativacaoRemota.StyleController = this.layout;
			this.btnDesativacaoRemota.TabIndex = 12;
			this.btnDesativacaoRemota.Text = "🔄 Desativação Remota";
			this.btnDesativacaoRemota.Click += new System.EventHandler(this.btnDesativacaoRemota_Click);
			// 
			// txtMaxDays
			// 
			this.txtMaxDays.Location = new System.Drawing.Point(125, 204);
			this.txtMaxDays.Name = "txtMaxDays";
			this.txtMaxDays.Properties.ReadOnly = true;
			this.txtMaxDays.Size = new System.Drawing.Size(419, 20);
			this.txtMaxDays.StyleController = this.layout;
			this.txtMaxDays.TabIndex = 6;
			// 
			// txtMaxExecutions
			// 
			this.txtMaxExecutions.Location = new System.Drawing.Point(125, 252);
			this.txtMaxExecutions.Name = "txtMaxExecutions";
			this.txtMaxExecutions.Properties.ReadOnly = true;
			this.txtMaxExecutions.Size = new System.Drawing.Size(419, 20);
			this.txtMaxExecutions.StyleController = this.layout;
			this.txtMaxExecutions.TabIndex = 8;
			// 
			// txtExecutionsUsed
			// 
			this.txtExecutionsUsed.Location = new System.Drawing.Point(125, 228);
			this.txtExecutionsUsed.Name = "txtExecutionsUsed";
			this.txtExecutionsUsed.Properties.ReadOnly = true;
			this.txtExecutionsUsed.Size = new System.Drawing.Size(419, 20);
			this.txtExecutionsUsed.StyleController = this.layout;
			this.txtExecutionsUsed.TabIndex = 7;
			// 
			// layoutGroup
			// 
			this.layoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.layoutGroup.GroupBordersVisible = false;
			this.layoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroupInfo,
            this.layoutGroupLimits,
            this.layoutGroupActions});
			this.layoutGroup.Name = "layoutGroup";
			this.layoutGroup.Size = new System.Drawing.Size(566, 465);
			this.layoutGroup.TextVisible = false;
			// 
			// layoutGroupInfo
			// 
			this.layoutGroupInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemStatus,
            this.itemMachine,
            this.itemFingerprint,
            this.itemActivation,
            this.itemExpiration});
			this.layoutGroupInfo.Location = new System.Drawing.Point(0, 0);
			this.layoutGroupInfo.Name = "layoutGroupInfo";
			this.layoutGroupInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
			this.layoutGroupInfo.Size = new System.Drawing.Size(546, 161);
			this.layoutGroupInfo.Text = "Informações da Licença";
			// 
			// itemStatus
			// 
			this.itemStatus.Control = this.txtStatus;
			this.itemStatus.Location = new System.Drawing.Point(0, 0);
			this.itemStatus.Name = "itemStatus";
			this.itemStatus.Size = new System.Drawing.Size(526, 24);
			this.itemStatus.Text = "Status";
			this.itemStatus.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemMachine
			// 
			this.itemMachine.Control = this.txtMachineCode;
			this.itemMachine.Location = new System.Drawing.Point(0, 24);
			this.itemMachine.Name = "itemMachine";
			this.itemMachine.Size = new System.Drawing.Size(526, 24);
			this.itemMachine.Text = "Código da Máquina";
			this.itemMachine.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemFingerprint
			// 
			this.itemFingerprint.Control = this.txtFingerprint;
			this.itemFingerprint.Location = new System.Drawing.Point(0, 48);
			this.itemFingerprint.Name = "itemFingerprint";
			this.itemFingerprint.Size = new System.Drawing.Size(526, 24);
			this.itemFingerprint.Text = "Hash da Licença";
			this.itemFingerprint.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemActivation
			// 
			this.itemActivation.Control = this.txtActivation;
			this.itemActivation.Location = new System.Drawing.Point(0, 72);
			this.itemActivation.Name = "itemActivation";
			this.itemActivation.Size = new System.Drawing.Size(526, 24);
			this.itemActivation.Text = "Ativação";
			this.itemActivation.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemExpiration
			// 
			this.itemExpiration.Control = this.txtExpiration;
			this.itemExpiration.Location = new System.Drawing.Point(0, 96);
			this.itemExpiration.Name = "itemExpiration";
			this.itemExpiration.Size = new System.Drawing.Size(526, 24);
			this.itemExpiration.Text = "Expiração";
			this.itemExpiration.TextSize = new System.Drawing.Size(91, 13);
			// 
			// layoutGroupLimits
			// 
			this.layoutGroupLimits.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemMaxDays,
            this.itemMaxExec,
            this.itemExecUsed});
			this.layoutGroupLimits.Location = new System.Drawing.Point(0, 161);
			this.layoutGroupLimits.Name = "layoutGroupLimits";
			this.layoutGroupLimits.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
			this.layoutGroupLimits.Size = new System.Drawing.Size(546, 113);
			this.layoutGroupLimits.Text = "Limites e Uso";
			// 
			// itemMaxDays
			// 
			this.itemMaxDays.Control = this.txtMaxDays;
			this.itemMaxDays.Location = new System.Drawing.Point(0, 0);
			this.itemMaxDays.Name = "itemMaxDays";
			this.itemMaxDays.Size = new System.Drawing.Size(526, 24);
			this.itemMaxDays.Text = "Máx Dias";
			this.itemMaxDays.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemMaxExec
			// 
			this.itemMaxExec.Control = this.txtMaxExecutions;
			this.itemMaxExec.Location = new System.Drawing.Point(0, 48);
			this.itemMaxExec.Name = "itemMaxExec";
			this.itemMaxExec.Size = new System.Drawing.Size(526, 24);
			this.itemMaxExec.Text = "Máx Execuções";
			this.itemMaxExec.TextSize = new System.Drawing.Size(91, 13);
			// 
			// itemExecUsed
			// 
			this.itemExecUsed.Control = this.txtExecutionsUsed;
			this.itemExecUsed.Location = new System.Drawing.Point(0, 24);
			this.itemExecUsed.Name = "itemExecUsed";
			this.itemExecUsed.Size = new System.Drawing.Size(526, 24);
			this.itemExecUsed.Text = "Execuções Usadas";
			this.itemExecUsed.TextSize = new System.Drawing.Size(91, 13);
			// 
			// layoutGroupActions
			// 
			this.layoutGroupActions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemCopyMachine,
            this.itemCopyHash,
            this.layoutControlItem1,
            this.itemDeactivate,
            this.itemDesativacaoRemota});
			this.layoutGroupActions.Location = new System.Drawing.Point(0, 274);
			this.layoutGroupActions.Name = "layoutGroupActions";
			this.layoutGroupActions.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
			this.layoutGroupActions.Size = new System.Drawing.Size(546, 171);
			this.layoutGroupActions.Text = "Ações";
			// 
			// itemCopyMachine
			// 
			this.itemCopyMachine.Control = this.btnCopyMachine;
			this.itemCopyMachine.Location = new System.Drawing.Point(0, 0);
			this.itemCopyMachine.Name = "itemCopyMachine";
			this.itemCopyMachine.Size = new System.Drawing.Size(526, 26);
			this.itemCopyMachine.TextVisible = false;
			// 
			// itemCopyHash
			// 
			this.itemCopyHash.Control = this.btnCopyHash;
			this.itemCopyHash.Location = new System.Drawing.Point(0, 26);
			this.itemCopyHash.Name = "itemCopyHash";
			this.itemCopyHash.Size = new System.Drawing.Size(526, 26);
			this.itemCopyHash.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.btn_printtela;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(526, 26);
			this.layoutControlItem1.TextVisible = false;
			// 
			// itemDeactivate
			// 
			this.itemDeactivate.Control = this.btnDeactivate;
			this.itemDeactivate.Location = new System.Drawing.Point(0, 52);
			this.itemDeactivate.Name = "itemDeactivate";
			this.itemDeactivate.Size = new System.Drawing.Size(526, 26);
			this.itemDeactivate.TextVisible = false;
			// 
			// itemDesativacaoRemota
			// 
			this.itemDesativacaoRemota.Control = this.btnDesativacaoRemota;
			this.itemDesativacaoRemota.Location = new System.Drawing.Point(0, 104);
			this.itemDesativacaoRemota.Name = "itemDesativacaoRemota";
			this.itemDesativacaoRemota.Size = new System.Drawing.Size(526, 26);
			this.itemDesativacaoRemota.TextVisible = false;
			// 
			// FormLicencaDx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(583, 463);
			this.Controls.Add(this.layout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLicencaDx";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Informações da Licença";
			((System.ComponentModel.ISupportInitialize)(this.layout)).EndInit();
			this.layout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMachineCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFingerprint.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActivation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpiration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxDays.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxExecutions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExecutionsUsed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMachine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemFingerprint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemActivation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemExpiration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupLimits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMaxDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMaxExec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemExecUsed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCopyMachine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCopyHash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemDeactivate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemDesativacaoRemota)).EndInit();
			this.ResumeLayout(false);
}
    }
}
