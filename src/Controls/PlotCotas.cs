using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gestao.Controls
{
    /// <summary>
    /// Draws the danger zone (HH) and protection zone (HPS) as hatched bars on a fixed 0 to 3000 mm
    /// height scale, with the SH spacing line below the axis. It can flash the value being solved
    /// for and lists the informed and used values.
    /// </summary>
    public class PlotCotas : UserControl
    {
        // Valores informados no model (originais)
        private int _hhInformado;
        private int _hpsInformado;
        private int _shInformado;

        // Valores efetivamente usados (após snap ou coerência)
        private int _hhUsado;
        private int _hpsUsado;
        private int? _shUsado;

        // Controle de piscada
        private string _objectiveVariable = ""; // "HH", "HPS", "SH" ou ""
        private bool _isBlinking;
        private bool _blinkState;
        private System.Windows.Forms.Timer _blinkTimer;
        private RectangleF? _zonaPerigoRect; // Para posicionar os valores utilizados
        private RectangleF? _protecaoRect; // Para posicionar os valores utilizados
        private bool _mostrarValoresUtilizados = true; // Controla se os valores utilizados são exibidos

        // Controle de valores mínimos
        private bool _isMinimumValue = false;

        private IContainer components;

        public PlotCotas()
        {
            InitializeComponent();
            // Double buffering avoids flicker, since every blink tick repaints the whole control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(400, 300);

            // Inicializar timer de piscada
            _blinkTimer = new System.Windows.Forms.Timer();
            // Each tick flips the colour, so one full red and orange cycle takes 1 second.
            _blinkTimer.Interval = 500; // Piscar a cada 500ms
            _blinkTimer.Tick += BlinkTimer_Tick;
        }

        /// <summary>
        /// Stores both the informed and the used values and repaints. isMinimumValue is only stored
        /// here.
        /// </summary>
        public void Atualizar(int hhInformado, int hpsInformado, int shInformado, int hhUsado, int hpsUsado, int? shUsado, bool isMinimumValue = false)
        {
            _hhInformado = hhInformado;
            _hpsInformado = hpsInformado;
            _shInformado = shInformado;
            
            _hhUsado = hhUsado;
            _hpsUsado = hpsUsado;
            _shUsado = shUsado;
            
            // Armazenar se são valores mínimos
            _isMinimumValue = isMinimumValue;
            
            Invalidate();
        }

        // Método para iniciar piscada em um objetivo específico
        public void StartBlinkingObjective(string objectiveVariable, int durationSeconds = 10)
        {
            // Parar piscada anterior se estiver ativa
            StopBlinking();
            
            _objectiveVariable = objectiveVariable;
            _isBlinking = true;
            // Starts off so the first tick switches to red.
            _blinkState = false;
            _blinkTimer.Start();
            
            // Timer para parar após duração especificada
            var stopTimer = new System.Windows.Forms.Timer();
            // Duration in seconds becomes milliseconds, so 10 gives 10000. The WinForms timer
            // rejects intervals below 1, so durationSeconds must be at least 1.
            stopTimer.Interval = durationSeconds * 1000;
            stopTimer.Tick += (s, e) => {
                // Stopped and disposed in its own Tick so it fires only once and does not stay
                // registered.
                stopTimer.Stop();
                stopTimer.Dispose();
                StopBlinking();
            };
            stopTimer.Start();
            
            Invalidate();
        }

        // Método para parar piscada
        public void StopBlinking()
        {
            _isBlinking = false;
            // Null-conditional because Dispose sets the timer to null, and StopBlinking can still
            // be called afterward.
            _blinkTimer?.Stop();
            Invalidate();
        }

        // Método para definir qual valor deve ficar piscando
        public void SetObjectiveVariable(string objectiveVariable)
        {
            _objectiveVariable = objectiveVariable;
            Invalidate();
        }

        // Método para limpar variável objetivo
        public void ClearObjectiveVariable()
        {
            _objectiveVariable = "";
            Invalidate();
        }

        // Método para controlar se os valores utilizados são exibidos
        public void SetMostrarValoresUtilizados(bool mostrar)
        {
            _mostrarValoresUtilizados = mostrar;
            Invalidate();
        }

        // Handler do timer de piscada
        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            // The guard keeps the colour fixed once blinking has been stopped, even if a tick is
            // still queued.
            if (_isBlinking)
            {
                _blinkState = !_blinkState;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.Clear(BackColor);
            
            DesenharDiagrama(g);
        }

        private void DesenharDiagrama(Graphics g)
        {
            // Reset das referências
            _zonaPerigoRect = null;
            _protecaoRect = null;
            
            // Configurações de desenho
            Pen penLinha = new Pen(Color.Black, 2);
            // Disposed at the end of this method together with the pen and fonts, since a new set
            // is created on every paint.
            Brush brushTexto = new SolidBrush(Color.Black);
            Font fontTexto = new Font("Segoe UI", 9F);
            Font fontTextoBold = new Font("Segoe UI", 9F, FontStyle.Bold);

            // Calcular dimensões baseadas na UC
            int margem = 40;
            // With the 40 px margin on both sides, a 400 px wide control leaves 320 px for the
            // plot.
            int larguraDesenho = Width - 2 * margem;
            int alturaDesenho = Height - 2 * margem;

            // Escala baseada na altura máxima (3000mm)
            float escalaAltura = 3000f;
            // Fixed scale, so bar heights are comparable between updates. Example: a 300 px tall
            // control gives alturaDesenho 220, so 220 / 3000 ≈ 0.0733 px per mm, and 1500 mm draws
            // as 110 px.
            float pixelsPorMM = alturaDesenho / escalaAltura;

            // Ponto de origem (canto inferior esquerdo)
            PointF origem = new PointF(margem, Height - margem);

            // Linhas do plot - horizontal comprida até o final, vertical normal
            g.DrawLine(penLinha, origem, new PointF(origem.X, origem.Y - alturaDesenho)); // Vertical (normal)
            g.DrawLine(penLinha, origem, new PointF(origem.X + larguraDesenho, origem.Y)); // Horizontal (até o final)

            // Zona de perigo (retângulo) - apenas se HH > 0
            if (_hhUsado > 0)
            {
                // Clamped so values above 3000 mm stop at the top of the plot area instead of
                // running over the margin.
                float alturaZonaPerigo = Math.Min(alturaDesenho, _hhUsado * pixelsPorMM);
                // Example: 320 px width gives a 40 px wide danger bar.
                float larguraZonaPerigo = larguraDesenho * 0.125f;
                float xZonaPerigo = origem.X + 40; // Margem da vertical
                
                RectangleF zonaPerigo = new RectangleF(
                    xZonaPerigo,
                    origem.Y - alturaZonaPerigo,
                    larguraZonaPerigo,
                    alturaZonaPerigo
                );

                // Preenchimento listrado (sem gradiente)
                using (HatchBrush brushZonaPerigo = new HatchBrush(
                    HatchStyle.ForwardDiagonal,
                    Color.FromArgb(200, Color.Red),
                    Color.FromArgb(50, Color.Red)))
                {
                    g.FillRectangle(brushZonaPerigo, zonaPerigo);
                }
                
                // Borda
                g.DrawRectangle(Pens.Red, Rectangle.Round(zonaPerigo));

                // Título "Zona de Perigo"
                string tituloZona = "ZONA DE PERIGO";
                SizeF tamanhoTitulo = g.MeasureString(tituloZona, fontTextoBold);
                g.DrawString(tituloZona, fontTextoBold, Brushes.Red,
                    zonaPerigo.X + (zonaPerigo.Width - tamanhoTitulo.Width) / 2,
                    zonaPerigo.Y - 18);
                
                // Salvar referência para posicionamento dos valores
                _zonaPerigoRect = zonaPerigo;
            }

            // Proteção (retângulo) - apenas se HPS > 0
            if (_hpsUsado > 0)
            {
                float alturaProtecao = Math.Min(alturaDesenho, _hpsUsado * pixelsPorMM);
                float larguraProtecao = larguraDesenho * 0.09f;
                // Placed at 90% of the width with a 9% width, so the bar ends at 99% and stays
                // inside the horizontal axis. For example, at 320 px it spans 288 to 316.8.
                float xProtecao = origem.X + larguraDesenho * 0.9f;
                
                RectangleF protecao = new RectangleF(
                    xProtecao,
                    origem.Y - alturaProtecao,
                    larguraProtecao,
                    alturaProtecao
                );

                // Preenchimento listrado (sem gradiente)
                using (HatchBrush brushProtecao = new HatchBrush(
                    HatchStyle.ForwardDiagonal,
                    Color.FromArgb(200, Color.Blue),
                    Color.FromArgb(50, Color.Blue)))
                {
                    g.FillRectangle(brushProtecao, protecao);
                }
                
                // Borda
                g.DrawRectangle(Pens.Blue, Rectangle.Round(protecao));

                // Título "Proteção"
                string tituloProtecao = "PROTEÇÃO";
                SizeF tamanhoTitulo = g.MeasureString(tituloProtecao, fontTextoBold);
                g.DrawString(tituloProtecao, fontTextoBold, Brushes.Blue,
                    protecao.X + (protecao.Width - tamanhoTitulo.Width) / 2,
                    protecao.Y - 18);
                
                // Salvar referência para posicionamento dos valores
                _protecaoRect = protecao;
            }

            // Cotas
            DesenharCotas(g, origem, larguraDesenho, alturaDesenho, fontTexto, fontTextoBold);
            
            // Valores usados (mostrar se habilitado)
            DesenharValoresUsados(g, fontTexto, fontTextoBold);

            // Limpar recursos
            penLinha.Dispose();
            brushTexto.Dispose();
            fontTexto.Dispose();
            fontTextoBold.Dispose();
        }

        private void DesenharCotas(Graphics g, PointF origem, int width, int height, Font font, Font fontBold)
        {
            // Pen cinza tracejada para as cotas
            Pen penCota = new Pen(Color.Gray, 1);
            penCota.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // Cotas - apenas se HH > 0
            if (_hhUsado > 0)
            {
                float escalaAltura = 3000f;
                float pixelsPorMM = height / escalaAltura;
                // Uses the same scale and clamp as DesenharDiagrama, so the dimension line meets
                // the top edge of the bar.
                float alturaHH = origem.Y - Math.Min(height, _hhUsado * pixelsPorMM);
                float xZonaPerigo = origem.X + 30;
                float larguraZonaPerigo = width * 0.125f;

                // Linha de cota na altura de HH
                g.DrawLine(penCota, origem.X - 20, alturaHH, xZonaPerigo + larguraZonaPerigo + 10, alturaHH);
                g.DrawLine(penCota, origem.X - 20, alturaHH, origem.X - 15, alturaHH);
                g.DrawLine(penCota, xZonaPerigo + larguraZonaPerigo + 10, alturaHH, xZonaPerigo + larguraZonaPerigo + 15, alturaHH);

                // Piscar quando necessário - cor alternada (vermelho/laranja)
                Brush brushCota = Brushes.Black;
                // Black unless this value is the one blinking, in which case it alternates between
                // red and orange.
                if (_isBlinking && _objectiveVariable == "HH")
                {
                    brushCota = _blinkState ? Brushes.Red : Brushes.Orange;
                }

                // Para a variável objetivo, mostrar com "≥"
                string textoHH = _objectiveVariable == "HH" ? $"HH ≥ {_hhUsado}mm" : $"HH = {_hhUsado}mm";
                SizeF tamanhoTextoHH = g.MeasureString(textoHH, fontBold);
                
                // Posicionar texto rotacionado fora da zona de perigo
                float textoX = origem.X + 20;
                // After the -90° rotation the text runs upward from its start point. Starting it
                // 100 px below the dimension line lets the label run up alongside the bar toward
                // that line.
                float textoY = alturaHH + 100;
                
                // Rotacionar texto para ficar vertical
                var originalTransform = g.Transform;
                g.TranslateTransform(textoX, textoY);
                g.RotateTransform(-90);
                g.DrawString(textoHH, fontBold, brushCota, 0, 0);
                // The saved transform must be restored, or every later drawing call in this pass
                // would also be rotated.
                g.Transform = originalTransform;
            }

            // Cotas - apenas se HPS > 0
            if (_hpsUsado > 0)
            {
                float escalaAltura = 3000f;
                float pixelsPorMM = height / escalaAltura;
                float alturaHPS = origem.Y - Math.Min(height, _hpsUsado * pixelsPorMM);
                float xProtecao = origem.X + width * 0.8f;
                float larguraProtecao = width * 0.09f;

                // Linha de cota na altura de HPS
                g.DrawLine(penCota, xProtecao - 20, alturaHPS, xProtecao + larguraProtecao + 20, alturaHPS);
                g.DrawLine(penCota, xProtecao - 20, alturaHPS, xProtecao - 15, alturaHPS);
                g.DrawLine(penCota, xProtecao + larguraProtecao + 20, alturaHPS, xProtecao + larguraProtecao + 25, alturaHPS);

                // Piscar quando necessário - cor alternada (vermelho/laranja)
                Brush brushCota = Brushes.Blue;
                if (_isBlinking && _objectiveVariable == "HPS")
                {
                    brushCota = _blinkState ? Brushes.Red : Brushes.Orange;
                }

                // Para a variável objetivo, mostrar com "≥"
                string textoHPS = _objectiveVariable == "HPS" ? $"HPS ≥ {_hpsUsado}mm" : $"HPS = {_hpsUsado}mm";
                SizeF tamanhoTextoHPS = g.MeasureString(textoHPS, fontBold);
                
                // Posicionar texto rotacionado junto à zona de proteção
                float textoX = xProtecao + larguraProtecao - 20;
                float textoY = alturaHPS + 100;
                
                // Rotacionar texto para ficar vertical
                var originalTransform = g.Transform;
                g.TranslateTransform(textoX, textoY);
                g.RotateTransform(-90);
                g.DrawString(textoHPS, fontBold, brushCota, 0, 0);
                g.Transform = originalTransform;
            }

            // SH - linha horizontal abaixo do eixo
            if (_shUsado.HasValue && _shUsado.Value >= 0)
            {
                // Calcular posições X de cada documento
                float xDocumentoEsquerda = origem.X + 50;
                float xDocumentoDireita = origem.X + width * 0.6f;
                
                // Posição do traço logo abaixo do eixo horizontal
                float yTrasoSH = origem.Y + 10;
                
                // Início e fim da linha horizontal
                float xInicioLinha = xDocumentoEsquerda + 45;
                float xFimLinha = xDocumentoDireita + 130;

                // Desenhar linha horizontal de SH
                g.DrawLine(penCota, xInicioLinha, yTrasoSH, xFimLinha, yTrasoSH);
                
                // Traço no início da linha
                g.DrawLine(penCota, xInicioLinha, yTrasoSH, xInicioLinha, yTrasoSH - 5);
                
                // Traço no ponto final
                g.DrawLine(penCota, xFimLinha, yTrasoSH, xFimLinha, yTrasoSH - 5);

                // Piscar quando necessário - cor alternada (vermelho/laranja)
                Brush brushCota = Brushes.Green;
                if (_isBlinking && _objectiveVariable == "SH")
                {
                    brushCota = _blinkState ? Brushes.Red : Brushes.Orange;
                }

                // Texto SH - centralizado abaixo da linha
                string textoSH = _objectiveVariable == "SH" ? $"SH ≥ {_shUsado.Value}mm" : $"SH = {_shUsado.Value}mm";
                // Shifted 30 px left of the line centre to roughly centre the label.
                g.DrawString(textoSH, fontBold, brushCota, xInicioLinha + (xFimLinha - xInicioLinha) / 2 - 30, yTrasoSH + 5);
            }

            penCota.Dispose();
        }

        private void DesenharValoresUsados(Graphics g, Font font, Font fontBold)
        {
            // Só mostrar se habilitado
            if (!_mostrarValoresUtilizados)
                return;
                
            // Calcular posição entre as zonas de perigo e proteção
            float xCentroEntre, yTopo;
            
            // These rectangles come from the same paint pass. DesenharDiagrama clears them first,
            // so a zone that was removed does not leave a stale position behind.
            if (_zonaPerigoRect.HasValue && _protecaoRect.HasValue)
            {
                var zonaPerigo = _zonaPerigoRect.Value;
                var protecao = _protecaoRect.Value;
                
                // Centro entre as zonas, deslocado para a esquerda
                xCentroEntre = zonaPerigo.Right + (protecao.Left - zonaPerigo.Right) / 2f - 120f;
                
                // Usar o topo da zona de proteção
                yTopo = protecao.Top;
                
                // Posicionar acima do topo
                yTopo = Math.Max(10, yTopo - 30);
            }
            else
            {
                // Fallback: posição padrão se não houver zonas
                xCentroEntre = Width / 2f - 60f;
                yTopo = 20;
            }

            // Each following line moves down 20 px for the heading and 15 px per value. Values
            // that are absent leave no gap.
            g.DrawString("Valores Utilizados:", fontBold, Brushes.Black, xCentroEntre, yTopo);
            yTopo += 20f;

            if (_hhUsado > 0)
            {
                // Any difference between the informed and used value is shown as an arrow, so the
                // user sees the adjustment.
                string textHH = _hhInformado != _hhUsado
                    ? $"HH: {_hhInformado}mm → {_hhUsado}mm (snap)"
                    : $"HH: {_hhUsado}mm";
                g.DrawString(textHH, font, Brushes.Black, xCentroEntre, yTopo);
                yTopo += 15f;
            }

            if (_hpsUsado > 0)
            {
                string textHPS = _hpsInformado != _hpsUsado
                    ? $"HPS: {_hpsInformado}mm → {_hpsUsado}mm (snap)"
                    : $"HPS: {_hpsUsado}mm";
                g.DrawString(textHPS, font, Brushes.Blue, xCentroEntre, yTopo);
                yTopo += 15f;
            }

            // SH is listed whenever it has a value, even a negative one. The dimension line above
            // is only drawn for values of 0 or more.
            if (_shUsado.HasValue)
            {
                // SH adjustments are labelled as coming from the table, not from snapping.
                string textSH = _shInformado != _shUsado.Value
                    ? $"SH: {_shInformado}mm → {_shUsado.Value}mm (tabela)"
                    : $"SH: {_shUsado.Value}mm";
                g.DrawString(textSH, font, Brushes.Green, xCentroEntre, yTopo);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _blinkTimer != null)
            {
                _blinkTimer.Stop();
                _blinkTimer.Dispose();
                // Cleared so later calls see that the timer is gone.
                _blinkTimer = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Name = "PlotCotas";
            Size = new Size(400, 300);
            ResumeLayout(false);
        }
    }
}
