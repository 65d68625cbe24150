using System.Drawing;

namespace ConfigQuantum.Drawing
{
    /// <summary>
    /// Окружность с центром (CenterX, CenterY), вокруг которой строится векторная диаграмма
    /// </summary>
    public class Circle
    {
        private readonly int _centerX;
        private readonly int _centerY;
        private readonly int _radius;
        private readonly Pen _pen;

        public Circle(int centerX, int centerY, int radius, Pen pen)
        {
            _centerX = centerX;
            _centerY = centerY;
            _radius = radius;
            _pen = pen;
        }

        /// <summary>
        /// The pen is drawn without its end cap, so the circle gets no arrow head.
        /// </summary>
        public void Draw(Graphics g)
        {
            using (var pen = new Pen(_pen.Color, _pen.Width))
            {
                g.DrawEllipse(pen, _centerX - _radius, _centerY - _radius, 2 * _radius, 2 * _radius);
            }
        }
    }
}
