/*
 * Draws a three-phase current vector diagram onto a cached bitmap, then refreshes the picture
 * editor that shows it. The axes are always drawn. The three arrows are added only when current
 * data exists and drawing is requested, and they can be scaled to the relative current magnitudes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ConfigQuantum.Drawing;

namespace ConfigQuantum.Controls
{
    public class PhaseVectorPictureEdit : CommonVectorPictureEdit
    {
        /// <summary>
        /// When true, arrow lengths follow the absolute phase currents instead of being equal.
        /// </summary>
        public bool ScaledDraw = false;

        public override void DrawGraficPicture(bool drawGrafics = true)
        {
            // The bitmap is reallocated only when the editor size has changed; otherwise it is
            // reused and cleared.
            if (Bmp.Size != peVector.Size)
                Bmp = new Bitmap(peVector.Width, peVector.Height);
            var graph = Graphics.FromImage(Bmp);

            graph.Clear(Color.White);

            graph.SmoothingMode = SmoothingMode.AntiAlias;

            var centrX = peVector.Width/2;
            var centrY = peVector.Height/2 + 20;
            // Example: a 200 x 180 editor gives centre (100, 110) and radius (180 - 10) >> 1 = 85;
            // the centre sits 20 px below the middle.
            var radius = (Math.Min(peVector.Width, peVector.Height) - 10)>>1;

            var coordinateAxis = new CoordinateAxis3(centrX, centrY, radius, AxesPen);
            coordinateAxis.Draw(graph);

            if (Iv != null && drawGrafics)
            {
                var redPen = new Pen(Brushes.Red)
                                 {
                                     Width = 2,
                                     CustomEndCap = new CustomLineCap(null, CapPath)
                                 };

                var greenPen = new Pen(Brushes.Green)
                {
                    Width = 2,
                    CustomEndCap = new CustomLineCap(null, CapPath)
                };

                var blackPen = new Pen(Brushes.Black)
                {
                    Width = 2,
                    CustomEndCap = new CustomLineCap(null, CapPath)
                };

                // - указание углов смещения векторов идет по направлению часовой стрелки
                //    в то время как наложение углов выполняется против часовой стрелки в используемой системе координат
                var defaultLength = radius*0.7f;
                var lengthL1 = defaultLength;
                var lengthL2 = defaultLength;
                var lengthL3 = defaultLength;

                // The largest current keeps the full default length and the others shrink by their
                // ratio to it. Currents of 10, 5 and null give 1, 0.5 and 0 of the default length.
                // If all currents are zero, the arrows keep equal default lengths.
                if (ScaledDraw)
                {
                    var i1 = Math.Abs(Iv.CurrentL1 ?? 0);
                    var i2 = Math.Abs(Iv.CurrentL2 ?? 0);
                    var i3 = Math.Abs(Iv.CurrentL3 ?? 0);
                    var max = Math.Max(i1, Math.Max(i2, i3));

                    if (max > 0)
                    {
                        lengthL1 *= i1/max;
                        lengthL2 *= i2/max;
                        lengthL3 *= i3/max;
                    }
                }

                // The base angles are π/2 (90°), 11π/6 (330°) and 7π/6 (210°), 120° apart; each
                // phase's angle is subtracted from its base.
                var vectorL1 = new Line(centrX, centrY, 0, 0, (float) (Math.PI/2 - Iv.AnglePhaseCommon1), lengthL1, redPen, "Ia");
                vectorL1.Draw(graph);

                var vectorL2 = new Line(centrX, centrY, 0, 0, (float) (5.759586531581287 - Iv.AnglePhaseCommon2), lengthL2, greenPen, "Ib");
                vectorL2.Draw(graph);

                var vectorL3 = new Line(centrX, centrY, 0, 0, (float) (3.665191429188092 - Iv.AnglePhaseCommon3), lengthL3, blackPen, "Ic");
                vectorL3.Draw(graph);
            }

            // The Graphics object is released before Refresh, which then repaints the editor to
            // show the finished bitmap.
            graph.Dispose();
            peVector.Refresh();
        }

        public PhaseVectorPictureEdit()
        {

        }
    }
}
