using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ConfigQuantum.Drawing;
using ConfigQuantum.Models;
using DevExpress.XtraEditors;

namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Базовая реализация Элемента для отображения векторной диаграммы
    /// </summary>
    public partial class CommonVectorPictureEdit : XtraUserControl
    {
        #region Поля
        /// <summary>
        /// Графический путь острия стрелки
        /// </summary>
        protected GraphicsPath CapPath = new GraphicsPath();

        /// <summary>
        /// Перо, которым рисуются оси и круг
        /// </summary>
        protected Pen AxesPen;

        /// <summary>
        /// Half-width and length in pixels of the arrow head, from 2 pixels left to 2 pixels right
        /// and 5 pixels back from the tip.
        /// </summary>
        private const int CAP_WIDTH = 2;

        private const int CAP_HEIGHT = 5;

        /// <summary>
        /// Экземпляр класса с измеренными значениями
        /// </summary>
        protected InstantValues Iv;

        #endregion

        #region Свойства
        /// <summary>
        /// Получить битмап, содержащий текущее изображение элемента
        /// </summary>
        public Bitmap GetBitmap
        {
            get { return Bmp; }
        }

        /// <summary>
        /// Битмап текущего отображения документа
        /// </summary>
        protected Bitmap Bmp;
        #endregion

        #region Конструктор
        /// <summary>
        /// Конструктор 
        /// </summary>
        public CommonVectorPictureEdit()
        {
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Инициализация элемента
        /// </summary>
        private void Init()
        {
            // The bitmap takes peVector's size at construction; DrawGraficPicture makes it anew
            // when the control has been resized since (docked, or scaled with the display font).
            this.Bmp = new Bitmap(this.peVector.Width, this.peVector.Height);

            // Two lines meet at the origin, which is the line end, forming an open V that
            // CustomLineCap draws as the arrow head.
            CapPath.AddLine(-CAP_WIDTH, -CAP_HEIGHT, 0, 0);
            CapPath.AddLine(0, 0, CAP_WIDTH, -CAP_HEIGHT);

            this.AxesPen = new Pen(Brushes.LightSlateGray) { CustomEndCap = new CustomLineCap(null, CapPath) };
        }
        #endregion

        #region Events

        /// <summary>
        /// Отрисовка пикчербокса
        /// </summary>
        /// <param name="sender"></param>
        private void peVector_Paint(object sender, PaintEventArgs e)
        {
            // The bitmap is drawn as is; everything is prepared on it beforehand by
            // DrawGraficPicture or by the clearing in EnabledChanged.
            e.Graphics.DrawImage(this.Bmp, 0, 0);
        }


        /// <summary>
        /// Обработчик доступности пикчербокса
        /// </summary>
        private void peVector_EnabledChanged(object sender, EventArgs e)
        {
            //если новое состояние свойства Enabled - Fasle, очищаем документ
            if (!this.peVector.Enabled)
            {
                // On disable, the bitmap is cleared to the control background so the diagram
                // disappears; on enable, it is fully redrawn.
                var g = Graphics.FromImage(this.Bmp);
                g.Clear(this.BackColor);
                g.Dispose();
                this.peVector.Refresh();
            }
            else
            {
                this.DrawGraficPicture();
            }
        }   
        #endregion

        #region Methods

        /// <summary>
        /// Задать экземпляр класса с измеренными значениями
        /// </summary>
        /// <param name="iv">Экземпляр класса с измеренными значениями</param>
        public void SetInstantValues(InstantValues iv)
        {
            // Only stores the values; nothing is redrawn until DrawGraficPicture is called.
            this.Iv = iv;
        }

        /// <summary>
        /// Метод для отрисовки диаграммЫ
        /// </summary>
        public virtual void DrawGraficPicture(bool drawGrafics = true)
        {
            if (this.Bmp.Size != this.peVector.Size)
                this.Bmp = new Bitmap(this.peVector.Width, this.peVector.Height);
            var g = Graphics.FromImage(this.Bmp);
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var centerX = this.peVector.Width /2;
            var centerY = this.peVector.Height /2;

            // The circle radius leaves a 50 pixel margin for labels; a 296x296 picture gives 148 -
            // 50 = 98.
            var radius = Math.Min(this.peVector.Width, this.peVector.Height)/2 - 50;

            //рисую круг по центру иконки
            var circle = new Circle(centerX, centerY, radius, AxesPen);
            circle.Draw(g);

            //рисую оси
            var ca = new CoordinateAxis(centerX, centerY, this.peVector.Width - 40, this.peVector.Height - 40, "P", "Q",
                AxesPen);
            ca.Draw(g);

            //Рисую веторы
            if (Iv != null & drawGrafics)
            {
                // A missing phase angle draws as 0 through GetValueOrDefault; the vector length
                // equals the circle radius.
                using (var cap = new CustomLineCap(null, CapPath))
                using (var pen = new Pen(Brushes.Red) { Width = 2, CustomEndCap = cap })
                {
                    var vectorI = new Line(centerX, centerY, 0, 0, Iv.AnglePhaseCommon.GetValueOrDefault(),
                        radius, pen, "I");
                    vectorI.Draw(g);
                }
            }
            g.Dispose();
            // Refresh repaints at once so peVector_Paint shows the updated bitmap.
            this.peVector.Refresh();
        }   
        #endregion
    }
}
