using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Кастомный грид
    /// </summary>
    public class GridControl : DevExpress.XtraGrid.GridControl
    {
        /// <summary>
        /// Extra edge lines are painted after the grid's own painting through the Paint event.
        /// </summary>
        public GridControl()
        {
            this.Paint += new PaintEventHandler(GridControlPaint);
        }

        /// <summary>
        /// Следует ли рисовать границы справа у последней колонки
        /// </summary>
        public Boolean DrawLastVerticalLine { get; set; }

        /// <summary>
        /// Следует ли рисовать границы снизу у последнего ряда
        /// </summary>
        public Boolean DrawLastHorizontalLine { get; set; }
        
        #region EventHandlers
        /// <summary>
        /// Вызывается во время отрисовки грида
        /// </summary>
        /// <param name="sender">Класс, вызвавший обработчик (в данном случае - грид)</param>
        /// <param name="e">Аргументы события отрисовки грида</param>
        private void GridControlPaint(object sender, PaintEventArgs e)
        {
            //Если РАЗРЕШЕНА отрисовка вертикальных и горизонтальных линий,
            //эта отрисовка обеспечивается дефолтным отображением грида, и нам нет необходимости
            //перерисовывать их самостоятельно
            if (this.DrawLastVerticalLine && this.DrawLastHorizontalLine) return;
            
            //Получаем сам грид
            var grid = (GridControl)sender;
            // Only the first view is handled; it is assumed to be a GridView, and the cast throws
            // if it is not.
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)grid.Views[0];
            var viewInfo = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)gridView.GetViewInfo();
            
            //Задаем стиль пера - белый, если грид активен, серый, если неактивен
            var pen = grid.Enabled 
                ? new Pen(Color.White) 
                : new Pen(SystemColors.Control);
            
            //Для каждого ряда в видимом диапазоне
            foreach (var ri in viewInfo.RowsInfo)
            {
                //Определяем, является ли ряд последним
                var isLastRow = gridView.GetVisibleIndex(ri.RowHandle) == (gridView.RowCount - 1);

                //Если НЕ разрешена отрисовка вертикальной линии
                //отрисовываем линию - от верха до низа ряда
                //Если ряд последний, то не рисуем горизонтальную линию перед ним
                if (!this.DrawLastVerticalLine)
                {
                    // Paints over the right edge of each row with the background colour, so the
                    // last vertical line is hidden; the last row's line runs one pixel lower,
                    // giving no gap at its bottom.
                    var rect = ri.Bounds;
                    e.Graphics.DrawLine(pen, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height - (isLastRow ? 1 : 2));
                }

                //Если последний ряд И НЕ разрешена отрисовка горизонтальной линии
                if (!this.DrawLastHorizontalLine & isLastRow && ri is DevExpress.XtraGrid.Views.Grid.ViewInfo.GridDataRowInfo)
                //Рисуем горизонтальную линию от левого до правого края ряда.
                foreach (var ci in ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridDataRowInfo)ri).Cells)
                {
                    // Paints over the bottom edge of each cell in the last row, hiding the last
                    // horizontal line.
                    var rect = ci.Bounds;
                    e.Graphics.DrawLine(pen, rect.X, rect.Y + rect.Height, rect.X + rect.Width - 1, rect.Y + rect.Height);
                }
            }
        }
        #endregion
    }
}
