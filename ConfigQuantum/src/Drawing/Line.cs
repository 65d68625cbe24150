using System;
using System.Drawing;

namespace ConfigQuantum.Drawing
{
    /// <summary>
    /// Вектор из центра (с необязательным смещением) под углом angle (радианы, против часовой стрелки
    /// от оси X) длиной length, с подписью у конца
    /// </summary>
    public class Line
    {
        private readonly int _centerX;
        private readonly int _centerY;
        private readonly int _offsetX;
        private readonly int _offsetY;
        private readonly float _angle;
        private readonly float _length;
        private readonly Pen _pen;
        private readonly string _label;

        public Line(int centerX, int centerY, int offsetX, int offsetY, float angle, float length, Pen pen, string label)
        {
            _centerX = centerX;
            _centerY = centerY;
            _offsetX = offsetX;
            _offsetY = offsetY;
            _angle = angle;
            _length = length;
            _pen = pen;
            _label = label;
        }

        /// <summary>
        /// The screen Y axis points down, so the end point's Y is the centre minus the sine part.
        /// The pen's end cap draws the arrow head. A NaN angle (no power) draws nothing.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (float.IsNaN(_angle) || float.IsNaN(_length))
                return;

            var startX = (float)(_centerX + _offsetX);
            var startY = (float)(_centerY + _offsetY);
            var endX = startX + _length * (float)Math.Cos(_angle);
            var endY = startY - _length * (float)Math.Sin(_angle);
            g.DrawLine(_pen, startX, startY, endX, endY);

            if (string.IsNullOrEmpty(_label))
                return;

            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            using (var brush = new SolidBrush(_pen.Color))
            {
                var size = g.MeasureString(_label, font);
                // The label sits just beyond the tip, centred on the line's direction.
                var labelX = endX + 8 * (float)Math.Cos(_angle) - size.Width / 2;
                var labelY = endY - 8 * (float)Math.Sin(_angle) - size.Height / 2;
                g.DrawString(_label, font, brush, labelX, labelY);
            }
        }
    }
}
