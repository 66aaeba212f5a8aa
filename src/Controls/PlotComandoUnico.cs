/*
 * Draws a side-view safety-distance diagram for a single pedal or push-button control as a
 * WinForms user control. Callers push values through Atualizar, which stores them in fields and
 * invalidates the control, so the drawing happens in the next OnPaint. OnPaint clears the surface
 * and hands off to DesenharDiagrama, which maps millimetres to pixels and draws, in order, the
 * floor and axis, the danger zone at distance S, the device, the operator, an optional guard, a
 * legend and the title. The fields are the only state shared between the update and paint paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Gestao.Controls
{
    // Controle que desenha o diagrama de distância de segurança de um comando único (pedal ou botão)
    public class PlotComandoUnico : UserControl
    {
        /// <summary>
        /// The drawing reads only S, installation height, the pedal flag and the guard flag. The
        /// other values are stored but not read when painting.
        /// </summary>
        private decimal _distanciaS_mm;
        /// <summary>
        /// Holds 1600 until the first call to Atualizar overwrites it.
        /// </summary>
        private decimal _fatorK_mm_s = 1600m;
        private decimal _tempoT_ms;
        private decimal _dds_mm;
        private decimal _zTotal_mm;
        private decimal _alturaInstalacao_mm;
        private bool _ehPedal;
        private bool _temAnteparo;
        private System.ComponentModel.IContainer components;

        public PlotComandoUnico()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT lets the full redraw in OnPaint
            // (clear plus every shape) happen off-screen, so repeated Atualizar calls do not
            // flash.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(600, 400);
        }

        /// <summary>
        /// Stores the values without checking them and repaints. A zero or negative S hides both
        /// the danger zone and the guard, and a zero or negative height switches the device to its
        /// default height.
        /// </summary>
        public void Atualizar(decimal distanciaS_mm, decimal fatorK_mm_s, decimal tempoT_ms, decimal dds_mm, decimal zTotal_mm, decimal alturaInstalacao_mm, 
            bool ehPedal = false, bool temAnteparo = false)
        {
            _distanciaS_mm = distanciaS_mm;
            _fatorK_mm_s = fatorK_mm_s;
            _tempoT_ms = tempoT_ms;
            _dds_mm = dds_mm;
            _zTotal_mm = zTotal_mm;
            _alturaInstalacao_mm = alturaInstalacao_mm;
            _ehPedal = ehPedal;
            _temAnteparo = temAnteparo;
            // Invalidate only queues a repaint. The new values appear after the message loop
            // processes the paint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            
            // Clearing first matters because the whole diagram is redrawn on every paint, with no
            // layering over the previous frame.
            g.Clear(this.BackColor);

            DesenharDiagrama(g);
        }

        private void DesenharDiagrama(Graphics g)
        {
            using var pen = new Pen(Color.Black, 2);
            using var fontSmall = new Font("Segoe UI", 8);
            using var fontBold = new Font("Segoe UI", 9, FontStyle.Bold);
            using var fontTitle = new Font("Segoe UI", 10, FontStyle.Bold);

            int margin = 50;
            // The margins are 50 px on each side, so a 600x400 control gives a 500x300 px canvas.
            int canvasWidth = this.Width - 2 * margin;
            int canvasHeight = this.Height - 2 * margin;

            // The origin is the bottom-left corner of the canvas. GDI+ Y grows downward, so every
            // height is subtracted from origin.Y.
            PointF origin = new PointF(margin, this.Height - margin);

            // Escala para caber no espaço
            float maxDist = Math.Max(3000f, (float)((double)_distanciaS_mm * 1.2));
            // Because maxDist is at least 1.2*S, the S line never passes about 83% of the canvas
            // width, which leaves room for the 15%-wide zone. For example, S=2000 gives
            // maxDist=3000 and scaleX=500/3000≈0.167, so the line sits at 50+333=383 px. S=3000
            // gives maxDist=3600, so the line sits at about 467 px and the zone ends near 542 px,
            // inside 550.
            float scaleX = canvasWidth / maxDist;
            // The vertical axis always spans 0–1500 mm. With a 300 px canvas that is 0.2 px/mm,
            // and heights above 1500 mm plot above the canvas top.
            float scaleY = canvasHeight / 1500f;

            // Linha do solo/piso
            g.DrawLine(pen, origin, new PointF(origin.X + canvasWidth, origin.Y));

            // Eixo vertical
            g.DrawLine(pen, origin, new PointF(origin.X, origin.Y - canvasHeight));

            // Zona perigosa (S)
            if (_distanciaS_mm > 0)
            {
                float safetyX = origin.X + (float)((double)_distanciaS_mm * scaleX);
                // The zone's size comes from the canvas size, not from millimetres, so only its
                // left edge carries the S value.
                float zoneWidth = canvasWidth * 0.15f;
                float zoneHeight = canvasHeight * 0.4f;
                RectangleF zoneRect = new RectangleF(safetyX, origin.Y - zoneHeight, zoneWidth, zoneHeight);
                using (var zoneBrush = new SolidBrush(Color.FromArgb(150, Color.Red)))
                {
                    g.FillRectangle(zoneBrush, zoneRect);
                }
                g.DrawRectangle(Pens.Red, Rectangle.Round(zoneRect));
                
                string zoneText = "ZONA PERIGOSA";
                SizeF zoneTextSize = g.MeasureString(zoneText, fontBold);
                g.DrawString(zoneText, fontBold, Brushes.Red, 
                    zoneRect.X + (zoneRect.Width - zoneTextSize.Width) / 2, zoneRect.Y - 18);

                // Linha da distância S
                using var distPen = new Pen(Color.DarkGreen, 2) { DashStyle = DashStyle.Dash };
                // The dashed line runs along the floor from the origin to the zone's left edge,
                // which shows S as a length.
                g.DrawLine(distPen, origin, new PointF(safetyX, origin.Y));
                
                string sText = $"S = {_distanciaS_mm:F0} mm";
                SizeF sSize = g.MeasureString(sText, fontBold);
                g.DrawString(sText, fontBold, Brushes.DarkGreen, 
                    origin.X + (safetyX - origin.X - sSize.Width) / 2, origin.Y - 20);
            }

            // Pedal ou Botão
            // Usa a altura de instalação se fornecida, caso contrário usa padrão
            float deviceY;
            if (_alturaInstalacao_mm > 0)
            {
                // For example, 1000 mm at 0.2 px/mm is 200 px above an origin at y=350, so
                // deviceY=150.
                deviceY = origin.Y - (float)((double)_alturaInstalacao_mm * scaleY);
            }
            else
            {
                deviceY = origin.Y - (_ehPedal ? 125 : 1000) * scaleY; // padrão: pedal 125mm, botão 1000mm
            }
            
            // Desenhar representação visual baseada no tipo
            float deviceWidth = _ehPedal ? 60 : 30;  // pedal é mais largo que botão
            float deviceHeight_px = _ehPedal ? 15 : 20;  // pedal é mais baixo que botão
            // The device box is fixed in pixels and centred vertically on deviceY. Only its height
            // above the floor is to scale.
            float deviceX = origin.X + 20; // um pouco dentro da área útil
            
            RectangleF deviceRect = new RectangleF(
                deviceX,
                deviceY - deviceHeight_px / 2,
                deviceWidth,
                deviceHeight_px
            );
            
            using (var deviceBrush = new SolidBrush(Color.FromArgb(200, Color.DarkBlue)))
            {
                g.FillRectangle(deviceBrush, deviceRect);
            }
            g.DrawRectangle(Pens.DarkBlue, Rectangle.Round(deviceRect));
            
            string deviceLabel = _ehPedal ? "PEDAL" : "BOTÃO";
            SizeF deviceLabelSize = g.MeasureString(deviceLabel, fontBold);
            g.DrawString(deviceLabel, fontBold, Brushes.DarkBlue, deviceRect.X + (deviceWidth - deviceLabelSize.Width) / 2, deviceRect.Y - 18);

            // Silhueta do operador
            float personX = origin.X + 30;
            // The offset is a fixed 80 px above the device centre, whatever the scale.
            float personY = deviceY - 80; // acima do pedal/botão
            
            using (var personBrush = new SolidBrush(Color.FromArgb(200, Color.DarkGray)))
            {
                g.FillEllipse(personBrush,
                    personX - 20,
                    personY - 20,
                    40,
                    40);
            }
            g.DrawEllipse(Pens.DarkGray, personX - 20, personY - 20, 40, 40);

            string personText = "OPERADOR";
            SizeF personSize = g.MeasureString(personText, fontSmall);
            g.DrawString(personText, fontSmall, Brushes.DarkGray,
                personX - personSize.Width / 2, personY + 25);

            // Anteparo (se existir)
            if (_temAnteparo && _distanciaS_mm > 0)
            {
                // The guard strip sits 10 px left of the S line, so it stands in front of the
                // danger zone. It needs both the flag and a positive S.
                float anteparoX = origin.X + (float)((double)_distanciaS_mm * scaleX) - 10;
                float anteparoWidth = 5;
                float anteparoHeight = canvasHeight * 0.5f;
                
                RectangleF anteparoRect = new RectangleF(
                    anteparoX,
                    origin.Y - anteparoHeight,
                    anteparoWidth,
                    anteparoHeight
                );
                
                using (var anteparoBrush = new SolidBrush(Color.FromArgb(200, Color.Orange)))
                {
                    g.FillRectangle(anteparoBrush, anteparoRect);
                }
                g.DrawRectangle(Pens.Orange, Rectangle.Round(anteparoRect));
                
                string anteparoText = "ANTEPARO";
                SizeF anteparoSize = g.MeasureString(anteparoText, fontSmall);
                g.DrawString(anteparoText, fontSmall, Brushes.Orange, 
                    anteparoX - anteparoSize.Width / 2, origin.Y - anteparoHeight - 15);
            }

            // Legenda
            float legendX = origin.X + canvasWidth - 120;
            float legendY = origin.Y - canvasHeight + 10;
            RectangleF legendRect = new RectangleF(legendX, legendY, 110, 100);
            g.DrawRectangle(Pens.LightGray, Rectangle.Round(legendRect));
            g.DrawString("Legenda:", fontBold, Brushes.Black, legendX + 5, legendY + 5);
            
            using (var deviceBrush = new SolidBrush(Color.FromArgb(200, Color.DarkBlue)))
            {
                g.FillRectangle(deviceBrush, legendX + 5, legendY + 25, 15, 10);
            }
            g.DrawString(_ehPedal ? "Pedal" : "Botão", fontSmall, Brushes.Black, legendX + 25, legendY + 23);
            
            using (var zoneBrush = new SolidBrush(Color.FromArgb(150, Color.Red)))
            {
                g.FillRectangle(zoneBrush, legendX + 5, legendY + 45, 15, 10);
            }
            g.DrawString("Zona Perigosa", fontSmall, Brushes.Black, legendX + 25, legendY + 43);
            
            // The legend shows the guard whenever the flag is set, even if S is not positive and
            // the guard itself was skipped.
            if (_temAnteparo)
            {
                using (var anteparoLegend = new SolidBrush(Color.FromArgb(200, Color.Orange)))
                {
                    g.FillRectangle(anteparoLegend, legendX + 5, legendY + 65, 15, 10);
                }
                g.DrawString("Anteparo", fontSmall, Brushes.Black, legendX + 25, legendY + 63);
            }

            // Título
            string title = "Diagrama de Distância de Segurança - Comando Único";
            SizeF titleSize = g.MeasureString(title, fontTitle);
            // The title is centred on the full control width and drawn at y=10 inside the top
            // margin.
            g.DrawString(title, fontTitle, Brushes.DarkBlue, (this.Width - titleSize.Width) / 2, 10);

            pen.Dispose();
            fontSmall.Dispose();
            fontBold.Dispose();
            fontTitle.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when called from Dispose(), not from a
            // finalizer, and only if it exists. Base disposal always runs afterward.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This sets the white background that OnPaint clears to, and the same 600x400 size the
        /// constructor assigns again.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Name = "PlotComandoUnico";
            Size = new Size(600, 400);
            ResumeLayout(false);
        }
    }
}
