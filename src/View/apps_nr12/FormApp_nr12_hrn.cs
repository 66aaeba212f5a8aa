using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr12;

public partial class FormApp_nr12_hrn : XtraForm
{
	// ==================== MÉTODOS AUXILIARES ====================

	#region Métodos auxiliares

	/// <summary>
	/// Evento para tratar o clique no ProgressBarControl pg_probabilidade
	/// </summary>
	private void Pg_probabilidade_MouseClick(object sender, MouseEventArgs e)
	{
		if (pg_probabilidade != null)
		{
			// Obtém a posição atual do progresso
			int currentPosition = pg_probabilidade.Position;
			
			// Monta a string com a explicação baseada na posição
			string explicacao = ObterExplicacaoProbabilidade(currentPosition);
			
			// Exibe a informação via method atualizarStatusStrip
			manterMensagemStatusStrip = true;
			AtualizarStatusStrip(explicacao, Color.Blue);
		}
	}
	
	/// <summary>
	/// Evento para tratar o clique no ProgressBarControl pg_probabilidade (MouseDown)
	/// </summary>
	private void Pg_probabilidade_MouseDown(object sender, MouseEventArgs e)
	{
		if (pg_probabilidade != null)
		{
			// Calcula a posição baseada na coordenada X do clique
			int clickPosition = (int)((e.X / (double)pg_probabilidade.Width) * 100);
			
			// Monta a string com a explicação baseada na posição do clique
			string explicacao = ObterExplicacaoProbabilidade(clickPosition);
			
			// Exibe a informação via method atualizarStatusStrip
			manterMensagemStatusStrip = true;
			AtualizarStatusStrip(explicacao, Color.Blue);
		}
	}
	
	/// <summary>
	/// Obtém a explicação da probabilidade baseada na posição da barra
	/// </summary>
	private string ObterExplicacaoProbabilidade(int position)
	{
		// The bands are half-open and contiguous: [0,5), [5,9), [9,15), [15,27), [27,44), [44,60),
		// [60,83), [83,∞). Changing one boundary means changing the next band's lower limit as
		// well.
		if (position >= 0 && position < 5)
			return "0,033 - Quase Impossível: Evento extremamente raro, quase impossível de ocorrer";

		if (position >= 5 && position < 9)
			return "1 - Muito Improvável: Evento muito improvável, mas possível";

		if (position >= 9 && position < 15)
			return "1,5 - Improvável: Evento improvável, mas com possibilidade real";

		if (position >= 15 && position < 27)
			return "2 - Possível: Evento possível, pode ocorrer ocasionalmente";

		if (position >= 27 && position < 44)
			return "5 - Fortuito: Evento fortuito, pode ocorrer com certa frequência";

		if (position >= 44 && position < 60)
			return "8 - Provável: Evento provável, tende a ocorrer";

		if (position >= 60 && position < 83)
			return "10 - Muito Provável: Evento muito provável, quase certo de ocorrer";

		// Any value of 83 or more, including values above 100, falls into the last band.
		if (position >= 83)
			return "15 - Certamente: Evento certamente ocorrerá";

		// Only a negative position reaches this line.
		return "Posição não identificada";
	}
	
	/// <summary>
	/// Combina duas imagens horizontalmente com espaçamento
	/// </summary>
	private Bitmap CombineBitmapsHorizontally(Bitmap leftBitmap, Bitmap rightBitmap)
	{
		// Both inputs are required; a null argument throws at once, before any Bitmap is
		// allocated.
		if (leftBitmap == null)
			throw new ArgumentNullException(nameof(leftBitmap));
		if (rightBitmap == null)
			throw new ArgumentNullException(nameof(rightBitmap));
		
		int spacing = 10; // Espaçamento entre as imagens
		// The combined width is the sum of both widths plus the gap. For example, 300x200 and
		// 250x180 give 300 + 10 + 250 = 560 wide and max(200, 180) = 200 tall.
		int totalWidth = leftBitmap.Width + spacing + rightBitmap.Width;
		int totalHeight = Math.Max(leftBitmap.Height, rightBitmap.Height);
		
		// The caller owns the returned bitmap and must dispose it. btn_copiadupla_Click does this
		// with a using block.
		Bitmap combinedBitmap = new Bitmap(totalWidth, totalHeight);
		
		// Clearing to white fills the 10-pixel gap and the area below the shorter image. Without
		// it those pixels stay transparent.
		using (Graphics gfx = Graphics.FromImage(combinedBitmap))
		{
			// Fundo branco
			gfx.Clear(Color.White);
			
			// Desenha a primeira imagem à esquerda
			gfx.DrawImage(leftBitmap, 0, 0);
			
			// Desenha a segunda imagem à direita com espaçamento
			gfx.DrawImage(rightBitmap, leftBitmap.Width + spacing, 0);
		}
		
		return combinedBitmap;
	}
	
