/*
 * Builds a light-curtain report in code. The constructor creates margin bands and a 200-unit
 * detail band holding a bold title, and DefinirDados then fills that band from a
 * DadosCalculoCortinaLuz. The summary lists positioning, approach, d, T, K, C and S with fixed
 * decimal formats, and an optional calculation text is placed below it in a monospaced font. Until
 * DefinirDados is called, the report shows only the title.
 */
using DevExpress.XtraReports.UI;
namespace Gestao.Relatorios
{
    /// <summary>
    /// Carries the values for the report, whose labels show resolution and distances in mm, T in
    /// seconds and K in mm/s.
    /// </summary>
    public class DadosCalculoCortinaLuz
    {
        public string Posicionamento { get; set; }
        public string Aproximacao { get; set; }
        public double Resolucao { get; set; }
        public double TempoTotal { get; set; }
        public double VelocidadeK { get; set; }
        public double DistanciaC { get; set; }
        public double DistanciaS { get; set; }
        public string MemorialCalculo { get; set; }
    }
    public class RelatorioCortinaLuz : XtraReport
    {
        private DadosCalculoCortinaLuz _dados;
        private DetailBand _detailBand;
        public RelatorioCortinaLuz()
        {
            var top = new TopMarginBand();
            var bottom = new BottomMarginBand();
            _detailBand = new DetailBand { HeightF = 200f };
            Bands.AddRange(new Band[] { top, _detailBand, bottom });
            var header = new XRLabel
            {
                Text = "Relatório – Cortina de Luz (ISO 13855)",
                Font = new System.Drawing.Font("Segoe UI", 14, System.Drawing.FontStyle.Bold),
                BoundsF = new System.Drawing.RectangleF(0,0,650,30)
            };
            _detailBand.Controls.Add(header);
        }
        public void DefinirDados(DadosCalculoCortinaLuz dados)
        {
            // A null argument throws ArgumentNullException before any label is added, so the band
            // is left unchanged.
            _dados = dados ?? throw new System.ArgumentNullException(nameof(dados));
            // Numbers are rounded for display: a TempoTotal of 0.12345 prints with three decimals
            // as 0.123 (separator per current culture), and a DistanciaS of 249.6 prints as 250.
            // The label spans y 40 to 180, between the title and the memorial slot.
            var resumo = new XRLabel
            {
                Text = $"Posicionamento: {dados.Posicionamento}\n" +
                       $"Aproximação: {dados.Aproximacao}\n" +
                       $"d (resolução): {dados.Resolucao:F0} mm\n" +
                       $"T (tempo total): {dados.TempoTotal:F3} s\n" +
                       $"K (velocidade): {dados.VelocidadeK:F0} mm/s\n" +
                       $"C: {dados.DistanciaC:F0} mm\n" +
                       $"S: {dados.DistanciaS:F0} mm",
                Font = new System.Drawing.Font("Segoe UI", 10),
                BoundsF = new System.Drawing.RectangleF(0,40,650,140),
                Multiline = true
            };
            _detailBand.Controls.Add(resumo);
            // The calculation text is added below the summary only when it has visible characters;
            // blank or null text adds nothing.
            if (!string.IsNullOrWhiteSpace(dados.MemorialCalculo))
            {
                // This box starts at y 190 and is 300 tall, so its bottom is at 490, and the band
                // height grows from 200 to 490 to hold it.
                var memorial = new XRLabel
                {
                    Text = dados.MemorialCalculo,
                    Font = new System.Drawing.Font("Consolas", 9),
                    BoundsF = new System.Drawing.RectangleF(0,190,650,300),
                    Multiline = true
                };
                // Each call adds more labels, so calling DefinirDados twice on one report duplicates
                // the summary.
                _detailBand.HeightF = System.Math.Max(_detailBand.HeightF, memorial.BoundsF.Bottom);
                _detailBand.Controls.Add(memorial);
            }
        }
    }
}
