using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Gestao.Utils;
using Gestao.View;
using System.Windows.Forms;
using System.Text.Json;
using DevExpress.XtraReports.UI;

namespace Gestao.View.apps_nr13
{
    public partial class FormApp_nr13_vasos_pressao : XtraForm
    {
        private ComboBoxEdit comboBoxEdit1;
        private CheckEdit checkTrocadorPlacas;
        private CheckEdit checkAcumuladores;
        private CheckEdit checkOcupacaoHumana;
        private CheckEdit checkSistemaAuxiliar;
        private CheckEdit checkFibraVidro;
        private CheckEdit checkSemCodigos;
        private CheckEdit checkVasoSubmarino;
        private CheckEdit checkPanelasCoccao;
        private CheckEdit checkCriogenico;
        private CheckEdit checkSobVacuo;
        private CheckEdit checkApenasVacuo;
        private CheckEdit checkDiametroInterno;
        private ComboBoxEdit comboUnidadeVolume;
        private TextEdit textVolume;
        private ComboBoxEdit comboUnidadePmo;
        private TextEdit textPmo;
        private ComboBoxEdit comboFluidoTrabalho;
        private GroupControl groupResultados;
        private TextEdit textPrazoSemSpie;
        private TextEdit textPrazoComSpie;
        private TextEdit textVisualExternoCOMSpie;
        private TextEdit textVisualInternoComSpie;
        private TextEdit textVisualExternoSemSpie;
        private TextEdit textVisualInternoSemSpie;
        private TextEdit textPvMpa;
        private DevExpress.XtraEditors.TextEdit textPvKpa;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabelNr13;
        private ToolStripStatusLabel statusLabelMessage1;
        private DevExpress.XtraEditors.DateEdit dateVisualInternoSemSpie;
        private DevExpress.XtraEditors.DateEdit dateVisualExternoSemSpie;
        private DevExpress.XtraEditors.DateEdit dateVisualInternoComSpie;
        private DevExpress.XtraEditors.DateEdit dateVisualExternoComSpie;
        private MemoEdit memoResultado;

        // Método para atualizar status bar para casos de exclusão de vaso
        private void AtualizarStatusBarParaVasoPortatil(string tipoInstalacao)
        {
            // Configurar status bar - não enquadrado na NR-13
            statusLabelMessage1.Text = "🔶 Não enquadrado na NR-13";
            // The orange text on a pale yellow bar marks the out-of-scope state; other states are
            // expected to set their own colours on the same two controls.
            statusLabelMessage1.ForeColor = System.Drawing.Color.DarkOrange;
            statusStrip1.BackColor = System.Drawing.Color.LightGoldenrodYellow;

            // Atualizar informações NR13
            string equipamentoNormalizado = tipoInstalacao == "Portátil" ? "Recipiente portátil" : "Recipiente transportável";
            // Category, GPR and class are shown as "--" because no classification is computed for
            // equipment outside the scope.
            statusLabelNr13.Text = "NR13 : " + equipamentoNormalizado + " | Categoria: -- | GPR: -- | Classe: --";
        }

        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            var tipoInstalacao = comboBoxEdit1.Text?.Trim() ?? "";

            // Verificar se é portátil ou transportável (sempre não enquadra na NR-13)
            bool isPortatil = tipoInstalacao == "Portátil" || tipoInstalacao == "Transportáveis";

            // Verificar se o vaso está excluído do escopo
            bool isExcluido = VerificarSeVasoEstaExcluido();

            // Width under 1000 is taken as the collapsed first-run state; setting it to 943 keeps
            // it below 1000, so every click re-enters this branch and the else branch is never
            // reached after this assignment.
            if (this.Width < 1000)
            {
                // Primeira vez: expande o formulário e centraliza antes de executar qualquer cálculo
                this.Width = 943;
                this.StartPosition = FormStartPosition.CenterScreen;
                groupResultados.Visible = true;
                // ExecutarCalculo always runs here, even for vessels that will also get the
                // detailed view, so the memo is rewritten first and then handed to
                // MostrarResultadosDetalhados.
                ExecutarCalculo();

                // Se não for portátil/transportável E não estiver excluído, mostra os resultados detalhados
                if (!isPortatil && !isExcluido)
                {
                    MostrarResultadosDetalhados();
                }
            }
            else
            {
                // Como o formulário já está expandido
                if (isPortatil || isExcluido)
                {
                    // Portátil/Transportável ou Excluído: executa o cálculo de exclusão
                    ExecutarCalculo();
                }
                else
                {
                    // Outros tipos: mostra os resultados detalhados
                    MostrarResultadosDetalhados();
                }
            }
        }