	/// <summary>
	/// Evento para copiar ambas as imagens (panel3 e panel14) combinadas
	/// </summary>
	private void btn_copiadupla_Click(object sender, EventArgs e)
	{
		try
		{
			// Desativar flag para permitir atualização do StatusStrip
			DesativarFlagStatusStrip();
			
			// Captura o primeiro panel (HRN Atual)
			using (Bitmap bitmap1 = CapturePanel(panel3))
			{
				// Captura o segundo panel (HRN Residual)
				using (Bitmap bitmap2 = CapturePanel(panel14))
				{
					// Combina as duas imagens horizontalmente
					using (Bitmap combinedBitmap = CombineBitmapsHorizontally(bitmap1, bitmap2))
					{
						// Copia a imagem combinada para a área de transferência
						CopyImageToClipboard(combinedBitmap);
						
						// Exibe a informação via method atualizarStatusStrip
						AtualizarStatusStrip("✓ HRN Atual e Residual Copiado", Color.Green);
						// Clearing the second label keeps earlier text from staying next to the
						// confirmation.
						AtualizarStatusStrip2("");
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao copiar imagens combinadas: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
	
	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				// Position and EditValue are both set to 0 so the bar and its bound value agree.
				pg_probabilidade.Position = 0; // Limpa ProgressBarControl pg_probabilidade
				pg_probabilidade.EditValue = 0;
				label80.Text = ""; // Limpa o label 80
				
			}
		}
	}
	
	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit2_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				pg_fe.Position = 0; // Limpa ProgressBarControl pg_fe
				pg_fe.EditValue = 0;
				label73.Text = ""; // Limpa o label 73
				
			}
		}
	}
	
	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit3_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				pg_gs.Position = 0; // Limpa ProgressBarControl pg_gs
				pg_gs.EditValue = 0;
				label74.Text = ""; // Limpa o label 74
				label82.Text = ""; // Limpa o label 82
				
			}
		}
	}

	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit4_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				pg_np.Position = 0; // Limpa ProgressBarControl pg_np
				pg_np.EditValue = 0;
				label75.Text = ""; // Limpa o label 75
				label83.Text = ""; // Limpa o label 83
				
			}
		}
	}

	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit5_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				progressBarControl1.Position = 0; // Limpa ProgressBarControl progressBarControl1
				progressBarControl1.EditValue = 0;
				label79.Text = ""; // Limpa o label 79
				label87.Text = ""; // Limpa o label 87
				
			}
		}
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Calcula e atualiza o HRN Residual
		CalcularEAtualizarHRNResidual();
	}

	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit6_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				progressBarControl2.Position = 0; // Limpa ProgressBarControl progressBarControl2
				progressBarControl2.EditValue = 0;
				label78.Text = ""; // Limpa o label 78
				label86.Text = ""; // Limpa o label 86
				
			}
		}
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Calcula e atualiza o HRN Residual
		CalcularEAtualizarHRNResidual();
	}

	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit7_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				progressBarControl3.Position = 0; // Limpa ProgressBarControl progressBarControl3
				progressBarControl3.EditValue = 0;
				label77.Text = ""; // Limpa o label 77
				label85.Text = ""; // Limpa o label 85
				
			}
		}
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Calcula e atualiza o HRN Residual
		CalcularEAtualizarHRNResidual();
	}

	/// <summary>
	/// Evento para limpar a barra e os labels quando o combobox fica vazio
	/// </summary>
	private void ComboBoxEdit8_EditValueChanged(object sender, EventArgs e)
	{
		var combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
		if (combobox != null)
		{
			// Se não há valor selecionado, limpa os ProgressBarControls
			if (combobox.EditValue == null || string.IsNullOrEmpty(combobox.EditValue.ToString()))
			{
				progressBarControl4.Position = 0; // Limpa ProgressBarControl progressBarControl4
				progressBarControl4.EditValue = 0;
				label76.Text = ""; // Limpa o label 76
				label84.Text = ""; // Limpa o label 84
				
			}
		}
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Calcula e atualiza o HRN Residual
		CalcularEAtualizarHRNResidual();
	}
	
	/// <summary>
	/// Localiza pelo nome os Labels usados no cálculo do HRN Residual
	/// </summary>
	private void InicializarLabelsHRNResidual()
	{
		try
		{
			// Procura os labels pelo nome nos controles do formulário
			label37 = this.Controls.Find("label37", true).FirstOrDefault() as Label;
			label40 = this.Controls.Find("label40", true).FirstOrDefault() as Label;
		}
		catch (Exception)
		{
			// Silenciosamente ignora erros de inicialização opcional
		}
	}
	
	/// <summary>
	/// Calcula e atualiza o HRN Residual baseado nos 4 comboboxes do panel14
	/// </summary>
	private void CalcularEAtualizarHRNResidual()
	{
		try
		{
			// Inicializa os Labels se necessário
			if (label37 == null)
			{
				label37 = this.Controls.Find("label37", true).FirstOrDefault() as Label;
			}
			if (label40 == null)
			{
				label40 = this.Controls.Find("label40", true).FirstOrDefault() as Label;
			}
			
			// Usa o HRNCalculator para calcular e atualizar o display do HRN Residual
			Utils.HRNCalculator.CalcularHRNResidual(
				comboBoxEdit8,  // Probabilidade
				comboBoxEdit7,  // Frequência
				comboBoxEdit6,  // Severidade
				comboBoxEdit5,  // Número de Pessoas
				lbl_resultado_hrn_depois,  // Label para exibir o HRN residual
				panel15,        // Panel para cor do risco
				panel16,        // Panel para cor da avaliação
				null,           // lblInfo (não utilizado)
				label37,        // Label de resultado do cálculo residual
				label40         // Label de avaliação do risco residual
			);
		}
		catch (Exception)
		{
			// Silenciosamente ignora erros, comboboxes ainda não foram inicializados
		}
	}
	/// <summary>
	/// Null labels are skipped. The value label is reset to "0" and the other two to empty text.
	/// </summary>
	private void LimparLabelsHRN(Label labelValor, Label labelRisco, Label labelAvaliacao)
	{
		if (labelValor != null)
		{
			labelValor.Text = "0";
			labelValor.BackColor = SystemColors.Control;
			labelValor.ForeColor = SystemColors.ControlText;
		}
		
		if (labelRisco != null)
		{
			labelRisco.Text = "";
			labelRisco.BackColor = SystemColors.Control;
			labelRisco.ForeColor = SystemColors.ControlText;
			// Usa FontAutoSizeUtils para redimensionar o label com padrão
			Utils.FontAutoSizeUtils.AutoResizeFont(labelRisco);
		}
		
		if (labelAvaliacao != null)
		{
			labelAvaliacao.Text = "";
			labelAvaliacao.BackColor = SystemColors.Control;
			labelAvaliacao.ForeColor = SystemColors.ControlText;
			// Usa FontAutoSizeUtils para redimensionar o label com padrão
			Utils.FontAutoSizeUtils.AutoResizeFont(labelAvaliacao);
		}
	}
	
	private void btn_limpar_Click(object sender, EventArgs e)
	{
		// Limpa todos os comboboxes
		comboBoxEdit1.EditValue = null;
		comboBoxEdit1.Text = "";
		
		comboBoxEdit2.EditValue = null;
		comboBoxEdit2.Text = "";
		
		comboBoxEdit3.EditValue = null;
		comboBoxEdit3.Text = "";
		
		comboBoxEdit4.EditValue = null;
		comboBoxEdit4.Text = "";
		
		// Limpa as ProgressBar
		pg_probabilidade.Position = 0;
		pg_probabilidade.EditValue = 0;
		
		pg_fe.Position = 0;
		pg_fe.EditValue = 0;
		
		pg_gs.Position = 0;
		pg_gs.EditValue = 0;
		
		pg_np.Position = 0;
		pg_np.EditValue = 0;
		
		// Limpa labels relacionadas
		label80.Text = "";
		label74.Text = "";
		label82.Text = "";
		label75.Text = "";
		label83.Text = "";
		label73.Text = "";
		label81.Text = "";
		
		// Limpa labels HRN
		LimparLabelsHRN(lbl_resultado_hrn_antes, label35, label36);
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Recalcula HRN Atual para refletir a mudança
		Utils.HRNCalculator.CalcularHRNAtual(
			comboBoxEdit1,  // Probabilidade
			comboBoxEdit2,  // Frequência
			comboBoxEdit3,  // Severidade
			comboBoxEdit4,  // Número de Pessoas
			lbl_resultado_hrn_antes,  // Label para exibir o HRN calculado
			panel12,        // Panel para cor do risco
			panel11,        // Panel para cor da avaliação
			null          // Label de informações
		);
	}
	
	private void btn_limpar2_Click(object sender, EventArgs e)
	{
		// Limpa comboboxes do panel14 (HRN Residual)
		comboBoxEdit5.EditValue = null;
		comboBoxEdit5.Text = "";
		comboBoxEdit6.EditValue = null;
		comboBoxEdit6.Text = "";
		comboBoxEdit7.EditValue = null;
		comboBoxEdit7.Text = "";
		comboBoxEdit8.EditValue = null;
		comboBoxEdit8.Text = "";
		
		// Limpa ProgressBarControls do panel14
		progressBarControl1.Position = 0; // Limpa progressBarControl1
		progressBarControl1.EditValue = 0;
		
		progressBarControl2.Position = 0; // Limpa progressBarControl2
		progressBarControl2.EditValue = 0;
		
		progressBarControl3.Position = 0; // Limpa progressBarControl3
		progressBarControl3.EditValue = 0;
		
		progressBarControl4.Position = 0; // Limpa progressBarControl4
		progressBarControl4.EditValue = 0;
		
		// Limpa labels do panel14
		label79.Text = "";
		label87.Text = "";
		label78.Text = "";
		label86.Text = "";
		label77.Text = "";
		label85.Text = "";
		label76.Text = "";
		label84.Text = "";
		
		// Limpa labels HRN Residual
		LimparLabelsHRN(lbl_resultado_hrn_depois, label37, label40);
		
		// Atualiza o StatusStrip (voltando para o texto normal)
		AtualizarStatusStrip("Pronto");
		AtualizarStatusStrip2("");
		
		// Recalcula e atualiza o HRN Residual
		CalcularEAtualizarHRNResidual();
	}
	

	#endregion
	// ==================== MÉTODOS DE EXPORTAÇÃO ====================

	#region Métodos de Captura, Salvar e Copiar Imagens

	/// <summary>
	/// Captura a imagem de um panel em formato Bitmap
	/// </summary>
	private Bitmap CapturePanel(System.Windows.Forms.Panel panel)
	{
		if (panel == null)
			throw new ArgumentNullException(nameof(panel));

		// The bitmap matches the panel's current size. The caller owns it and disposes it with
		// using.
		Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
		panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
		return bitmap;
	}

	/// <summary>
	/// Copia uma imagem Bitmap para a área de transferência
	/// </summary>
	private void CopyImageToClipboard(Bitmap bitmap)
	{
		if (bitmap == null)
			throw new ArgumentNullException(nameof(bitmap));

		try
		{
			// Errors are reported here and not rethrown. The caller therefore goes on to show its
			// status message afterwards.
			Clipboard.SetImage(bitmap);
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao copiar imagem para área de transferência: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Abre um diálogo para salvar a imagem em arquivo
	/// </summary>
	private void SaveImageWithDialog(Bitmap bitmap, string defaultFileName = "imagem")
	{
		if (bitmap == null)
			throw new ArgumentNullException(nameof(bitmap));

		using (SaveFileDialog saveDialog = new SaveFileDialog
		{
			Title = "Salvar Imagem",
			FileName = defaultFileName,
			Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|Todos os arquivos (*.*)|*.*",
			FilterIndex = 1,
			DefaultExt = "png"
		})
		{
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Determina o formato de saída baseado na extensão escolhida
					string extension = System.IO.Path.GetExtension(saveDialog.FileName).ToLower();
					System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Png;

					switch (extension)
					{
						case ".jpg":
						case ".jpeg":
							imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
							break;
						case ".bmp":
							imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
							break;
						case ".gif":
							imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
							break;
						case ".png":
						default:
							imageFormat = System.Drawing.Imaging.ImageFormat.Png;
							break;
					}

					// The file is written in the format picked from the extension, not from the
					// filter index.
					bitmap.Save(saveDialog.FileName, imageFormat);
					MessageBox.Show("Imagem salva com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					MessageBox.Show($"Erro ao salvar imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}

	/// <summary>
	/// Evento para copiar a imagem do panel3 (HRN Atual) direto para área de transferência
	/// Sem exigir validação - copia mesmo vazio
	/// </summary>
	private void btn_copiar_Click(object sender, EventArgs e)
	{
		try
		{
			// Desativar flag para permitir atualização do StatusStrip
			DesativarFlagStatusStrip();
			
			using (Bitmap bitmap = CapturePanel(panel3))
			{
				CopyImageToClipboard(bitmap);
				
				// Exibe a informação via method atualizarStatusStrip
				AtualizarStatusStrip("✓ HRN Atual Copiado", Color.Green);
				AtualizarStatusStrip2("");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao copiar imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Evento para salvar a imagem do panel3 (HRN Atual) em arquivo com diálogo
	/// Sem exigir validação - salva mesmo vazio
	/// </summary>
	private void btn_salvar_Click(object sender, EventArgs e)
	{
		try
		{
			using (Bitmap bitmap = CapturePanel(panel3))
			{
				// This runs without checking the comboboxes, so an empty panel is saved as it is
				// shown.
				SaveImageWithDialog(bitmap, "hrn_atual");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao salvar imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Evento para copiar a imagem do panel14 (HRN Residual) direto para área de transferência
	/// Sem exigir validação - copia mesmo vazio
	/// </summary>
	private void btn_copiar2_Click(object sender, EventArgs e)
	{
		try
		{
			// Desativar flag para permitir atualização do StatusStrip
			DesativarFlagStatusStrip();
			
			using (Bitmap bitmap = CapturePanel(panel14))
			{
				CopyImageToClipboard(bitmap);
				
				// Exibe a informação via method atualizarStatusStrip
				AtualizarStatusStrip("✓ HRN Residual Copiado", Color.Green);
				AtualizarStatusStrip2("");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao copiar imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// Evento para salvar a imagem do panel14 (HRN Residual) em arquivo com diálogo
	/// Sem exigir validação - salva mesmo vazio
	/// </summary>
	private void btn_salvar2_Click(object sender, EventArgs e)
	{
		try
		{
			using (Bitmap bitmap = CapturePanel(panel14))
			{
				SaveImageWithDialog(bitmap, "hrn_residual");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao salvar imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
	#endregion

	#region Métodos de Eventos

	/// <summary>
	/// Evento para abrir vídeos NR12 pelo menu
	/// </summary>
	private void Menu_video_Click(object sender, EventArgs e)
	{ 
		try
		{
			// Any exception from opening the video is shown in a message box instead of
			// propagating.
			Utilities.VideoManager.OpenHrnVideo();
		}
		catch (Exception ex)
		{
			MessageBox.Show($"Erro ao abrir vídeo: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	#endregion

	#region Método AtualizarStatusStrip
	/// <summary>
	/// Atualiza o ToolStripStatusLabel1 do statusStrip1 com uma mensagem
	/// </summary>
	/// <param name="mensagem">Texto que será exibido na StatusStrip</param>
	public void AtualizarStatusStrip(string mensagem)
	{
		// Verificar se deve bloquear atualizações normais
		if (manterMensagemStatusStrip && mensagem == "Pronto")
		{
			return; // Não atualizar para "Pronto" se a flag estiver ativa
		}
		
		// Apenas altera o conteúdo do label se ele existir
		if (toolStripStatusLabel1 != null)
		{
			toolStripStatusLabel1.Text = mensagem;
			toolStripStatusLabel1.ForeColor = SystemColors.ControlText; // Cor padrão da StatusStrip
		}
	}
	
	/// <summary>
	/// Atualiza o ToolStripStatusLabel1 do statusStrip1 com uma mensagem e cor personalizada
	/// </summary>
	/// <param name="mensagem">Texto que será exibido na StatusStrip</param>
	/// <param name="cor">Cor do texto que será exibido</param>
	public void AtualizarStatusStrip(string mensagem, Color cor)
	{
		// Apenas altera o conteúdo do label se ele existir
		if (toolStripStatusLabel1 != null)
		{
			toolStripStatusLabel1.Text = mensagem;
			toolStripStatusLabel1.ForeColor = cor;
		}
	}

	/// <summary>
	/// Atualiza o ToolStripStatusLabel2 do statusStrip1 com uma mensagem
	/// </summary>
	/// <param name="mensagem">Texto que será exibido na StatusStrip</param>
	public void AtualizarStatusStrip2(string mensagem)
	{
		Utils.BarraStatusUtils.Atualizar(toolStripStatusLabel2, mensagem, Color.Black); // Cor padrão para label 2
	}
	
	/// <summary>
	/// Atualiza o ToolStripStatusLabel2 do statusStrip1 com uma mensagem e cor personalizada
	/// </summary>
	/// <param name="mensagem">Texto que será exibido na StatusStrip</param>
	/// <param name="cor">Cor do texto que será exibido</param>
	public void AtualizarStatusStrip2(string mensagem, Color cor)
	{
		Utils.BarraStatusUtils.Atualizar(toolStripStatusLabel2, mensagem, cor);
	}
	
	/// <summary>
	/// Desativa a flag que mantém mensagens no StatusStrip
	/// </summary>
	public void DesativarFlagStatusStrip()
	{
		manterMensagemStatusStrip = false;
	}

	#endregion

	#region Métodos de Justificativas para ComboBoxes

	/// <summary>
	/// Obtém a justificativa do risco para cada combobox selecionado
	/// </summary>
	/// <param name="comboBoxNumber">Número do combobox</param>
	/// <param name="selectedIndex">Índice selecionado</param>
	/// <returns>Justificativa do risco</returns>
	private string ObterJustificativaComboBox(int comboBoxNumber, int selectedIndex)
	{
		// The meaning of selectedIndex depends on the content type. The index must follow the item
		// order of the combobox of that type.
		int tipoConteudo = ObterTipoConteudoComboBox(comboBoxNumber);
		
		// Type 0, an unknown combobox number, returns the generic "not identified" text.
		switch (tipoConteudo)
		{
			case 1: // Probabilidade de Ocorrência
				switch (selectedIndex)
				{
					case 0:
						return "0,033 - Quase impossível: Praticamente não acontece, exigiria várias falhas ao mesmo tempo, acesso raríssimo e proteções eficazes.";

					case 1:
						return "1 - Muito improvável: Muito raro no dia a dia, só com erro incomum, com proteções adequadas presentes.";

					case 2:
						return "1,5 - Improvável: Pouco provável, pode ocorrer com distração ou desvio pontual, com proteções parciais.";

					case 3:
						return "2 - Possível: Pode acontecer nas rotinas normais, mais comum em ajustes ou limpeza, controles limitados.";

					case 4:
						return "5 - Fortuito: Acontece de vez em quando, já houve registros esporádicos, uso irregular das proteções.";

					case 5:
						return "8 - Provável: Ocorre com frequência, exposição repetida à área de risco, difícil evitar a tempo.";

					case 6:
						return "10 - Muito provável: Quase certo com a rotina atual, falhas recorrentes, controles só administrativos.";

					case 7:
						return "15 - Certamente: Irá acontecer se nada mudar, ausência de proteção eficaz e falhas conhecidas.";

					// Probability has indices 0–7. Any other index, including -1 for no selection,
					// gives this text.
					default:
						return "Seleção inválida.";
				}

			case 2: // Frequência de Exposição
				switch (selectedIndex)
				{
					case 0:
						return "0,5 - Anualmente: Exposição muito rara, manutenção eventual, uma vez por ano.";

					case 1:
						return "1 - Mensalmente: Exposição pouco frequente, tarefas mensais ou periódicas.";

					case 2:
						return "1,5 - Semanalmente: Exposição ocasional, contato algumas vezes por semana.";

					case 3:
						return "2,5 - Diariamente: Exposição frequente, risco todos os dias de trabalho.";

					case 4:
						return "4 - Em termos de hora: Exposição muito frequente, várias vezes por dia.";

					case 5:
						return "5 - Constantemente: Exposição contínua, área de risco todo o turno.";

					// Frequency has only indices 0–5.
					default:
						return "Seleção inválida.";
				}

			case 3: // Severidade do Dano
				switch (selectedIndex)
				{
					case 0:
						return "0,1 - Arranhão/Contusão leve: Lesões superficiais, primeiros socorros, sem afastamento.";

					case 1:
						return "0,5 - Laceração/Problemas leves: Cortes que podem requerer sutura, baixa incapacidade.";

					case 2:
						return "1 - Fratura ossos pequenos: Fratura com dor temporária, atendimento médico, baixo risco.";

					case 3:
						return "2 - Fratura ossos grandes: Fratura com incapacidade, possível internação, cirurgia.";

					case 4:
						return "4 - Fratura/Enfermidade grave: Lesão séria, cirurgia, reabilitação longa, sequelas.";

					case 5:
						return "6 - Perda membro/olho: Dano irreversível, incapacidade permanente, alto impacto.";

					case 6:
						return "8 - Perda dois membros: Danos múltiplos, limitação severa, graves impactos.";

					case 7:
						return "15 - Fatalidade: Morte decorrente do evento, pior desfecho, investigação.";

					default:
						return "Seleção inválida.";
				}

			case 4: // Número de Pessoas Expostas
				switch (selectedIndex)
				{
					case 0:
						return "1 - 1-2 Pessoas: Exposição individual ou dupla ao risco.";

					case 1:
						return "2 - 3-7 Pessoas: Pequeno grupo exposto ao risco.";

					case 2:
						return "4 - 8-15 Pessoas: Grupo médio com exposição controlada.";

					case 3:
						return "8 - 16-50 Pessoas: Grande grupo, risco significativo.";

					case 4:
						return "12 - Mais de 50 Pessoas: Grande número, gestão rigorosa.";

					// The number of people has only indices 0–4.
					default:
						return "Seleção inválida.";
				}

			default:
				return "ComboBox não identificado.";
		}
	}

	/// <summary>
	/// Obtém o tipo de conteúdo de um ComboBox baseado em seu número
	/// </summary>
	/// <param name="comboBoxNumber">Número do ComboBox</param>
	/// <returns>Tipo de conteúdo (1-4)</returns>
	private int ObterTipoConteudoComboBox(int comboBoxNumber)
	{
		// Current and residual comboboxes pair up mirror-wise: 1↔8, 2↔7, 3↔6, 4↔5. Each pair
		// shares one content type.
		switch (comboBoxNumber)
		{
			case 1: // comboBoxEdit1 - Probabilidade de Ocorrência
			case 8: // comboBoxEdit8 - Probabilidade Residual
				return 1;
				
			case 2: // comboBoxEdit2 - Frequência de Exposição
			case 7: // comboBoxEdit7 - Frequência Residual
				return 2;
				
			case 3: // comboBoxEdit3 - Severidade do Dano
			case 6: // comboBoxEdit6 - Severidade Residual
				return 3;
				
			case 4: // comboBoxEdit4 - Número de Pessoas Expostas
			case 5: // comboBoxEdit5 - Número de Pessoas Residual
				return 4;
				
			default:
				// Numbers outside 1–8 return 0, which ObterJustificativaComboBox treats as
				// unknown.
				return 0; // Tipo desconhecido
		}
	}

	#endregion
}
