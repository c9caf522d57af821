// STAND-IN: a plain chart control in place of System.Windows.Forms.DataVisualization, whose Mono
// build throws NotImplementedException from ChartAreas.Add. It holds only what the main window
// uses: it draws the title, the axis titles and each series as a line through its points, scaled
// to the control, and SaveImage writes that drawing to a file.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        FastLine
    }

    public class Axis
    {
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class DataPointCollection : List<PointF>
    {
        public void AddXY(double x, double y)
        {
            Add(new PointF((float)x, (float)y));
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series serie = new Series { Name = name };
            Add(serie);
            return serie;
        }

        public Series this[string name]
        {
            // A name that no series has gives null in this stub, where the library's indexer
            // throws an ArgumentException.
            get { return Find(s => s.Name == name); }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int Margem = 40;

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        /// <summary>
        /// Legends are kept but never drawn in this stub, unlike the library, which draws them.
        /// </summary>
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Title> Titles { get; } = new List<Title>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (Bitmap imagem = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(imagem))
                    Desenha(g);
                imagem.Save(imageFileName, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Desenha(e.Graphics);
        }

        private void Desenha(Graphics g)
        {
            g.Clear(Color.White);
            Rectangle area = new Rectangle(Margem, Margem, Width - 2 * Margem, Height - 2 * Margem);
            if (area.Width <= 0 || area.Height <= 0)
                return;

            StringFormat centro = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString(string.Join(" ", Titles.Select(t => t.Text)), Font, Brushes.Black, Width / 2f, 8, centro);
            g.DrawRectangle(Pens.Gray, area);

            if (ChartAreas.Count > 0)
            {
                g.DrawString(ChartAreas[0].AxisX.Title, Font, Brushes.Black, Width / 2f, area.Bottom + 8, centro);
                g.DrawString(ChartAreas[0].AxisY.Title, Font, Brushes.Black, 4, area.Top - 16);
            }

            List<PointF> todos = Series.SelectMany(s => s.Points).ToList();
            if (todos.Count == 0)
                return;

            float minX = todos.Min(p => p.X), maxX = todos.Max(p => p.X);
            float minY = todos.Min(p => p.Y), maxY = todos.Max(p => p.Y);
            float escalaX = maxX > minX ? area.Width / (maxX - minX) : 0;
            float escalaY = maxY > minY ? area.Height / (maxY - minY) : 0;

            // Each series is drawn in its Color as given, with no palette. A series left at
            // Color.Empty is therefore drawn transparent here, where the library assigns it a
            // palette color.
            foreach (Series serie in Series.Where(s => s.Points.Count > 1))
            {
                PointF[] linha = serie.Points.Select(p => new PointF(area.Left + (p.X - minX) * escalaX,
                                                                     area.Bottom - (p.Y - minY) * escalaY)).ToArray();
                using (Pen caneta = new Pen(serie.Color))
                    g.DrawLines(caneta, linha);
            }
        }
    }
}
