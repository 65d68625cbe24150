using System.Drawing;

namespace ConfigQuantum.Drawing
{
    /// <summary>
    /// Две оси, пересекающиеся в центре: горизонтальная (подпись xLabel) и вертикальная (подпись yLabel)
    /// </summary>
    public class CoordinateAxis
    {
        private readonly int _centerX;
        private readonly int _centerY;
        private readonly int _width;
        private readonly int _height;
        private readonly string _xLabel;
        private readonly string _yLabel;
        private readonly Pen _pen;

        public CoordinateAxis(int centerX, int centerY, int width, int height, string xLabel, string yLabel, Pen pen)
        {
            _centerX = centerX;
            _centerY = centerY;
            _width = width;
            _height = height;
            _xLabel = xLabel;
            _yLabel = yLabel;
            _pen = pen;
        }

        /// <summary>
        /// The axes span width and height around the centre; the pen's end cap marks the positive
        /// ends (right and up), where the labels stand.
        /// </summary>
        public void Draw(Graphics g)
        {
            var left = _centerX - _width / 2;
            var right = _centerX + _width / 2;
            var top = _centerY - _height / 2;
            var bottom = _centerY + _height / 2;

            g.DrawLine(_pen, left, _centerY, right, _centerY);
            g.DrawLine(_pen, _centerX, bottom, _centerX, top);

            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            using (var brush = new SolidBrush(_pen.Color))
            {
                g.DrawString(_xLabel, font, brush, right - g.MeasureString(_xLabel, font).Width, _centerY + 2);
                g.DrawString(_yLabel, font, brush, _centerX + 4, top);
            }
        }
    }
}
