// Stand-in for the DevExpress charts (DevExpress is not served here): a ChartControl that paints the bound points (argument, value) of its DataSource as labelled bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }

    public class SeriesViewBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class PieSeriesView : SeriesViewBase { }
    public class DoughnutSeriesView : PieSeriesView { }
    public class SideBySideBarView : SeriesViewBase { }

    public class SeriesLabelBase : ISupportInitialize
    {
        public string TextPattern { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class PieSeriesLabel : SeriesLabelBase { }
    public class DoughnutSeriesLabel : PieSeriesLabel { }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { }

    public class SeriesDataSourceColorizer
    {
        public string SeriesColorMember { get; set; }
        public string SeriesKeyMember { get; set; }
    }

    public class SeriesBase
    {
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public string ColorDataMember { get; set; }
        public SeriesLabelBase Label { get; set; }
        public string LegendTextPattern { get; set; }
        public SeriesDataSourceColorizer SeriesColorizer { get; set; }
        public SeriesViewBase View { get; set; }
    }
    public class Series : SeriesBase, ISupportInitialize
    {
        public Series() { }
        /// <summary>
        /// viewType is ignored here, while in DevExpress this constructor gives the series a view
        /// of that type.
        /// </summary>
        public Series(string name, object viewType) { Name = name; }
        public string Name { get; set; }
        public object DataSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public int HorizontalIndent { get; set; }
        public string Name { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }
    public class BorderOptions { public Color Color { get; set; } }

    public struct ChartPoint
    {
        public object Argument; public double Value; public Color Color;
        public override string ToString() => $"{Argument}: {Value.ToString("G", CultureInfo.CurrentCulture)}";
    }

    public class ChartControl : Control, ISupportInitialize
    {
        object dataSource;
        IBindingList watched;
        static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };
        public ChartControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); DoubleBuffered = true; ResizeRedraw = true; Size = new Size(300, 200); }
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (watched != null) watched.ListChanged -= Changed;
                dataSource = value;
                watched = FieldAccess.ResolveList(value) as IBindingList;
                if (watched != null) watched.ListChanged += Changed;
                Invalidate();
            }
        }
        void Changed(object s, ListChangedEventArgs e) => Invalidate();
        public Series[] SeriesSerializable { get; set; } = new Series[0];
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Legend Legend { get; } = new Legend();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        // The points of the first series (or of the series template) over the chart's (or the series') data source.
        public List<ChartPoint> GetPoints()
        {
            // Only the first series that has an argument member is plotted, whereas DevExpress
            // plots every series in the collection.
            SeriesBase s = SeriesSerializable?.FirstOrDefault(x => x != null && !string.IsNullOrEmpty(x.ArgumentDataMember)) ?? SeriesTemplate;
            var src = (s as Series)?.DataSource ?? dataSource;
            var colorMember = s.ColorDataMember ?? SeriesTemplate.ColorDataMember ?? SeriesTemplate.SeriesColorizer?.SeriesColorMember;
            var list = new List<ChartPoint>();
            int i = 0;
            foreach (var row in FieldAccess.ResolveList(src))
            {
                var v = FieldAccess.Get(row, s.ValueDataMembersSerializable);
                double d = 0;
                try { if (v != null && !(v is DBNull)) d = Convert.ToDouble(v, CultureInfo.InvariantCulture); } catch { }
                var cn = colorMember == null ? null : FieldAccess.Get(row, colorMember);
                var color = cn is Color c0 ? c0 : cn != null ? Color.FromName(cn.ToString()) : Color.Empty;
                if (!color.IsKnownColor && color.A == 0 && !(cn is Color)) color = Color.Empty;
                if (color.IsEmpty || color.A == 0) color = Palette[i % Palette.Length];
                list.Add(new ChartPoint { Argument = FieldAccess.Get(row, s.ArgumentDataMember), Value = d, Color = color });
                i++;
            }
            return list;
        }

        /// <summary>
        /// Every point is drawn as a horizontal bar with its value in "G" format, whatever the
        /// series View is. DevExpress draws pie and doughnut views as pies and doughnuts, formats
        /// labels with TextPattern, and draws the Legend, which is never painted here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var pts = GetPoints();
            if (pts.Count == 0) { TextRenderer.DrawText(g, "No data", Font, ClientRectangle, ForeColor); return; }
            double max = Math.Max(pts.Max(p => Math.Abs(p.Value)), 1e-9);
            int rowH = Math.Max(14, Math.Min(30, (ClientSize.Height - 8) / pts.Count));
            int labelW = Math.Min(ClientSize.Width / 3, 160);
            for (int i = 0; i < pts.Count; i++)
            {
                var p = pts[i];
                int y = 4 + i * rowH;
                TextRenderer.DrawText(g, Convert.ToString(p.Argument), Font, new Rectangle(2, y, labelW - 4, rowH), ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                int barMax = Math.Max(10, ClientSize.Width - labelW - 70);
                int w = (int)(barMax * Math.Abs(p.Value) / max);
                using (var b = new SolidBrush(p.Color)) g.FillRectangle(b, labelW, y + 2, Math.Max(w, 1), rowH - 4);
                TextRenderer.DrawText(g, p.Value.ToString("G", CultureInfo.CurrentCulture), Font, new Point(labelW + w + 4, y + (rowH - Font.Height) / 2), ForeColor);
            }
        }
    }
}
