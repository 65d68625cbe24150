using System;
using System.Drawing;

namespace ConfigQuantum.Drawing
{
    /// <summary>
    /// Три оси фаз из центра, через 120 градусов: фаза A вверх (PI/2), B и C по часовой стрелке за ней
    /// </summary>
    public class CoordinateAxis3
    {
        private readonly int _centerX;
        private readonly int _centerY;
        private readonly int _radius;
        private readonly Pen _pen;

        public CoordinateAxis3(int centerX, int centerY, int radius, Pen pen)
        {
            _centerX = centerX;
            _centerY = centerY;
            _radius = radius;
            _pen = pen;
        }

        /// <summary>
        /// The axes lie at the angles the phase vectors start from (PI/2, PI/2 - 120°, PI/2 - 240°),
        /// in the same anticlockwise system as Line.
        /// </summary>
        public void Draw(Graphics g)
        {
            for (var i = 0; i < 3; i++)
            {
                var angle = Math.PI / 2 - i * 2 * Math.PI / 3;
                g.DrawLine(_pen, _centerX, _centerY,
                    (float)(_centerX + _radius * Math.Cos(angle)), (float)(_centerY - _radius * Math.Sin(angle)));
            }
        }
    }
}
