/*
 * A panel that draws a simple diagram of named boxes joined by arrows. Elements and connections
 * are kept in two lists, and adding either one invalidates the panel. The Paint handler draws
 * every connection line first and then every box on top, resolving each connection's endpoints by
 * element name at paint time. CriarOrganogramaSF replaces both lists with a fixed layout of
 * sequencers, filters, prisms and probes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    public class OrganogramaVisual : Panel
    {
        /// <summary>
        /// Boxes are drawn in insertion order, so where two overlap the later one covers the
        /// earlier.
        /// </summary>
        private List<ElementoOrganograma> _elementos;
        private List<ConexaoOrganograma> _conexoes;
        /// <summary>
        /// One pen is reused for every connection: its color is overwritten for each line, and its
        /// end cap draws the arrowhead at the destination end.
        /// </summary>
        private Pen _penConexao;
        private Brush _brushElemento;

        public OrganogramaVisual()
        {
            _elementos = new List<ElementoOrganograma>();
            _conexoes = new List<ConexaoOrganograma>();
            _penConexao = new Pen(Color.Black, 2);
            _penConexao.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            _brushElemento = new SolidBrush(Color.LightBlue);

            this.Paint += OrganogramaVisual_Paint;
            // Double buffering renders off-screen first, which reduces flicker when the whole
            // diagram repaints.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Every element gets a fixed 80x40 box whose top-left corner is at posicao; names do not
        /// have to be unique.
        /// </summary>
        public void AdicionarElemento(string nome, Point posicao, Color cor)
        {
            var elemento = new ElementoOrganograma
            {
                Nome = nome,
                Posicao = posicao,
                Tamanho = new Size(80, 40),
                Cor = cor
            };
            _elementos.Add(elemento);
            this.Invalidate();
        }

        /// <summary>
        /// Only names are stored. A connection whose names match no element is kept but never
        /// drawn.
        /// </summary>
        public void AdicionarConexao(string de, string para, Color cor)
        {
            var conexao = new ConexaoOrganograma
            {
                De = de,
                Para = para,
                Cor = cor
            };
            _conexoes.Add(conexao);
            this.Invalidate();
        }

        /// <summary>
        /// Both lists are cleared first, so calling this again rebuilds the diagram rather than
        /// duplicating it. Several names are added more than once at different positions.
        /// Connections resolve to the first element with a given name, so lines attach only to the
        /// first S1, F1, F2, P1 and P2 boxes added, and the later boxes with the same names are
        /// drawn without lines.
        /// </summary>
        public void CriarOrganogramaSF()
        {
            _elementos.Clear();
            _conexoes.Clear();

            // Sequenciadores (S1, S2) - verde claro
            AdicionarElemento("S1", new Point(50, 50), Color.LightGreen);
            AdicionarElemento("S2", new Point(50, 150), Color.LightGreen);

            // Filtros (F1, F2) - azul claro
            AdicionarElemento("F1", new Point(200, 50), Color.LightBlue);
            AdicionarElemento("F2", new Point(200, 100), Color.LightBlue);
            AdicionarElemento("F1", new Point(200, 150), Color.LightBlue);
            AdicionarElemento("F2", new Point(200, 200), Color.LightBlue);

            // Prismas (P1, P2) - amarelo claro
            AdicionarElemento("P1", new Point(350, 30), Color.LightYellow);
            AdicionarElemento("P2", new Point(350, 70), Color.LightYellow);
            AdicionarElemento("P1", new Point(350, 80), Color.LightYellow);
            AdicionarElemento("P2", new Point(350, 120), Color.LightYellow);
            AdicionarElemento("P1", new Point(350, 130), Color.LightYellow);
            AdicionarElemento("P2", new Point(350, 170), Color.LightYellow);
            AdicionarElemento("P1", new Point(350, 180), Color.LightYellow);
            AdicionarElemento("P2", new Point(350, 220), Color.LightYellow);

            // Sondas (A, B, C, D, E) - cores diferentes
            AdicionarElemento("A", new Point(500, 50), Color.Green);
            AdicionarElemento("B", new Point(500, 100), Color.Yellow);
            AdicionarElemento("C", new Point(500, 150), Color.Orange);
            AdicionarElemento("D", new Point(500, 200), Color.Brown);
            AdicionarElemento("E", new Point(500, 250), Color.Red);

            // Conexões S1 -> F1, F2 (cada sequenciador pode ir para qualquer filtro)
            AdicionarConexao("S1", "F1", Color.Black);
            AdicionarConexao("S1", "F2", Color.Black);
            AdicionarConexao("S2", "F1", Color.Black);
            AdicionarConexao("S2", "F2", Color.Black);

            // Conexões F1, F2 -> P1, P2 (cada filtro pode ir para qualquer prisma)
            AdicionarConexao("F1", "P1", Color.Black);
            AdicionarConexao("F1", "P2", Color.Black);
            AdicionarConexao("F2", "P1", Color.Black);
            AdicionarConexao("F2", "P2", Color.Black);

            // Conexões P1, P2 -> Sondas
            AdicionarConexao("P1", "A", Color.Green);
            AdicionarConexao("P2", "B", Color.Yellow);
            AdicionarConexao("P1", "C", Color.Orange);
            AdicionarConexao("P2", "D", Color.Brown);
            AdicionarConexao("P1", "E", Color.Red);
            AdicionarConexao("P2", "E", Color.Red);
        }

        private void OrganogramaVisual_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Desenhar conexões primeiro
            foreach (var conexao in _conexoes)
            {
                // The name match is exact and case-sensitive.
                var elementoOrigem = _elementos.FirstOrDefault(c => c.Nome == conexao.De);
                var elementoDestino = _elementos.FirstOrDefault(s => s.Nome == conexao.Para);

                if (elementoOrigem != null && elementoDestino != null)
                {
                    // Each endpoint is the box position plus half its size, using integer
                    // division: a box at (50,50) sized 80x40 connects at (90,70).
                    _penConexao.Color = conexao.Cor;
                    
                    // Calcular pontos de conexão (centro dos elementos)
                    Point pontoOrigem = new Point(
                        elementoOrigem.Posicao.X + elementoOrigem.Tamanho.Width / 2,
                        elementoOrigem.Posicao.Y + elementoOrigem.Tamanho.Height / 2
                    );
                    
                    Point pontoDestino = new Point(
                        elementoDestino.Posicao.X + elementoDestino.Tamanho.Width / 2,
                        elementoDestino.Posicao.Y + elementoDestino.Tamanho.Height / 2
                    );

                    // Sempre linha reta
                    g.DrawLine(_penConexao, pontoOrigem, pontoDestino);
                }
            }

            // Desenhar elementos
            foreach (var elemento in _elementos)
            {
                // Each box is filled with its own color using a brush created and disposed per
                // element, then outlined in black and labeled with its name centered in the
                // panel's font.
                Rectangle retangulo = new Rectangle(elemento.Posicao, elemento.Tamanho);
                
                // Cor de preenchimento
                using (Brush brushCor = new SolidBrush(elemento.Cor))
                    g.FillRectangle(brushCor, retangulo);
                
                // Borda
                g.DrawRectangle(Pens.Black, retangulo);
                
                // Texto
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(elemento.Nome, this.Font, Brushes.Black, retangulo, stringFormat);
                stringFormat.Dispose();
            }
        }

        /// <summary>
        /// The shared pen and brush are released only when disposal is explicit, before the base
        /// panel disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _penConexao?.Dispose();
                _brushElemento?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Plain data for one box; AdicionarElemento sets Tamanho to 80x40.
    /// </summary>
    public class ElementoOrganograma
    {
        public string Nome { get; set; }
        public Point Posicao { get; set; }
        public Size Tamanho { get; set; }
        public Color Cor { get; set; }
    }

    /// <summary>
    /// Plain data for one arrow; De and Para are element names that are looked up during painting,
    /// not references to elements.
    /// </summary>
    public class ConexaoOrganograma
    {
        public string De { get; set; }
        public string Para { get; set; }
        public Color Cor { get; set; }
    }
}
