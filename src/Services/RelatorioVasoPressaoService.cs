/*
 * Builds an A4 portrait DevExpress report that documents an NR-13 pressure-vessel classification
 * and shows it in a modal preview. The values are computed by the caller and the report only lays
 * them out. VisualizarRelatorio passes every argument unchanged to CriarRelatorio, which writes
 * all text top to bottom into a single detail band. The only layout state is a running vertical
 * offset, posY: each helper places a label at posY and returns the offset for the next element, so
 * the order of calls is the print order. Sections are shown or skipped from the flags, and the
 * section number advances only for sections that are printed.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Gestao.Services
{
    /// <summary>
    /// Holds no state, so each call builds a fresh report and one instance can serve any number of
    /// previews.
    /// </summary>
    public class RelatorioVasoPressaoService
    {
        /// <summary>
        /// Derives nothing itself: conversions, class, GPR, category, deadlines and next due dates
        /// must already be computed. Null deadlines or dates are printed as undefined or left out,
        /// not rejected.
        /// </summary>
        public void VisualizarRelatorio(
            string tipoFluido,
            string pmoText,
            string unidadePmoText,
            string volumeText,
            string unidadeVolumeText,
            double pressao,
            double volume,
            double pressaoMPa,
            double volumeM3,
            double pvMPa,
            double pvKPa,
            double pvKPaM3,
            string classeFluido,
            string classeExplicacao,
            string grupoRisco,
            string gprExplicacao,
            string categoria,
            string categoriaExplicacao,
            bool enquadradoNR13,
            bool pvMenorQue8,
            bool isCriogenico,
            bool isSemCodigos,
            bool isDiametroInterno,
            bool isApenasVacuo,
            bool isFibraVidro,
            bool isSistemaAuxiliar,
            bool isOcupacaoHumana,
            bool isAcumuladores,
            bool isTrocadorPlacas,
            bool isVasoSubmarino,
            bool isPanelasCoccao,
            int? prazoExternoSemSpie,
            int? prazoInternoSemSpie,
            int? prazoExternoComSpie,
            int? prazoInternoComSpie,
            DateTime? dataProximaExternaSemSpie,
            DateTime? dataProximaInternaSemSpie,
            DateTime? dataProximaExternaComSpie,
            DateTime? dataProximaInternaComSpie)
        {
            // Arguments are forwarded in the same order as CriarRelatorio declares them, and many
            // are of the same type. Reordering either signature without the other would silently
            // swap values instead of failing to compile.
            var report = CriarRelatorio(
                tipoFluido, pmoText, unidadePmoText, volumeText, unidadeVolumeText,
                pressao, volume, pressaoMPa, volumeM3, pvMPa, pvKPa, pvKPaM3,
                classeFluido, classeExplicacao, grupoRisco, gprExplicacao,
                categoria, categoriaExplicacao, enquadradoNR13, pvMenorQue8,
                isCriogenico, isSemCodigos, isDiametroInterno, isApenasVacuo,
                isFibraVidro, isSistemaAuxiliar, isOcupacaoHumana, isAcumuladores,
                isTrocadorPlacas, isVasoSubmarino, isPanelasCoccao,
                prazoExternoSemSpie, prazoInternoSemSpie,
                prazoExternoComSpie, prazoInternoComSpie,
                dataProximaExternaSemSpie, dataProximaInternaSemSpie,
                dataProximaExternaComSpie, dataProximaInternaComSpie);

            var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report, false);
            // The preview dialog is modal, so this method returns only after the user closes it.
            printTool.ShowPreviewDialog();
        }

        /// <summary>
        /// Returns the report without showing it. Nothing is bound to a data source: every control
        /// is placed at an absolute position and all text is fixed when this method runs.
        /// </summary>
        private XtraReport CriarRelatorio(
            string tipoFluido,
            string pmoText,
            string unidadePmoText,
            string volumeText,
            string unidadeVolumeText,
            double pressao,
            double volume,
            double pressaoMPa,
            double volumeM3,
            double pvMPa,
            double pvKPa,
            double pvKPaM3,
            string classeFluido,
            string classeExplicacao,
            string grupoRisco,
            string gprExplicacao,
            string categoria,
            string categoriaExplicacao,
            bool enquadradoNR13,
            bool pvMenorQue8,
            bool isCriogenico,
            bool isSemCodigos,
            bool isDiametroInterno,
            bool isApenasVacuo,
            bool isFibraVidro,
            bool isSistemaAuxiliar,
            bool isOcupacaoHumana,
            bool isAcumuladores,
            bool isTrocadorPlacas,
            bool isVasoSubmarino,
            bool isPanelasCoccao,
            int? prazoExternoSemSpie,
            int? prazoInternoSemSpie,
            int? prazoExternoComSpie,
            int? prazoInternoComSpie,
            DateTime? dataProximaExternaSemSpie,
            DateTime? dataProximaInternaSemSpie,
            DateTime? dataProximaExternaComSpie,
            DateTime? dataProximaInternaComSpie)
        {
            var report = new XtraReport();
            // Equal margins of 50 on all sides; the labels below assume a content width of 700.
            report.Margins = new DevExpress.Drawing.DXMargins(50f, 50f, 50f, 50f);
            report.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            report.Landscape = false;

            // Cabeçalho
            var topMargin = new TopMarginBand { HeightF = 60 };
            // Margin bands print on every page, so the title, the ordinance line and the page
            // counter repeat on each page. Everything else goes into the single detail band.
            var bottomMargin = new BottomMarginBand { HeightF = 50 };

            // All sections live in this one band, and the XRPageBreak controls added further down
            // split it across pages.
            var detail = new DetailBand
            {
                HeightF = 1500,
                KeepTogether = true
            };

            // Adiciona os bands
            report.Bands.AddRange(new Band[] { topMargin, detail, bottomMargin });

            // Cabeçalho do relatório
            var titulo = new XRLabel
            {
                Text = "RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13",
                Font = new DevExpress.Drawing.DXFont(
                    "Segoe UI",
                    16f,
                    DevExpress.Drawing.DXFontStyle.Bold),
                BoundsF = new RectangleF(0, 0, 700, 30),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            // The title occupies y 0–30 and the ordinance line y 30–50 inside the 60-high top
            // margin.
            topMargin.Controls.Add(titulo);

            var portaria = new XRLabel
            {
                Text = "Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022",
                Font =  new DevExpress.Drawing.DXFont(
                    "Segoe UI",
                    10f,
                    DevExpress.Drawing.DXFontStyle.Italic),
                BoundsF = new RectangleF(0, 30, 700, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            topMargin.Controls.Add(portaria);

            var data = new XRLabel
            {
                Text = "[Page#] de [TotalPages#]",
                Font =  new DevExpress.Drawing.DXFont("Segoe UI", 9f),
                BoundsF = new RectangleF(0, 20, 700, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter
            };
            // The page counter sits at y 20 inside the 50-high bottom margin.
            bottomMargin.Controls.Add(data);

            // ==================== CONTEÚDO PRINCIPAL ====================
            float posY = 0;

            // SEÇÃO 1: ENQUADRAMENTO
            int secao = 1;
            // Each helper returns the Y where the next element starts: a section heading adds 30,
            // and a subsection or a single line adds 25. So the line below this heading starts at
            // 30.
            posY = AdicionarSecao(detail, $"{secao}. ENQUADRAMENTO NO ESCOPO", posY);

            posY = AdicionarLinha(detail, "Limiar de enquadramento:", "P×V > 8 kPa·m³", posY);
            // Extra gap of 10 between blocks; the same spacing follows each group below.
            posY += 10;

            posY = AdicionarSubSecao(detail, "Cálculo do P×V:", posY);
            // An empty label makes AdicionarLinha print the value alone, which gives indented
            // detail lines under the subsection.
            posY = AdicionarLinha(detail, "", $"Pressão original: {pmoText} {unidadePmoText}", posY);
            posY = AdicionarLinha(detail, "", $"Conversão: {pmoText} {unidadePmoText} → {pressaoMPa:F4} MPa", posY);
            posY = AdicionarLinha(detail, "", $"Volume original: {volumeText} {unidadeVolumeText}", posY);
            posY = AdicionarLinha(detail, "", $"Conversão: {volumeText} {unidadeVolumeText} → {volumeM3:F4} m³", posY);
            // Example: 1 MPa and 0.5 m³ print "PV = 1.0000 × 0.5000 = 0.5000 MPa·m³ = 500.00
            // kPa·m³" in the current culture's number format. The kPa·m³ figure is pvKPaM3 as
            // passed and is not recomputed here.
            posY = AdicionarLinha(detail, "", $"PV = {pressaoMPa:F4} × {volumeM3:F4} = {pvMPa:F4} MPa·m³ = {pvKPaM3:F2} kPa·m³", posY);
            posY += 10;

            // Resultado de enquadramento
            string resultadoEnquadramento = enquadradoNR13 ? "Enquadra" : "Não enquadra";
            string motivoEnquadramento = "";

            // The branches are tested in this order, so a vessel under 150 mm prints "Não
            // enquadra" even when P×V exceeds 8 or the fluid is class A. Only the printed result
            // is overridden; the later sections still branch on enquadradoNR13.
            if (isDiametroInterno)
            {
                motivoEnquadramento = "Não enquadrado - Diâmetro interno < 150 mm";
                resultadoEnquadramento = "Não enquadra";
            }
            else if (pvKPaM3 > 8)
            {
                // Example: pvKPaM3 = 12 gives this reason. A value of 5 with class A falls to the
                // next branch, and 5 with any other class falls to the last one.
                motivoEnquadramento = "P×V > 8 kPa·m³";
            }
            else if (!string.IsNullOrEmpty(classeFluido) && classeFluido == "A")
            {
                motivoEnquadramento = "Fluido Classe A (independente do P×V)";
            }
            else
            {
                motivoEnquadramento = $"P×V ≤ 8 kPa·m³ ({pvKPaM3:F2} kPa·m³)";
            }

            // The bold markers are stripped by AdicionarLinha, so the result prints as plain text.
            posY = AdicionarLinha(detail, "Resultado de escopo:", $"**{resultadoEnquadramento}**", posY);
            if (!string.IsNullOrEmpty(motivoEnquadramento))
            {
                posY = AdicionarLinha(detail, "Motivo:", motivoEnquadramento, posY);
            }
            posY += 10;

            // SEÇÃO 2: DADOS OPERACIONAIS
            secao++;
            posY = AdicionarSecao(detail, $"{secao}. DADOS OPERACIONAIS", posY);

            posY = AdicionarLinha(detail, "Fluido:", $"**{tipoFluido}**", posY);
            // The unit text is shown as the user entered it, next to the MPa value actually used
            // in the calculation.
            posY = AdicionarLinha(detail, "P.M.O:", $"**{pmoText} {unidadePmoText}** ({pressaoMPa:F4} MPa)", posY);
            posY = AdicionarLinha(detail, "Volume:", $"**{volumeText} {unidadeVolumeText}** ({volumeM3:F4} m³)", posY);
            posY += 10;

            // SEÇÃO 3: CLASSE DO FLUIDO
            if (enquadradoNR13 && !string.IsNullOrEmpty(classeFluido))
            {
                // Sections 3 to 5 each appear only when the vessel is in scope and their own value
                // is non-empty. secao is incremented inside the block, so a skipped section leaves
                // no gap in the numbering.
                secao++;
                posY = AdicionarSecao(detail, $"{secao}. CLASSE DO FLUIDO", posY);
                posY = AdicionarLinha(detail, "Classe determinada:", $"**{classeFluido}**", posY);

                if (!string.IsNullOrEmpty(classeExplicacao))
                {
                    // Explanations go through the multiline helper, whose returned offset depends
                    // on the estimated text height.
                    posY = AdicionarTextoMultilinha(detail, classeExplicacao, posY);
                }
                posY += 10;
            }

            // SEÇÃO 4: GRUPO DE POTENCIAL DE RISCO
            if (enquadradoNR13 && !string.IsNullOrEmpty(grupoRisco))
            {
                secao++;
                posY = AdicionarSecao(detail, $"{secao}. GRUPO DE POTENCIAL DE RISCO (GPR)", posY);

                // The reference bands below are fixed text; grupoRisco is printed as supplied and
                // is not checked against pvMPa here.
                posY = AdicionarLinha(detail, "PV em MPa·m³:", $"**{pvMPa:F4}**", posY);

                posY = AdicionarSubSecao(detail, "Faixas de referência:", posY);
                posY = AdicionarLinha(detail, "", "G1 PV > 100", posY);
                posY = AdicionarLinha(detail, "", "G2 30 < PV ≤ 100", posY);
                posY = AdicionarLinha(detail, "", "G3 2,5 < PV ≤ 30", posY);
                posY = AdicionarLinha(detail, "", "G4 1 < PV ≤ 2,5", posY);
                posY = AdicionarLinha(detail, "", "G5 PV ≤ 1", posY);

                posY = AdicionarLinha(detail, "GPR determinado:", $"**{grupoRisco}**", posY);

                if (!string.IsNullOrEmpty(gprExplicacao))
                {
                    posY = AdicionarTextoMultilinha(detail, gprExplicacao, posY);
                }
                posY += 10;
            }

            // SEÇÃO 5: CATEGORIA PELA TABELA 1
            if (enquadradoNR13 && !string.IsNullOrEmpty(categoria))
            {
                secao++;
                // Adicionar quebra de página antes da categoria
                var pageBreak = new XRPageBreak();
                // The break sits at the current offset so the category section starts on a new
                // page. The heading is then drawn at that same posY.
                pageBreak.LocationF = new PointF(0, posY);
                detail.Controls.Add(pageBreak);

                posY = AdicionarSecao(detail, $"{secao}. CATEGORIA PELA TABELA 1", posY);

                // This block requires only categoria, so an empty classeFluido or grupoRisco still
                // prints here as an empty part of the combination.
                posY = AdicionarLinha(detail, "Combinação aplicada:", $"**Classe {classeFluido} + {grupoRisco}**", posY);
                posY = AdicionarLinha(detail, "Categoria resultante:", $"**{categoria}**", posY);

                if (!string.IsNullOrEmpty(categoriaExplicacao))
                {
                    posY = AdicionarTextoMultilinha(detail, categoriaExplicacao, posY);
                }
                posY += 10;
            }

            // SEÇÃO 6: PRAZOS DE INSPEÇÃO
            if (enquadradoNR13)
            {
                secao++;
                posY = AdicionarSecao(detail, $"{secao}. PRAZOS DE INSPEÇÃO PERIÓDICA", posY);

                // Caso 1: Vaso Criogênico
                if (isCriogenico)
                {
                    // The cases are exclusive and tested in order: cryogenic, then built without
                    // codes, otherwise the Table 2 deadlines. The first two cases print fixed
                    // periods, ignore the prazo arguments and use only the SemSpie dates.
                    posY = AdicionarSubSecao(detail, "Vaso Criogênico:", posY);
                    posY = AdicionarLinha(detail, "Exame externo:", $"**2 anos**" +
                        (dataProximaExternaSemSpie.HasValue ? $" - Próximo vencimento: **{dataProximaExternaSemSpie.Value:dd/MM/yyyy}**" : ""), posY);

                    // No fixed internal period here; without a next date, the line asks the user
                    // to set a criterion.
                    var detalheInterno = "**a critério**";
                    if (dataProximaInternaSemSpie.HasValue)
                    {
                        detalheInterno += $" - Próximo vencimento: **{dataProximaInternaSemSpie.Value:dd/MM/yyyy}**";
                    }
                    else
                    {
                        detalheInterno += " - ℹ️ Defina critério para projetar data";
                    }
                    posY = AdicionarLinha(detail, "Exame interno:", detalheInterno, posY);
                }
                // Caso 2: Sem códigos
                else if (isSemCodigos)
                {
                    // A fixed 1-year external and 3-year internal period, whatever deadlines were
                    // passed.
                    posY = AdicionarSubSecao(detail, "Vaso sem códigos (instalado antes de 18/12/2018):", posY);
                    posY = AdicionarLinha(detail, "Exame externo:", $"**1 ano**" +
                        (dataProximaExternaSemSpie.HasValue ? $" - Próximo vencimento: **{dataProximaExternaSemSpie.Value:dd/MM/yyyy}**" : ""), posY);
                    posY = AdicionarLinha(detail, "Exame interno:", $"**3 anos**" +
                        (dataProximaInternaSemSpie.HasValue ? $" - Próximo vencimento: **{dataProximaInternaSemSpie.Value:dd/MM/yyyy}**" : ""), posY);
                }
                // Caso 3: Padrão (Tabela 2)
                else
                {
                    posY = AdicionarSubSecao(detail, "Sem SPIE:", posY);

                    // A null deadline prints "Não definido". A next due date is still appended
                    // when present, even if the deadline itself is null.
                    string externoSem = prazoExternoSemSpie.HasValue ?
                        $"**{prazoExternoSemSpie.Value} anos**" : "Não definido";
                    if (dataProximaExternaSemSpie.HasValue)
                    {
                        externoSem += $" - Próximo vencimento: **{dataProximaExternaSemSpie.Value:dd/MM/yyyy}**";
                    }
                    posY = AdicionarLinha(detail, "Exame externo:", externoSem, posY);

                    string internoSem;
                    if (prazoInternoSemSpie.HasValue)
                    {
                        // A negative deadline prints "a critério" instead of a number. For
                        // example, -1 gives "a critério" and 5 gives "5 anos".
                        internoSem = prazoInternoSemSpie.Value < 0 ? "**a critério**" : $"**{prazoInternoSemSpie.Value} anos**";
                    }
                    else
                    {
                        internoSem = "Não definido";
                    }
                    if (dataProximaInternaSemSpie.HasValue)
                    {
                        internoSem += $" - Próximo vencimento: **{dataProximaInternaSemSpie.Value:dd/MM/yyyy}**";
                    }
                    posY = AdicionarLinha(detail, "Exame interno:", internoSem, posY);
                    posY += 10;

                    // The Com SPIE block repeats the same null, negative and date rules, using the
                    // ComSpie arguments.
                    posY = AdicionarSubSecao(detail, "Com SPIE:", posY);

                    string externoCom = prazoExternoComSpie.HasValue ?
                        $"**{prazoExternoComSpie.Value} anos**" : "Não definido";
                    if (dataProximaExternaComSpie.HasValue)
                    {
                        externoCom += $" - Próximo vencimento: **{dataProximaExternaComSpie.Value:dd/MM/yyyy}**";
                    }
                    posY = AdicionarLinha(detail, "Exame externo:", externoCom, posY);

                    string internoCom;
                    if (prazoInternoComSpie.HasValue)
                    {
                        internoCom = prazoInternoComSpie.Value < 0 ? "**a critério**" : $"**{prazoInternoComSpie.Value} anos**";
                    }
                    else
                    {
                        internoCom = "Não definido";
                    }
                    if (dataProximaInternaComSpie.HasValue)
                    {
                        internoCom += $" - Próximo vencimento: **{dataProximaInternaComSpie.Value:dd/MM/yyyy}**";
                    }
                    posY = AdicionarLinha(detail, "Exame interno:", internoCom, posY);
                }

                posY += 10;

                // The safety-valve rule and the testing note print for every in-scope vessel,
                // whichever deadline case applied above.
                posY = AdicionarSubSecao(detail, "Válvula de Segurança:", posY);
                // "> " at the start of a line is removed with the markdown markers; any other
                // "> " in the text is kept.
                posY = AdicionarTextoMultilinha(detail, "Desmontar, inspecionar e testar em prazo **não superior ao do exame interno** do vaso protegido.", posY);
                posY += 10;

                posY = AdicionarTextoMultilinha(detail,
                    "> Observação sobre ensaios: **teste hidrostático e demais END** devem ser aplicados **conforme código de construção e parecer do PLH**. Não existe periodicidade fixa universal.",
                    posY);
                posY += 10;
            }

            // SEÇÃO 7: CARACTERÍSTICAS ESPECIAIS
            if (isCriogenico || isSemCodigos || isDiametroInterno || isApenasVacuo ||
                isFibraVidro || isSistemaAuxiliar || isOcupacaoHumana ||
                isAcumuladores || isTrocadorPlacas || isVasoSubmarino || isPanelasCoccao)
            {
                // Shown whenever any special flag is set, in scope or not. Each set flag adds one
                // bullet line, in the fixed order below rather than the parameter order.
                secao++;
                // Adicionar quebra de página antes das características especiais
                var pageBreak = new XRPageBreak();
                // The break is added only when this section prints; otherwise the conclusion's own
                // break separates the pages.
                pageBreak.LocationF = new PointF(0, posY);
                detail.Controls.Add(pageBreak);

                posY = AdicionarSecao(detail, $"{secao}. CARACTERÍSTICAS ESPECIAIS", posY);

                if (isDiametroInterno)
                    posY = AdicionarLinha(detail, "", "• Diâmetro interno < 150 mm", posY);
                if (isFibraVidro)
                    posY = AdicionarLinha(detail, "", "• Fabricação em PRFV", posY);
                if (isSistemaAuxiliar)
                    posY = AdicionarLinha(detail, "", "• Parte de sistema auxiliar de pacote de máquinas", posY);
                if (isOcupacaoHumana)
                    posY = AdicionarLinha(detail, "", "• Ocupação humana", posY);
                if (isPanelasCoccao)
                    posY = AdicionarLinha(detail, "", "• Panelas de cocção", posY);
                if (isAcumuladores)
                    posY = AdicionarLinha(detail, "", "• Acumuladores e blocos hidráulicos", posY);
                if (isTrocadorPlacas)
                    posY = AdicionarLinha(detail, "", "• Trocador de placas gaxetado ou brasado", posY);
                if (isVasoSubmarino)
                    posY = AdicionarLinha(detail, "", "• Vaso ou acumulador submarino de E&P", posY);
                if (isApenasVacuo)
                    posY = AdicionarLinha(detail, "", "• Apenas vácuo ≤ 5 kPa sem fluido classe A", posY);
                if (isCriogenico)
                    posY = AdicionarLinha(detail, "", "• Vaso criogênico", posY);
                if (isSemCodigos)
                    posY = AdicionarLinha(detail, "", "• Construído sem códigos (instalado antes de 18/12/2018)", posY);

                posY += 10;
            }

            // SEÇÃO 8: CONCLUSÃO
            secao++;
            // Adicionar quebra de página antes da conclusão
            var pageBreak2 = new XRPageBreak();
            // The conclusion always starts on a new page, unlike the category and special
            // sections, whose breaks depend on their conditions.
            pageBreak2.LocationF = new PointF(0, posY);
            detail.Controls.Add(pageBreak2);

            posY = AdicionarSecao(detail, $"{secao}. CONCLUSÃO", posY);

            string conclusao = "";
            if (enquadradoNR13)
            {
                // The category line is prepended only when a category was given. The "\n\n"
                // separators print as blank lines because the multiline label keeps line breaks.
                conclusao = string.IsNullOrEmpty(categoria) ? "" : $"**Categoria NR-13: {categoria}**\n\n";
                conclusao += "O equipamento está enquadrado no escopo da NR-13";

                if (!string.IsNullOrEmpty(classeFluido) && classeFluido == "A")
                {
                    conclusao += " por fluido Classe A";
                }
                if (pvKPaM3 > 8)
                {
                    // Contains("por") tells whether the class A clause was already appended, so
                    // both reasons join with " e por". Example: class A with pvKPaM3 = 12 gives
                    // "... da NR-13 por fluido Classe A e por P×V > 8 kPa·m³."
                    conclusao += (conclusao.Contains("por") ? " e por" : " por") + " P×V > 8 kPa·m³";
                }
                conclusao += ".\n\n";
            }
            else
            {
                conclusao = "**Não enquadrado na NR-13**\n\n";
                conclusao += "O equipamento não se enquadra no escopo da NR-13";

                // Out of scope with no small diameter and pvKPaM3 above 8 appends no reason, so
                // the sentence ends right after "NR-13".
                if (isDiametroInterno)
                {
                    conclusao += " por ter diâmetro interno < 150 mm";
                }
                else if (pvKPaM3 <= 8)
                {
                    conclusao += $" por ter P×V ≤ 8 kPa·m³ ({pvKPaM3:F2} kPa·m³)";
                }

                conclusao += ".\n\n";
            }

            if (enquadradoNR13)
            {
                conclusao += "Prazos definidos conforme seção 6.\n\n";
            }

            conclusao += "Recomenda-se manter **Prontuário**, **Registro de Segurança** e **Plano de Inspeção** atualizados, sob responsabilidade de **Engenheiro Mecânico (PLH)**.";

            // All conclusion paragraphs go into one label, so a single height estimate covers the
            // whole text.
            posY = AdicionarTextoMultilinha(detail, conclusao, posY);
            posY += 20;

            // SEÇÃO 9: BASE LEGAL
            secao++;
            posY = AdicionarSecao(detail, $"{secao}. BASE LEGAL CONSULTADA", posY);

            posY = AdicionarTextoMultilinha(detail,
                "NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n" +
                "Itens utilizados: campo de aplicação, classificação de fluidos, GPR por P×V, Tabela 1 de categorias, Tabela 2 de prazos, regra da PSV.",
                posY);
            posY += 20;

            // Assinatura
            var assinatura = new XRLabel
            {
                Text = "_____________________________\nProfissional Legalmente Habilitado\nCREA: _________________________",
                Font = new DevExpress.Drawing.DXFont("Segoe UI", 10f),
                BoundsF = new RectangleF(400, posY, 270, 60),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter,
                Multiline = true
            };
            // The signature block sits at x 400, is 270 wide and starts at the final offset.
            // Multiline lets its three lines print separately.
            detail.Controls.Add(assinatura);

            return report;
        }

        #region Métodos auxiliares

        /// <summary>
        /// Headings are 12-point bold and blue across the full 700 width. The label is 25 high and
        /// the method returns posY + 30, leaving a gap of 5.
        /// </summary>
        private float AdicionarSecao(DetailBand band, string titulo, float posY)
        {
            var label = new XRLabel
            {
                Text = titulo,
                Font =new DevExpress.Drawing.DXFont("Segoe UI", 12f, DevExpress.Drawing.DXFontStyle.Bold),
                BoundsF = new RectangleF(0, posY, 700, 25),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft,
                ForeColor = Color.FromArgb(0, 51, 153)
            };

            band.Controls.Add(label);
            return posY + 30;
        }

        /// <summary>
        /// Subheadings are indented 20 in a 20-high label; the method returns posY + 25.
        /// </summary>
        private float AdicionarSubSecao(DetailBand band, string titulo, float posY)
        {
            var label = new XRLabel
            {
                Text = titulo,
                Font = new DevExpress.Drawing.DXFont("Segoe UI", 10f, DevExpress.Drawing.DXFontStyle.Bold),
                BoundsF = new RectangleF(20, posY, 680, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft
            };

            band.Controls.Add(label);
            return posY + 25;
        }

        /// <summary>
        /// Joins label and value with one space, or uses the value alone when the label is empty.
        /// The offset advance is a fixed 25 whatever the text length, since the label is given a
        /// single 20-high line.
        /// </summary>
        private float AdicionarLinha(DetailBand band, string rotulo, string valor, float posY)
        {
            // Remove formatações markdown para texto simples
            string textoCompleto = string.IsNullOrEmpty(rotulo) ? valor : $"{rotulo} {valor}";
            textoCompleto = textoCompleto.Replace("**", "").Replace("__", "");

            var label = new XRLabel
            {
                Text = textoCompleto,
                Font = new DevExpress.Drawing.DXFont("Segoe UI", 10f),
                BoundsF = new RectangleF(30, posY, 640, 20),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft
            };

            band.Controls.Add(label);
            return posY + 25;
        }

        /// <summary>
        /// Draws justified text that wraps and may grow. The returned offset comes from a
        /// length-based estimate, not from the rendered height.
        /// </summary>
        private float AdicionarTextoMultilinha(DetailBand band, string texto, float posY)
        {
            // Remove formatações markdown do texto
            texto = texto.Replace("**", "").Replace("__", "");
            // RegexOptions.Multiline makes ^ match after every newline, not just at the start of
            // the text.
            texto = Regex.Replace(texto, "^> ", "", RegexOptions.Multiline);

            var label = new XRLabel
            {
                Text = texto,
                Font =new DevExpress.Drawing.DXFont("Segoe UI", 9f),
                BoundsF = new RectangleF(30, posY, 640, 40),
                TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopJustify,
                Multiline = true,
                CanGrow = true,
                WordWrap = true
            };

            band.Controls.Add(label);

            // Calcula altura aproximada baseada no texto
            float alturaEstimada = Math.Max(40, (texto.Length / 80f) * 15);
            // Replaces the height of 40 set in BoundsF with the estimate.
            label.HeightF = alturaEstimada;

            return posY + alturaEstimada + 10;
        }
        #endregion
    }
}