        private bool VerificarSeVasoEstaExcluido()
        {
            string tipoFluido = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
            FluidClass fluidClass = string.IsNullOrEmpty(tipoFluido) ? FluidClass.D : ClassificacaoNR13.ClassificarFluido(tipoFluido);
            return ClassificacaoNR13.IsExcluidoEscopoNR13(
                checkDiametroInterno.Checked ? (double?)149 : null,
                checkFibraVidro.Checked,
                checkSistemaAuxiliar.Checked,
                checkOcupacaoHumana.Checked,
                checkAcumuladores.Checked,
                checkTrocadorPlacas.Checked,
                checkVasoSubmarino.Checked,
                checkPanelasCoccao.Checked,
                checkApenasVacuo.Checked,
                0,
                fluidClass);
        }

        private void ExecutarCalculo()
        {
            try
            {
                // Limpar o resultado anterior
                memoResultado.Text = "";

                // Verificar se é portátil ou transportável (sempre não enquadra na NR-13)
                var tipoInstalacao = comboBoxEdit1.Text?.Trim() ?? "";
                // Portable and transportable equipment is checked before the exclusion checkboxes,
                // so ticked exclusions are ignored and never appear in this report.
                if (tipoInstalacao == "Portátil" || tipoInstalacao == "Transportáveis")
                {
                    var equipamentoNormalizado = tipoInstalacao == "Portátil" ? "Recipiente portátil" : "Recipiente transportável";

                    memoResultado.Text = $"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
                        $"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                        $"## 1. Enquadramento no escopo\n" +
                        $"- **Não enquadrado na NR-13**\n" +
                        $"- {equipamentoNormalizado}\n" +
                        $"- Base legal: NR-13, item 13.2.2(a)\n\n" +
                        $"## 2. Dados operacionais\n" +
                        $"- Tipo de instalação: **{tipoInstalacao}**\n\n" +
                        $"## 3. Conclusão\n" +
                        $"- **Não enquadrado na NR-13**\n" +
                        $"- O equipamento não se enquadra no escopo da NR-13 por ser {equipamentoNormalizado.ToLower()}\n" +
                        $"- Não há prazos de inspeção definidos pela NR-13 para este equipamento\n" +
                        $"- Recomenda-se seguir boas práticas de manutenção e inspeção conforme recomendações do fabricante\n\n" +
                        $"## 4. Base legal consultada\n" +
                        $"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n" +
                        $"Item utilizado: campo de aplicação (exclusão de recipientes portáteis e transportáveis).";
                    AtualizarStatusBarParaVasoPortatil(tipoInstalacao);
                    // Returning here skips the exclusion list, PV and category, leaving the PV
                    // fields with whatever they last held.
                    return;
                }

                // Verificar exclusões do vaso primeiro
                if (VerificarSeVasoEstaExcluido())
                {
                    // Construir lista de exclusões marcadas
                    var excluidos = new List<string>();

                    // Verificar cada controle marcado e obter sua justificativa
                    string motivo;
                    // Only these eight checkboxes contribute justifications; checkSobVacuo,
                    // checkCriogenico, checkPanelasCoccao and checkSemCodigos are never looked up
                    // even when VerificarSeVasoEstaExcluido reports an exclusion.
                    if (checkDiametroInterno.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkDiametroInterno.Name, out motivo))
                        excluidos.Add(motivo);

                    string motivo2;
                    if (checkFibraVidro.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkFibraVidro.Name, out motivo2))
                        excluidos.Add(motivo2);

                    string motivo3;
                    if (checkSistemaAuxiliar.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkSistemaAuxiliar.Name, out motivo3))
                        excluidos.Add(motivo3);

