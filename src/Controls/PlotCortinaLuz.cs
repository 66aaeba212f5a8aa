/*
 * Draws a schematic of a light curtain in front of a machine, with the safe zone and the danger
 * zone on either side of the separation distance S, in one of three mountings. AtualizarParametros
 * and Limpar only store values in the fields and call Invalidate. OnPaint later reads those
 * fields, clears the frame and hands off to the drawing method for the current mounting. It then
 * writes the title, the S = K·T + C line and the legend on top. All three mounting methods share
 * one layout, a 50 px margin with the curtain's left edge 120 px in from the right margin, and
 * they call the small arrow, beam, person and angle helpers. S is drawn as it is passed in and is
 * never computed from the formula.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Controls
{
    /// <summary>
    /// Componente de plotagem para cálculo de distâncias de segurança de cortinas de luz
    /// </summary>
    public partial class PlotCortinaLuz : UserControl
    {
        #region Propriedades

        // Parâmetros de montagem
        private TipoMontagem _tipoMontagem;
        /// <summary>
        /// Distances here are in millimetres, and the drawing methods add them straight to pixel
        /// coordinates, so one millimetre is drawn as one pixel (the beam heights are scaled to
        /// the curtain instead).
        /// </summary>
        private double _distanciaS;
        /// <summary>
        /// _tempoT, _velocidadeK and _distanciaC only feed the formula text in DesenharInformacoes;
        /// none of them moves anything in the drawing.
        /// </summary>
        private double _tempoT;
        private double _velocidadeK = 2000; // Velocidade de aproximação padrão
        private double _distanciaC;

        // Parâmetros específicos
        private double _anguloInclinacao = 30; // Para montagem inclinada
        /// <summary>
        /// _alturaH is only printed as the H label in horizontal mounting; the dimension arrow it
        /// labels is always 80 px long.
        /// </summary>
        private double _alturaH = 200; // Altura para montagem horizontal
        /// <summary>
        /// The two beam heights are read only by the vertical mounting.
        /// </summary>
        private double _feixeInferior = 300;
        private double _feixeSuperior = 900;
        /// <summary>
        /// _cro is drawn only in vertical mounting and only while _alcancePorCima is true, as a
        /// dashed line ending at x = margin + _cro.
        /// </summary>
        private double _cro = 700;

        /// <summary>
        /// Printed as the text above the person figure in every mounting.
        /// </summary>
        private string _aproximacao = "Mão/Braço";
        private bool _alcancePorCima = false;

        // Cores do gráfico
        private readonly Color _corZonaPerigo = Color.FromArgb(255, 200, 200);
        /// <summary>
        /// Zone colours are filled at alpha 50 so the drawing shows through, but they are drawn
        /// opaque for the outlines and the legend swatches.
        /// </summary>
        private readonly Color _corZonaSegura = Color.FromArgb(200, 255, 200);
        private readonly Color _corCortinaLuz = Color.FromArgb(100, 150, 255);
        private readonly Color _corFeixeLuz = Color.FromArgb(255, 255, 100);
        private readonly Color _corPessoa = Color.FromArgb(255, 200, 150);
        private readonly Color _corDistancia = Color.Red;

        /// <summary>
        /// Picks which drawing method OnPaint calls; Vertical is the enum's first value, so a new
        /// control draws vertical mounting until AtualizarParametros sets another type.
        /// </summary>
        public enum TipoMontagem
        {
            Vertical,
            Horizontal,
            Inclinada
        }

        #endregion

        #region Construtor

        public PlotCortinaLuz()
        {
            // After the designer setup, UserPaint with AllPaintingInWmPaint leaves all drawing to
            // OnPaint, and OptimizedDoubleBuffer renders it off screen first to avoid flicker.
            // Because the background erase is skipped, DesenharFundo fills the area itself.
            InitializeComponent();

            // Configurar duplo buffer para melhor performance
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.UserPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);

            // Configurar tamanho inicial
            Size = new Size(500, 400);
            BackColor = Color.White;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Overwrites every stored parameter, the optional ones included, so an omitted optional
        /// argument resets that field to its default (30°, 200, 300, 900, 700, false, "Mão/Braço")
        /// instead of keeping the previous value. Invalidate only queues a repaint; the drawing
        /// happens later in OnPaint.
        /// </summary>
        public void AtualizarParametros(TipoMontagem tipo, double distanciaS, double tempoT,
            double velocidadeK, double distanciaC, double anguloInclinacao = 30,
            double alturaH = 200, double feixeInferior = 300, double feixeSuperior = 900,
            double cro = 700, bool alcancePorCima = false, string aproximacao = "Mão/Braço")
        {
            _tipoMontagem = tipo;
            _distanciaS = distanciaS;
            _tempoT = tempoT;
            _velocidadeK = velocidadeK;
            _distanciaC = distanciaC;
            _anguloInclinacao = anguloInclinacao;
            _alturaH = alturaH;
            _feixeInferior = feixeInferior;
            _feixeSuperior = feixeSuperior;
            _cro = cro;
            _alcancePorCima = alcancePorCima;
            _aproximacao = aproximacao;

            Invalidate(); // Redesenhar
        }

        /// <summary>
        /// Resets only S, T, K and C; the mounting type, beams, angle, H, CRO and approach label
        /// are kept. With S at 0 every S &gt; 0 block is skipped, leaving the equipment, the
        /// mounting's fixed dimension, the CRO line if enabled, and the text.
        /// </summary>
        public void Limpar()
        {
            _distanciaS = 0;
            _tempoT = 0;
            _velocidadeK = 2000;
            _distanciaC = 0;
            Invalidate();
        }

        #endregion

        #region Métodos de Desenho

        /// <summary>
        /// Order matters: the background first covers the whole area, then the mounting is drawn,
        /// then the text, so the title, formula and legend stay on top of the zones. An enum value
        /// outside the three cases draws no mounting at all.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Desenhar fundo
            DesenharFundo(g);

            // Desenhar conforme o tipo de montagem
            switch (_tipoMontagem)
            {
                case TipoMontagem.Vertical:
                    DesenharMontagemVertical(g);
                    break;
                case TipoMontagem.Horizontal:
                    DesenharMontagemHorizontal(g);
                    break;
                case TipoMontagem.Inclinada:
                    DesenharMontagemInclinada(g);
                    break;
            }

            // Desenhar informações
            DesenharInformacoes(g);
        }

        /// <summary>
        /// Width - 1 and Height - 1 keep the 1 px frame's right and bottom edges inside the client
        /// area.
        /// </summary>
        private void DesenharFundo(Graphics g)
        {
            g.FillRectangle(Brushes.White, ClientRectangle);

            // Desenhar moldura
            g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// For the default 500 × 400 size, margin 50 gives height 300, so the equipment spans x
        /// 350–430 and the curtain x 330–350, both from y 100 to 300. Everything S-related starts
        /// at x = 50 + S. With S = 200 the S line is at x 250, the safe zone runs 200 px from x 50,
        /// and the danger zone runs 80 px from x 250 up to the curtain.
        /// </summary>
        private void DesenharMontagemVertical(Graphics g)
        {
            int margin = 50;
            int height = Height - (2 * margin);

            // Desenhar estrutura física
            var estrutura = new RectangleF(Width - margin - 100, margin + 50, 80, height - 100);
            g.FillRectangle(new SolidBrush(Color.LightGray), estrutura);
            g.DrawRectangle(Pens.Black, Rectangle.Round(estrutura));

            // Desenhar cortina de luz
            var cortina = new RectangleF(Width - margin - 120, margin + 50, 20, height - 100);
            g.FillRectangle(new SolidBrush(_corCortinaLuz), cortina);
            g.DrawRectangle(Pens.Blue, Rectangle.Round(cortina));

            // Desenhar feixes de luz
            if (_distanciaS > 0)
            {
                // Beam heights are in mm, scaled so the higher beam sits at nine tenths of the
                // curtain's height. For the default size and beams that is y = 240 and y = 120.
                float escala = 0.9f * (height - 100) / (float)Math.Max(1, Math.Max(_feixeInferior, _feixeSuperior));

                // Feixe inferior
                var inicioFeixeInferior = new PointF(Width - margin - 120, margin + 50 + height - 100 - (float)_feixeInferior * escala);
                // Each beam runs from the curtain's left edge leftwards to the S line, level at
                // its scaled height.
                var fimFeixeInferior = new PointF(margin + (float)_distanciaS, inicioFeixeInferior.Y);
                DesenharFeixeLuz(g, inicioFeixeInferior, fimFeixeInferior, "Feixe Inferior");

                // Feixe superior
                var inicioFeixeSuperior = new PointF(Width - margin - 120, margin + 50 + height - 100 - (float)_feixeSuperior * escala);
                var fimFeixeSuperior = new PointF(margin + (float)_distanciaS, inicioFeixeSuperior.Y);
                DesenharFeixeLuz(g, inicioFeixeSuperior, fimFeixeSuperior, "Feixe Superior");

                // Desenhar zona de perigo
                var zonaPerigo = new RectangleF(margin + (float)_distanciaS, margin + 50, Width - margin - 120 - (margin + (float)_distanciaS), height - 100);
                g.FillRectangle(new SolidBrush(Color.FromArgb(50, _corZonaPerigo)), zonaPerigo);
                g.DrawRectangle(new Pen(_corZonaPerigo, 2), Rectangle.Round(zonaPerigo));

                // Desenhar zona segura
                var zonaSegura = new RectangleF(margin, margin + 50, (float)_distanciaS, height - 100);
                g.FillRectangle(new SolidBrush(Color.FromArgb(50, _corZonaSegura)), zonaSegura);
                g.DrawRectangle(new Pen(_corZonaSegura, 2), Rectangle.Round(zonaSegura));

                // Desenhar linha de distância S
                var inicioS = new PointF(margin + (float)_distanciaS, margin + 30);
                var fimS = new PointF(margin + (float)_distanciaS, Height - margin - 30);
                // The S line runs from y 80 to Height - 80 (320 by default), 20 px past the zones
                // at each end. Its arrow and label sit at y 150.
                g.DrawLine(new Pen(_corDistancia, 3), inicioS, fimS);
                DesenharSeta(g, new PointF(margin + (float)_distanciaS - 20, margin + 100), new PointF(margin + (float)_distanciaS + 20, margin + 100), $"S = {_distanciaS:F0} mm", _corDistancia);

                // Desenhar pessoa
                DesenharPessoa(g, new PointF(margin + 50, margin + height - 50), _aproximacao);
            }

            // Desenhar linha CRO
            if (_alcancePorCima)
            {
                // The dashed line starts at the curtain's left edge and ends at x = 50 + _cro,
                // where its label is written; it is drawn whether or not S is positive.
                var inicioCRO = new PointF(Width - margin - 120, margin + 30);
                var fimCRO = new PointF(margin + (float)_cro, margin + 30);
                DesenharLinhaTracejada(g, inicioCRO, fimCRO, $"CRO = {_cro:F0} mm", Color.Orange);
            }
        }

        /// <summary>
        /// Horizontal mounting draws everything in an 80 px band near the bottom. For the default
        /// size the band spans y 250–330, with the curtain at x 330–350 and the equipment at x
        /// 350–430.
        /// </summary>
        private void DesenharMontagemHorizontal(Graphics g)
        {
            int margin = 50;
            int height = Height - (2 * margin);

            // Desenhar estrutura física
            var estrutura = new RectangleF(Width - margin - 100, margin + height - 100, 80, 80);
            g.FillRectangle(new SolidBrush(Color.LightGray), estrutura);
            g.DrawRectangle(Pens.Black, Rectangle.Round(estrutura));

            // Desenhar cortina de luz
            var cortina = new RectangleF(Width - margin - 120, margin + height - 100, 20, 80);
            g.FillRectangle(new SolidBrush(_corCortinaLuz), cortina);
            g.DrawRectangle(Pens.Blue, Rectangle.Round(cortina));

            // Desenhar feixes de luz
            if (_distanciaS > 0)
            {
                // The single beam sits at y 290, the middle of the 80 px band.
                var inicioFeixe = new PointF(Width - margin - 120, margin + height - 60);
                var fimFeixe = new PointF(margin + (float)_distanciaS, inicioFeixe.Y);
                DesenharFeixeLuz(g, inicioFeixe, fimFeixe, "Feixe Horizontal");

                // Zona de perigo
                var zonaPerigo = new RectangleF(margin + (float)_distanciaS, margin + height - 100, Width - margin - 120 - (margin + (float)_distanciaS), 80);
                g.FillRectangle(new SolidBrush(Color.FromArgb(50, _corZonaPerigo)), zonaPerigo);
                g.DrawRectangle(new Pen(_corZonaPerigo, 2), Rectangle.Round(zonaPerigo));

                // Zona segura
                var zonaSegura = new RectangleF(margin, margin + height - 100, (float)_distanciaS, 80);
                g.FillRectangle(new SolidBrush(Color.FromArgb(50, _corZonaSegura)), zonaSegura);
                g.DrawRectangle(new Pen(_corZonaSegura, 2), Rectangle.Round(zonaSegura));

                // Linha de distância S
                var inicioS = new PointF(margin + (float)_distanciaS, margin + height - 120);
                // The S line starts 20 px above the band (y 230) and ends at the band's bottom
                // edge (y 330).
                var fimS = new PointF(margin + (float)_distanciaS, margin + height - 20);
                g.DrawLine(new Pen(_corDistancia, 3), inicioS, fimS);
                DesenharSeta(g, new PointF(margin + (float)_distanciaS - 20, margin + height - 60), new PointF(margin + (float)_distanciaS + 20, margin + height - 60), $"S = {_distanciaS:F0} mm", _corDistancia);

                // Desenhar pessoa
                DesenharPessoa(g, new PointF(margin + 50, margin + height - 50), _aproximacao);
            }
            
            // Cota vertical da plataforma
            var inicioVertical = new PointF(Width - margin - 50, margin + height - 100);
            // The H arrow always spans the band's 80 px, at x 400 inside the equipment; only its
            // label reflects _alturaH.
            var fimVertical = new PointF(Width - margin - 50, margin + height - 20);
            DesenharSetaVertical(g, inicioVertical, fimVertical, $"H = {_alturaH:F0} mm", Color.Blue);
        }

        /// <summary>
        /// The curtain is an 8 px line from (330, 250) to (350, 330) for the default size. The beam
        /// leaves the curtain's top end and reaches x = 50 + S, rising by S·tan(α) px. With S = 200
        /// and α = 30°, tan is about 0.577, so the beam ends about 115 px higher, at y ≈ 134.5.
        /// </summary>
        private void DesenharMontagemInclinada(Graphics g)
        {
            int margin = 50;
            int height = Height - (2 * margin);

            // Desenhar estrutura física
            var estrutura = new RectangleF(Width - margin - 100, margin + height - 100, 80, 80);
            g.FillRectangle(new SolidBrush(Color.LightGray), estrutura);
            g.DrawRectangle(Pens.Black, Rectangle.Round(estrutura));

            // Desenhar cortina de luz inclinada
            var inicioCortina = new PointF(Width - margin - 120, margin + height - 100);
            var fimCortina = new PointF(Width - margin - 100, margin + height - 20);
            g.DrawLine(new Pen(_corCortinaLuz, 8), inicioCortina, fimCortina);

            // Desenhar feixe de luz inclinado
            if (_distanciaS > 0)
            {
                var inicioFeixe = new PointF(Width - margin - 120, margin + height - 100);
                // Math.Tan needs radians, hence α·π/180. The same rise S·tan(α) is repeated in
                // both zone polygons and the S line, so all of them meet at the beam's end.
                var fimFeixe = new PointF(margin + (float)_distanciaS,
                    margin + height - 100 - (float)(_distanciaS * Math.Tan(_anguloInclinacao * Math.PI / 180)));
                DesenharFeixeLuz(g, inicioFeixe, fimFeixe, $"Feixe Inclinado ({_anguloInclinacao:F0}°)");

                // Zona de perigo
                var pontosPerigo = new[]
                {
                    new PointF(Width - margin - 100, margin + height - 100),
                    new PointF(margin + (float)_distanciaS, margin + height - 100),
                    new PointF(margin + (float)_distanciaS, margin + height - 100 - (float)(_distanciaS * Math.Tan(_anguloInclinacao * Math.PI / 180))),
                    new PointF(Width - margin - 100, margin + height - 20)
                };

                // The danger polygon joins the equipment's top-left corner, the foot and top of
                // the S line, and the curtain's lower end.
                g.FillPolygon(new SolidBrush(Color.FromArgb(50, _corZonaPerigo)), pontosPerigo);
                g.DrawPolygon(new Pen(_corZonaPerigo, 2), pontosPerigo);

                // Zona segura
                var pontosSegura = new[]
                {
                    new PointF(margin, margin + height - 100),
                    new PointF(margin + (float)_distanciaS, margin + height - 100),
                    new PointF(margin + (float)_distanciaS, margin + height - 100 - (float)(_distanciaS * Math.Tan(_anguloInclinacao * Math.PI / 180))),
                    new PointF(margin, margin + height - 100 - (float)(_distanciaS * Math.Tan(_anguloInclinacao * Math.PI / 180)))
                };

                // The safe polygon is a rectangle from x 50 to the S line, between y 250 and the
                // beam's end height.
                g.FillPolygon(new SolidBrush(Color.FromArgb(50, _corZonaSegura)), pontosSegura);
                g.DrawPolygon(new Pen(_corZonaSegura, 2), pontosSegura);

                // Linha de distância S
                var inicioS = new PointF(margin + (float)_distanciaS, margin + height - 100);
                var fimS = new PointF(margin + (float)_distanciaS,
                    margin + height - 100 - (float)(_distanciaS * Math.Tan(_anguloInclinacao * Math.PI / 180)));
                g.DrawLine(new Pen(_corDistancia, 3), inicioS, fimS);
                // The S arrow stays at y 290, the band's middle, wherever the beam ends.
                DesenharSeta(g, new PointF(margin + (float)_distanciaS - 20, margin + height - 60), new PointF(margin + (float)_distanciaS + 20, margin + height - 60), $"S = {_distanciaS:F0} mm", _corDistancia);

                // Desenhar pessoa
                DesenharPessoa(g, new PointF(margin + 50, margin + height - 50), _aproximacao);
            }

            // Ângulo de inclinação
            DesenharAngulo(g,
                new PointF(Width - margin - 120, margin + height - 100),
                new PointF(Width - margin - 100, margin + height - 100),
                new PointF(Width - margin - 100, margin + height - 20),
                $"α = {_anguloInclinacao:F0}°", Color.Blue);
        }

        /// <summary>
        /// After the beam, draws a 20 px arrow centred on the beam's end that always points right,
        /// whatever the beam's direction. The label goes just right of that arrow's tip.
        /// </summary>
        private void DesenharFeixeLuz(Graphics g, PointF inicio, PointF fim, string label)
        {
            g.DrawLine(new Pen(_corFeixeLuz, 3), inicio, fim);
            DesenharSeta(g, new PointF(fim.X - 10, fim.Y), new PointF(fim.X + 10, fim.Y), label, _corFeixeLuz);
        }

        /// <summary>
        /// The figure is anchored at posicao. The head sits 20 px above it, the body reaches 30 px
        /// below and the legs end 45 px below. The label starts 35 px above and 15 px to the left.
        /// Every mounting passes (100, Height - 100), which is (100, 300) by default.
        /// </summary>
        private void DesenharPessoa(Graphics g, PointF posicao, string tipo)
        {
            // Cabeça
            g.FillEllipse(new SolidBrush(_corPessoa), posicao.X - 10, posicao.Y - 20, 20, 20);

            // Corpo
            g.FillRectangle(new SolidBrush(_corPessoa), posicao.X - 8, posicao.Y, 16, 30);

            // Braços
            g.DrawLine(new Pen(_corPessoa, 3), posicao.X - 8, posicao.Y + 10, posicao.X - 20, posicao.Y + 5);
            g.DrawLine(new Pen(_corPessoa, 3), posicao.X + 8, posicao.Y + 10, posicao.X + 20, posicao.Y + 5);

            // Pernas
            g.DrawLine(new Pen(_corPessoa, 3), posicao.X - 4, posicao.Y + 30, posicao.X - 8, posicao.Y + 45);
            g.DrawLine(new Pen(_corPessoa, 3), posicao.X + 4, posicao.Y + 30, posicao.X + 8, posicao.Y + 45);

            // Label do tipo de aproximação
            g.DrawString(tipo, new Font("Arial", 8), Brushes.Black, posicao.X - 15, posicao.Y - 35);
        }

        /// <summary>
        /// The head is two 8 px strokes from fim, set 30° either side of the line's reverse
        /// direction, which Atan2 gives from the line's slope. For a left-to-right line the angle
        /// is 0, so the strokes end near (fim.X - 6.9, fim.Y ± 4). The label is written 5 px right
        /// of and 10 px above fim.
        /// </summary>
        private void DesenharSeta(Graphics g, PointF inicio, PointF fim, string label, Color cor)
        {
            var pen = new Pen(cor, 2);
            g.DrawLine(pen, inicio, fim);

            // Desenhar seta
            var angulo = Math.Atan2(fim.Y - inicio.Y, fim.X - inicio.X);
            var tamanho = 8;
            var p1 = new PointF((float)(fim.X - tamanho * Math.Cos(angulo - Math.PI / 6)),
                               (float)(fim.Y - tamanho * Math.Sin(angulo - Math.PI / 6)));
            var p2 = new PointF((float)(fim.X - tamanho * Math.Cos(angulo + Math.PI / 6)),
                               (float)(fim.Y - tamanho * Math.Sin(angulo + Math.PI / 6)));
            g.DrawLine(pen, fim, p1);
            g.DrawLine(pen, fim, p2);

            // Label
            g.DrawString(label, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(cor), fim.X + 5, fim.Y - 10);
        }

        /// <summary>
        /// The head strokes always go 8 px down and 8 px to each side of fim, forming a ^ with its
        /// apex at fim whatever the line's direction. The only caller passes the lower end as fim.
        /// </summary>
        private void DesenharSetaVertical(Graphics g, PointF inicio, PointF fim, string label, Color cor)
        {
            var pen = new Pen(cor, 2);
            g.DrawLine(pen, inicio, fim);

            // Desenhar seta
            var tamanho = 8;
            var p1 = new PointF(fim.X - tamanho, fim.Y + tamanho);
            var p2 = new PointF(fim.X + tamanho, fim.Y + tamanho);
            g.DrawLine(pen, fim, p1);
            g.DrawLine(pen, fim, p2);

            // Label
            g.DrawString(label, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(cor), fim.X + 5, fim.Y - 10);
        }

        /// <summary>
        /// Uses the same label placement as DesenharSeta, but on a dashed line with no head.
        /// </summary>
        private void DesenharLinhaTracejada(Graphics g, PointF inicio, PointF fim, string label, Color cor)
        {
            var pen = new Pen(cor, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, inicio, fim);

            // Label
            g.DrawString(label, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(cor), fim.X + 5, fim.Y - 10);
        }

        /// <summary>
        /// Draws a 30 px radius arc around vertice from the direction of ponto1 to that of ponto2,
        /// and puts the label on the arc at the mid angle. For the inclined mounting ponto1 gives
        /// 0° and ponto2 gives atan2(80, 20) ≈ 76°, so the arc follows the drawn curtain and the
        /// label sits near 38°. The label text itself shows _anguloInclinacao.
        /// </summary>
        private void DesenharAngulo(Graphics g, PointF vertice, PointF ponto1, PointF ponto2, string label, Color cor)
        {
            var raio = 30;
            var angulo1 = Math.Atan2(ponto1.Y - vertice.Y, ponto1.X - vertice.X);
            var angulo2 = Math.Atan2(ponto2.Y - vertice.Y, ponto2.X - vertice.X);

            var rect = new RectangleF(vertice.X - raio, vertice.Y - raio, raio * 2, raio * 2);
            // DrawArc takes degrees, so both radian angles are converted, and the sweep is their
            // difference. Screen y grows downward, so a positive sweep such as the 76° here turns
            // clockwise.
            g.DrawArc(new Pen(cor, 2), rect, (float)(angulo1 * 180 / Math.PI), (float)((angulo2 - angulo1) * 180 / Math.PI));

            // Label
            var labelPos = new PointF(
                (float)(vertice.X + raio * Math.Cos((angulo1 + angulo2) / 2)),
                (float)(vertice.Y + raio * Math.Sin((angulo1 + angulo2) / 2))
            );
            g.DrawString(label, new Font("Arial", 9, FontStyle.Bold), new SolidBrush(cor), labelPos.X, labelPos.Y);
        }

        /// <summary>
        /// The title shows the enum's name. The formula prints K, T (three decimals), C and S as
        /// stored, and S is not recomputed, so the printed equality holds only when the caller
        /// passes S = K·T + C, e.g. 2000·0.100 + 850 = 1050.0.
        /// </summary>
        private void DesenharInformacoes(Graphics g)
        {
            // Título
            var titulo = $"Cortina de Luz - Montagem {_tipoMontagem}";
            g.DrawString(titulo, new Font("Arial", 12, FontStyle.Bold), Brushes.Black, 10, 10);

            // Fórmula
            var formula = $"S = K·T + C = {_velocidadeK:F0}·{_tempoT:F3} + {_distanciaC:F0} = {_distanciaS:F1} mm";
            g.DrawString(formula, new Font("Arial", 10), Brushes.Blue, 10, 35);

            // Legenda
            var legendaY = Height - 80;
            // The legend is pinned 80 px above the bottom (y 320 by default), with rows 15 px
            // apart, so it moves with the control's height.
            g.DrawString("Legenda:", new Font("Arial", 9, FontStyle.Bold), Brushes.Black, 10, legendaY);

            g.FillRectangle(new SolidBrush(_corZonaPerigo), 10, legendaY + 15, 15, 10);
            g.DrawString("Zona de Perigo", new Font("Arial", 8), Brushes.Black, 30, legendaY + 15);

            g.FillRectangle(new SolidBrush(_corZonaSegura), 10, legendaY + 30, 15, 10);
            g.DrawString("Zona Segura", new Font("Arial", 8), Brushes.Black, 30, legendaY + 30);

            g.FillRectangle(new SolidBrush(_corCortinaLuz), 10, legendaY + 45, 15, 10);
            g.DrawString("Cortina de Luz", new Font("Arial", 8), Brushes.Black, 30, legendaY + 45);
        }

        #endregion
    }
}