                    string motivo4;
                    if (checkOcupacaoHumana.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkOcupacaoHumana.Name, out motivo4))
                        excluidos.Add(motivo4);

                    string motivo5;
                    if (checkAcumuladores.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkAcumuladores.Name, out motivo5))
                        excluidos.Add(motivo5);

                    string motivo6;
                    if (checkTrocadorPlacas.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkTrocadorPlacas.Name, out motivo6))
                        excluidos.Add(motivo6);

                    string motivo7;
                    if (checkVasoSubmarino.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkVasoSubmarino.Name, out motivo7))
                        excluidos.Add(motivo7);

                    string motivo8;
                    if (checkApenasVacuo.Checked && Nr13NaoAplica.Justificativa.TryGetValue(checkApenasVacuo.Name, out motivo8))
                        excluidos.Add(motivo8);

                    // Relatório de ESCOPO - estilo reutilizado para consistência
                    memoResultado.AppendText($"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\nPortaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n## 1. Enquadramento no escopo\n");
                    // If no checked box has a dictionary entry, the scope section is written with
                    // no bullet lines, yet the conclusion still states the vessel is out of scope.
                    foreach (var justificativa in excluidos)
                    {
                        memoResultado.AppendText($"- **{justificativa}**\n");
                    }
                    // AppendText is used because the memo was cleared at the start of the method;
                    // the header, the bullets and this closing block must be appended in this
                    // order.
                    memoResultado.AppendText($"\n## 2. Conclusão\n- **Não enquadra no escopo da NR-13**\n- Não é necessário seguir os requisitos da NR-13 para este equipamento\n\n## 3. Base legal consultada\nNR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n");

                    return; // Sair do método se o vaso estiver excluído
                }

                // Se não estiver excluído, continuar com o cálculo normal
                List<string> caracteristicasIdentificadas = new List<string>();

                // Adicionar informações sobre as características marcadas
                if (checkDiametroInterno.Checked)
                    caracteristicasIdentificadas.Add("• Diâmetro interno menor que 150mm - Categoria especial");
                if (checkApenasVacuo.Checked)
                    caracteristicasIdentificadas.Add("• Operação apenas sob vácuo - Categoria reduzida");
                if (checkSobVacuo.Checked)
                    caracteristicasIdentificadas.Add("• Operação sob vácuo - Requer inspeção especial");
                if (checkCriogenico.Checked)
                    caracteristicasIdentificadas.Add("• Temperatura criogênica - Material especial requerido");
                if (checkPanelasCoccao.Checked)
                    caracteristicasIdentificadas.Add("• Panela de cocção - Categoria doméstica");
                if (checkVasoSubmarino.Checked)
                    caracteristicasIdentificadas.Add("• Vaso submarino - Categoria offshore");
                if (checkSemCodigos.Checked)
                    caracteristicasIdentificadas.Add("• Construído sem códigos - Requer avaliação especial");
                if (checkFibraVidro.Checked)
                    caracteristicasIdentificadas.Add("• Fibra de vidro - Categoria não metálica");
                if (checkSistemaAuxiliar.Checked)
                    caracteristicasIdentificadas.Add("• Sistema auxiliar - Categoria simplificada");
                if (checkOcupacaoHumana.Checked)
                    caracteristicasIdentificadas.Add("• Ocupação humana - Categoria crítica");
                if (checkAcumuladores.Checked)
                    caracteristicasIdentificadas.Add("• Acumulador hidráulico - Categoria específica");
                if (checkTrocadorPlacas.Checked)
                    caracteristicasIdentificadas.Add("• Trocador de placas - Categoria especial");

                // Obter o fluido de trabalho selecionado
                string fluidoSelecionado = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
                string pmoText = textPmo.EditValue?.ToString() ?? textPmo.Text;
                string volumeText = textVolume.EditValue?.ToString() ?? textVolume.Text;

                // Obter valores numéricos
                double pmoValue;
                double volumeValue;
                
                // A failed parse leaves the value at 0, and the classification then runs on zero
                // rather than stopping. Commas become dots so "1,5" parses as 1.5 under the
                // invariant culture; text holding both separators, such as "1.000,5", becomes
                // "1.000.5" and fails.
                double.TryParse(pmoText.Replace(",", "."), System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out pmoValue);
                
                double.TryParse(volumeText.Replace(",", "."), System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out volumeValue);

                // Calcular a categoria
                var (classe, grupoRisco, categoria) = Gestao.Utils.ClassificacaoNR13.DeterminarCategoria(fluidoSelecionado, pmoValue, volumeValue);
                
                // Calcular o produto pressão x volume (PV)
                CalcularPV(); // Chama o método que já calcula PV em diferentes unidades
                
                // Obter unidade selecionada para exibição adequada
                string unidadePressao = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
                string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
                
                // Calcular o PV para display
                try {
                    // Converter para unidades padrão
                    var unidadePressaoEnum = ConversaoUnidades.StringParaUnidadePressao(unidadePressao);
                    var unidadeVolumeEnum = ConversaoUnidades.StringParaUnidadeVolume(unidadeVolume);
                    
                    // Calcular PV em diferentes unidades
                    double pv = ConversaoUnidades.CalcularPV_MPa_m3(pmoValue, unidadePressaoEnum, volumeValue, unidadeVolumeEnum);
                    // pv and kpa are computed but not used after this block; any exception from
                    // unit parsing is swallowed so the report below is still written.
                    double kpa = ConversaoUnidades.CalcularPV_kPa_m3(pmoValue, unidadePressaoEnum, volumeValue, unidadeVolumeEnum);
                    
                } 
                catch (Exception) {
                    // Em caso de erro no cálculo do PV, continuamos sem ele
                }

                // Exibir resultados mais detalhados
                memoResultado.Text = "CARACTERÍSTICAS IDENTIFICADAS:\n" +
                    string.Join("\n", caracteristicasIdentificadas) + "\n\n" +
                    "DADOS OPERACIONAIS:\n" +
                    $"• Fluído: {fluidoSelecionado}\n" +
                    $"• P.M.O: {pmoText} {unidadePressao}\n" +
                    $"• Volume: {volumeText} {unidadeVolume}";
            }
            catch (Exception ex)
            {
                // Any other exception ends the calculation with a dialog, and the memo keeps
                // whatever was written before the failure.
                MessageBox.Show("Erro durante o cálculo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void CalcularDatasInspecao()
        {
        }
        
        /// <summary>
        /// Executa o cálculo PV automaticamente quando os valores relevantes são alterados
        /// </summary>
        private void CalcularPVAutomatico(object sender, EventArgs e)
        {
            // Obter as unidades selecionadas
            string unidadePmo = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
            string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
            
            // Verificar se as unidades foram selecionadas
            if (string.IsNullOrEmpty(unidadePmo) || string.IsNullOrEmpty(unidadeVolume))
            {
                // Se alguma das unidades não for selecionada, exibe mensagem solicitando
                textPvMpa.EditValue = "Selecione as unidades";
                textPvKpa.EditValue = "Selecione as unidades";
                return;
            }

            // Se as unidades estiverem selecionadas, calcula o PV
            CalcularPV();
            
            // Atualiza automaticamente a classificação imediatamente após o cálculo do PV
            CalcularClassificacaoEmTempoReal(sender, e);
            
            // Limpar os campos de próxima inspeção e datas relacionadas
            // para que o prazo seja recalculado com o cálculo completo quando o botão Calcular for pressionado
            LimparCamposPrazosEDatas();
            
            // Limpar o campo resultado para não exibir relatório completo automaticamente
            memoResultado.Text = "";
        }
        
        /// <summary>
        /// Limpa os campos de próxima inspeção e datas relacionadas
        /// </summary>
        private void LimparCamposPrazosEDatas()
        {
            
            // Only the deadline text fields and the four DateEdit controls are reset here; the PV
            // fields and the memo are left to the callers.
            textPrazoSemSpie.Text = "";
            
            textPrazoComSpie.Text = "";
            
            
            textVisualExternoSemSpie.Text = "";
            
            textVisualInternoSemSpie.Text = "";
            
            textVisualExternoCOMSpie.Text = "";
            
            textVisualInternoComSpie.Text = "";
            
            
            // Limpar os campos de data
            
            dateVisualExternoSemSpie.EditValue = null;
            
            dateVisualInternoSemSpie.EditValue = null;
            
            dateVisualExternoComSpie.EditValue = null;
            
            dateVisualInternoComSpie.EditValue = null;
        }

        private void CalcularPV()
        {
            // Obtém as unidades selecionadas
            string unidadePmo = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
            string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
            
            // Se não estiverem ambas selecionadas, não faz o cálculo
            if (string.IsNullOrEmpty(unidadePmo) || string.IsNullOrEmpty(unidadeVolume))
            {
                textPvMpa.EditValue = "";
                textPvKpa.EditValue = "";
                return;
            }
            
            // Obtém os valores numéricos dos campos
            double pmoValue = 0;
            
            // Processar valor PMO - apenas extraindo o valor numérico, ignorando o multiplicador
            string pmoText = textPmo.EditValue?.ToString() ?? textPmo.Text;
            
            System.Console.WriteLine($"Texto PMO antes da conversão: '{pmoText}'");
            
            // Verificar se o texto contém o caractere 'x' (formato "valor x multiplicador")
            if (pmoText.Contains("x") || pmoText.Contains("X"))
            {
                // Dividir o texto pelo caractere 'x' e pegar apenas o primeiro valor
                string[] partes = pmoText.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                
                // When the split does not give exactly two parts, for example "x5" or "2x3x4",
                // pmoValue stays 0 and execution falls out of both branches without computing PV
                // or touching the fields.
                if (partes.Length == 2)
                {
                    // Tentar converter apenas o primeiro valor (antes do 'x')
                    if (double.TryParse(partes[0].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double valorNumerico) &&
                        double.TryParse(partes[1].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double multiplicador))
                    {
                        // Apenas usar o valor sem multiplicar pela potência
                        pmoValue = valorNumerico;
                        
                        System.Console.WriteLine($"Detectado formato 'valor x multiplicador', usando apenas o valor: {pmoValue}");
                    }
                    else
                    {
                        // Não foi possível converter os valores
                        return;
                    }
                }
            }
            else
            {
                // Tentar converter o texto diretamente para double
                if (double.TryParse(pmoText.Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out double valorPmo))
                {
                    System.Console.WriteLine($"Valor PMO após conversão para double: {valorPmo}");
                    
                    // Usar o valor diretamente sem multiplicadores
                    pmoValue = valorPmo;
                    
                    // Debug adicional
                    System.Console.WriteLine($"DEBUG: pmoText original = '{pmoText}'");
                    System.Console.WriteLine($"DEBUG: pmoText após Replace = '{pmoText.Replace(',', '.')}'");
                    
                    // Processamento completo das unidades
                    Gestao.Utils.ConversaoUnidades.UnidadePressao unidadePressaoEnum;
                    try {
                        unidadePressaoEnum = Gestao.Utils.ConversaoUnidades.StringParaUnidadePressao(unidadePmo);
                        // Também logar no console
                        System.Console.WriteLine($"Valor PMO original: {pmoValue}, Unidade: {unidadePmo}");
                    }
                    catch (System.ArgumentException) {
                        // Se a unidade não for reconhecida, usa MPa como padrão
                        unidadePressaoEnum = Gestao.Utils.ConversaoUnidades.UnidadePressao.MPa; 
                        System.Console.WriteLine("Unidade não reconhecida, usando MPa como padrão");
                    }
                    
                    // Processar valor Volume - apenas extraindo o valor numérico, ignorando o multiplicador
                    double volumeValue = 0.0;
                    string volumeText = textVolume.EditValue?.ToString() ?? textVolume.Text;
                    
                    System.Console.WriteLine($"Texto Volume antes da conversão: '{volumeText}'");
                    
                    // Verificar se o texto contém o caractere 'x' (formato "valor x multiplicador")
                    if (volumeText.Contains("x") || volumeText.Contains("X"))
                    {
                        // Dividir o texto pelo caractere 'x' e pegar apenas o primeiro valor
                        string[] partesVolume = volumeText.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                        
                        if (partesVolume.Length == 2)
                        {
                            // Tentar converter apenas o primeiro valor (antes do 'x')
                            if (double.TryParse(partesVolume[0].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                                System.Globalization.CultureInfo.InvariantCulture, out double valorNumerico) &&
                                double.TryParse(partesVolume[1].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                                System.Globalization.CultureInfo.InvariantCulture, out double multiplicador))
                            {
                                // Apenas usar o valor sem multiplicar pela potência
                                volumeValue = valorNumerico;
                                
                                System.Console.WriteLine($"Detectado formato 'valor x multiplicador' para volume, usando apenas o valor: {volumeValue}");
                            }
                        }
                        
                        // Formato com multiplicador não segue para o cálculo do PV
                        return;
                    }
                    else
                    {
                        // Tentar converter o texto diretamente para double
                        if (double.TryParse(volumeText.Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                            System.Globalization.CultureInfo.InvariantCulture, out double valorVolume))
                        {
                            System.Console.WriteLine($"Valor Volume após conversão para double: {valorVolume}");
                            
                            // Usar o valor diretamente sem multiplicadores
                            volumeValue = valorVolume;
                            
                            // Debug adicional
                            System.Console.WriteLine($"DEBUG: volumeText original = '{volumeText}'");
                            System.Console.WriteLine($"DEBUG: volumeText após Replace = '{volumeText.Replace(',', '.')}'");
                        }
                        else
                        {
                            // Não foi possível converter o valor
                            textPvMpa.EditValue = "";
                            textPvKpa.EditValue = "";
                            return;
                        }
                    }
                    
                    // Processamento completo das unidades
                    Gestao.Utils.ConversaoUnidades.UnidadeVolume unidadeVolumeEnum;
                    try {
                        unidadeVolumeEnum = Gestao.Utils.ConversaoUnidades.StringParaUnidadeVolume(unidadeVolume);
                        // Também logar no console
                        System.Console.WriteLine($"Valor Volume original: {volumeValue}, Unidade: {unidadeVolume}");
                    }
                    catch (System.ArgumentException) {
                        // Se a unidade não for reconhecida, usa m³ como padrão
                        unidadeVolumeEnum = Gestao.Utils.ConversaoUnidades.UnidadeVolume.M3;
                    }
                    
                    // Convertendo os valores para as unidades base (Pa e MPa)
                    double pmoPascal = Gestao.Utils.ConversaoUnidades.ConverterPressaoParaPascal(pmoValue, unidadePressaoEnum);
                    System.Console.WriteLine($"Valor em Pascal após conversão: {pmoPascal}");
                    
                    double pmoMPa = Gestao.Utils.ConversaoUnidades.ConverterPressao(pmoValue, unidadePressaoEnum, Gestao.Utils.ConversaoUnidades.UnidadePressao.MPa);
                    System.Console.WriteLine($"DEBUG: pmo = {pmoValue}, unidadePressao = {unidadePressaoEnum}");
                    System.Console.WriteLine($"Valor em MPa após conversão: {pmoMPa}");
                    
                    System.Console.WriteLine($"DEBUG: volume = {volumeValue}, unidadeVolume = {unidadeVolumeEnum}");
                    
                    // Calcular PV em MPa.m³ e kPa.m³ usando valores originais e unidades selecionadas
                    double pvMpa = Gestao.Utils.ConversaoUnidades.CalcularPV_MPa_m3(pmoValue, unidadePressaoEnum, volumeValue, unidadeVolumeEnum);
                    double pvKpa = Gestao.Utils.ConversaoUnidades.CalcularPV_kPa_m3(pmoValue, unidadePressaoEnum, volumeValue, unidadeVolumeEnum);
                    
                    System.Console.WriteLine($"Resultado PV: {pvMpa} MPa.m³, {pvKpa} kPa.m³");
                    
                    // Atualizar os campos de resultado usando EditValue para compatibilidade
                    textPvMpa.EditValue = pvMpa.ToString("0.00").Replace(".", ",");
                    textPvKpa.EditValue = pvKpa.ToString("0.00").Replace(".", ",");
                }
                else
                {
                    // Se a conversão falhar, limpar os campos
                    textPvMpa.EditValue = "";
                    textPvKpa.EditValue = "";
                }
            }
        }
        
        #region Métodos auxiliares para classificação
        
        /// <summary>
        /// Obtém classe do fluido, grupo de risco e categoria a partir dos valores informados.
        /// </summary>
        private (string classe, string grupoRisco, string categoria) ObterInfoClassificacao()
        {
            string fluidoSelecionado = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
            string pmoText = textPmo.EditValue?.ToString() ?? textPmo.Text;
            string volumeText = textVolume.EditValue?.ToString() ?? textVolume.Text;
            string unidadePmo = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
            string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
            
            // Verificar se as unidades foram selecionadas
            if (string.IsNullOrEmpty(unidadePmo) || string.IsNullOrEmpty(unidadeVolume))
            {
                // Se alguma das unidades não for selecionada, retorna valores vazios
                return ("", "", "");
            }
            
            // Obter os valores numéricos
            double pmoValue = 0;
            double volumeValue = 0;
            
            // PMO: extrair apenas o valor numérico, ignorando multiplicador
            // Dividimos o texto para sempre pegar apenas o primeiro valor (o número antes do "x")
            if (pmoText.Contains("x") || pmoText.Contains("X"))
            {
                string[] partes = pmoText.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                // Unlike CalcularPV, the multiplier format is accepted here and the leading number
                // is used, so the category can be computed while the PV fields stay blank.
                if (partes.Length == 2 && 
                    double.TryParse(partes[0].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double valorNumerico) &&
                    double.TryParse(partes[1].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double multiplicador))
                {
                    // Apenas usar o valor sem multiplicar pela potência
                    pmoValue = valorNumerico;
                }
            }
            else
            {
                // A failed parse leaves 0, and classification proceeds with a zero pressure or
                // volume.
                double.TryParse(pmoText.Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out pmoValue);
            }
            
            // Volume: extrair apenas o valor numérico, ignorando multiplicador
            if (volumeText.Contains("x") || volumeText.Contains("X"))
            {
                string[] partes = volumeText.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                if (partes.Length == 2 && 
                    double.TryParse(partes[0].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double valorNumerico) &&
                    double.TryParse(partes[1].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                        System.Globalization.CultureInfo.InvariantCulture, out double multiplicador))
                {
                    // Apenas usar o valor sem multiplicar pela potência
                    volumeValue = valorNumerico;
                }
            }
            else
            {
                double.TryParse(volumeText.Replace(',', '.'), System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out volumeValue);
            }
            
            // Converter para as unidades base para cálculo da categoria (MPa e m³)
            try {
                var unidadePressaoEnum = Gestao.Utils.ConversaoUnidades.StringParaUnidadePressao(unidadePmo);
                var unidadeVolumeEnum = Gestao.Utils.ConversaoUnidades.StringParaUnidadeVolume(unidadeVolume);
                
                // Values are normalised before classification: 500 kPa with 2000 L becomes 0.5 MPa
                // and 2 m³, giving a product of 1.0 MPa·m³.
                double pmoMPa = Gestao.Utils.ConversaoUnidades.ConverterPressao(pmoValue, unidadePressaoEnum, Gestao.Utils.ConversaoUnidades.UnidadePressao.MPa);
                double volumeM3 = Gestao.Utils.ConversaoUnidades.ConverterVolume(volumeValue, unidadeVolumeEnum, Gestao.Utils.ConversaoUnidades.UnidadeVolume.M3);

                // Determinar a categoria usando a lógica atualizada
                var (classe, grupoRisco, categoria) = Gestao.Utils.ClassificacaoNR13.DeterminarCategoria(fluidoSelecionado, pmoMPa, volumeM3);
                
                return (classe, grupoRisco, categoria);
            }
            catch (System.ArgumentException) {
                // Se ocorrer erro no processamento das unidades, retorna valores vazios
                return ("", "", "");
            }
        }
        
        #endregion
    }
}
