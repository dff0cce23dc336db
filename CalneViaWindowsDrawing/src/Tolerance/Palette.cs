/*
 * Lays out and paints a tolerance chart: an x axis from 0 to 100 percent, a y axis from
 * -MaxErrorValue to +MaxErrorValue, and the up and down point lists drawn as two polylines. Draw
 * first recomputes the grid rectangle, origin and zero line from the fonts, margin, Width and
 * Height, then paints the header, grid and points from that shared geometry. AsPointToPointF and
 * PointFToAsPoint convert between values and pixels with the same geometry, and DrawCrossLines
 * uses it to label the mouse position. Changing Lang rewrites the owning control's menu captions.
 */
using CalneVia.Windows.Drawing.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace CalneVia.Windows.Drawing.Tolerance
{
    /// <summary>
    /// 绘图板
    /// </summary>
    internal class Palette
    {
        #region Pubic field

        /// <summary>
        /// Owning control; it must be set before Lang changes, because OnLanguageChanged writes to
        /// its menu items.
        /// </summary>
        private ToleranceChart _ChartControl = null;
        /// <summary>
        /// Spacing in pixels used by InitializeGraphics and the label offsets; Left and Top each
        /// count twice in the computed margins.
        /// </summary>
        private System.Windows.Forms.Padding margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
        private Language _Lang = Language.English;
        /// <summary>
        /// Fractions of the grid width where vertical grid lines and percent labels go; the
        /// defaults give 0%, 25%, 50%, 75% and 100%.
        /// </summary>
        private List<float> _XAxisScales = new List<float> { 0.000f, 0.25f, 0.50f, 0.75f, 1.000f };
        private List<AsPoint> _UpPoints = new List<AsPoint>();
        private List<AsPoint> _DownPoints = new List<AsPoint>();
        private float _MaxErrorValue = 20;   //最大坐标值为+/-MaxErrorValue
        /// <summary>
        /// Printed as given at the top left of the header; nothing here derives it from
        /// MaxErrorValue.
        /// </summary>
        private string _MaxErrorMsg = "1.50%FS";   //最大误差
        private bool _ShowMouseCrossLine = true;   //是否显示鼠标十字线
        /// <summary>
        /// 标题画笔
        /// </summary>
        private Pen _MaxErrorMsgPen = new Pen(Color.Red, 1);
        /// <summary>
        /// 主刻度的字体
        /// </summary>
        private Font _AxisFont = new Font("宋体", 9);
        /// <summary>
        /// 标题的字体
        /// </summary>
        private Font _HeaderFont = new Font("宋体", 9);
        private Color _UpSpanColor = Color.OrangeRed;   //上行跨距注解的颜色
        private Color _DownSpanColor = Color.DarkGreen;   //下行跨距注解文字的颜色
        private byte _DownSpanTransparence = 128;   //下行跨距注解文字颜色的透明度
        /// <summary>
        /// 误差提示文字的颜色
        /// </summary>
        private Color _MaxErrorMsgColor = Color.Red;
        /// <summary>
        /// 绘制曲线时点所占的尺寸
        /// </summary>
        private byte _PenCapSize = 6;
        /// <summary>
        /// 标尺Pen
        /// </summary>
        private Pen _ScalePen = new Pen(Color.Black, 1f);
        /// <summary>
        /// 栅格pen
        /// </summary>
        private Pen _GridPen = new Pen(Color.Gainsboro, 1f);
        /// <summary>
        /// 坐标轴Pen
        /// </summary>
        private Pen _AxisPen = new Pen(Color.Blue, 1f);
        /// <summary>
        /// 十字线的pen
        /// </summary>
        private Pen _MouseCrossLinePen = new Pen(Color.FromArgb(100, Color.Red), 1f);
        /// <summary>
        /// 十字线的颜色
        /// </summary>
        private Color _CrossLineColor = Color.Red;
        /// <summary>
        /// 栅格区域
        /// </summary>
        private RectangleF _GridArea;
        /// <summary>
        /// 坐标原点位置
        /// </summary>
        private PointF _OriginLocation;
        /// <summary>
        /// 零点位置
        /// </summary>
        private PointF _ZeroPoint;
        /// <summary>
        /// 绘图板区域
        /// </summary>
        private RectangleF _PaletteRectangle;

        #endregion

        #region pubic properties

        public ToleranceChart ChartControl
        {
            get { return _ChartControl; }
            set { _ChartControl = value; }
        }
        public System.Windows.Forms.Padding Margin
        {
            get { return margin; }
            set { margin = value; }
        }
        /// <summary>
        /// 绘图时的语言种类（仅限中文/英文）
        /// </summary>
        public Language Lang
        {
            get { return _Lang; }
            // Setting the same language does nothing; a real change rewrites the context menu
            // captions through OnLanguageChanged.
            set
            {
                if (_Lang == value) { return; }
                _Lang = value;
                OnLanguageChanged(_Lang);
            }
        }
        /// <summary>
        /// x轴的刻度尺度，取值范围0--1
        /// </summary>
        public List<float> XAxisScales
        {
            get { return _XAxisScales; }
            set { _XAxisScales = value; }
        }
        /// <summary>
        /// 上行程标定值
        /// </summary>
        public List<AsPoint> UpPoints
        {
            get { return _UpPoints; }
            set { _UpPoints = value; }
        }
        /// <summary>
        /// 下行程标定值
        /// </summary>
        public List<AsPoint> DownPoints
        {
            get { return _DownPoints; }
            set { _DownPoints = value; }
        }
        /// <summary>
        /// 最大误差值，+/-指定该值
        /// </summary>
        public float MaxErrorValue
        {
            get { return _MaxErrorValue; }
            set { _MaxErrorValue = value; }
        }
        /// <summary>
        /// 最大误差文本提示
        /// </summary>
        public string MaxErrorMsg
        {
            get { return _MaxErrorMsg; }
            set { _MaxErrorMsg = value; }
        }
        /// <summary>
        /// 是否显示鼠标十字线
        /// </summary>
        public bool ShowMouseCrossLine
        {
            get { return _ShowMouseCrossLine; }
            set { _ShowMouseCrossLine = value; }
        }
        /// <summary>
        /// 最大误差文本画笔（颜色，字体）
        /// </summary>
        public Pen MaxErrorMsgPen
        {
            get { return _MaxErrorMsgPen; }
            set { _MaxErrorMsgPen = value; }
        }
        /// <summary>
        /// 主刻度的字体
        /// </summary>
        public Font AxisFont
        {
            get { return _AxisFont; }
            set { _AxisFont = value; }
        }
        /// <summary>
        /// 标题的字体
        /// </summary>
        public Font HeaderFont
        {
            get { return _HeaderFont; }
            set { _HeaderFont = value; }
        }
        /// <summary>
        /// 上行跨距注解的颜色
        /// </summary>
        public Color UpSpanColor
        {
            get { return _UpSpanColor; }
            set { _UpSpanColor = value; }
        }
        /// <summary>
        /// 下行跨距注解的颜色
        /// </summary>
        public Color DownSpanColor
        {
            get { return _DownSpanColor; }
            set
            {
                if (_DownSpanColor == value) { return; }
                _DownSpanColor = value;
            }
        }
        /// <summary>
        /// 下行跨距注解文字颜色的透明度
        /// </summary>
        public byte DownSpanTransparence
        {
            get { return _DownSpanTransparence; }
            set { _DownSpanTransparence = value; }
        }
        /// <summary>
        /// 完整的下行跨距注解的颜色（包括设置了透明度之后的颜色）
        /// </summary>
        public Color DownSpanColorWithAlpha
        {
            // Combines the alpha byte with the down color; with the defaults this is DarkGreen at
            // alpha 128, so the down polyline, painted after the up one, is half transparent.
            get { return Color.FromArgb(_DownSpanTransparence, DownSpanColor); }
        }
        /// <summary>
        /// 误差提示文字的颜色
        /// </summary>
        public Color MaxErrorMsgColor
        {
            get { return _MaxErrorMsgColor; }
            // Keeps the header pen in step, because DrawHeader builds its text brush from
            // _MaxErrorMsgPen.Color and not from this field.
            set
            {
                if (_MaxErrorMsgColor == value) { return; }
                _MaxErrorMsgColor = value;

                _MaxErrorMsgPen.Color = _MaxErrorMsgColor;
            }
        }
        /// <summary>
        /// 绘制曲线时点所占的尺寸
        /// </summary>
        public byte PenStopCapSize
        {
            get { return _PenCapSize; }
            set
            {
                if (_PenCapSize == value) { return; }
                _PenCapSize = value;
            }
        }
        /// <summary>
        /// 标尺Pen
        /// </summary>
        public Pen ScalePen
        {
            get { return _ScalePen; }
            set { _ScalePen = value; }
        }
        /// <summary>
        /// 栅格pen
        /// </summary>
        public Pen GridPen
        {
            get { return _GridPen; }
            set { _GridPen = value; }
        }
        /// <summary>
        /// 坐标轴Pen
        /// </summary>
        public Pen AxisPen
        {
            get { return _AxisPen; }
            set { _AxisPen = value; }
        }
        /// <summary>
        /// 十字线的pen
        /// </summary>
        public Pen MouseCrossLinePen
        {
            get { return _MouseCrossLinePen; }
            set { _MouseCrossLinePen = value; }
        }
        /// <summary>
        /// 十字线的颜色
        /// </summary>
        public Color CrossLineColor
        {
            get { return _CrossLineColor; }
            set
            {
                // The dashed cross-line pen takes the new color directly, while the coordinate
                // text brush in DrawCrossLines reads CrossLineColor.
                _CrossLineColor = value;

                _MouseCrossLinePen.Color = _CrossLineColor;
            }
        }
        /// <summary>
        /// 栅格区域
        /// </summary>
        public RectangleF GridArea
        {
            // GridArea, OriginLocation and ZeroPoint are recomputed on every Draw, so values set
            // from outside last only until the next paint.
            get { return _GridArea; }
            set { _GridArea = value; }
        }
        /// <summary>
        /// 坐标原点位置
        /// </summary>
        public PointF OriginLocation
        {
            get { return _OriginLocation; }
            set { _OriginLocation = value; }
        }
        /// <summary>
        /// 零点位置
        /// </summary>
        public PointF ZeroPoint
        {
            get { return _ZeroPoint; }
            set { _ZeroPoint = value; }
        }
        /// <summary>
        /// 绘图板区域
        /// </summary>
        public RectangleF PaletteRectangle
        {
            get { return _PaletteRectangle; }
            set { _PaletteRectangle = value; }
        }
        /// <summary>
        /// 绘图板宽度
        /// </summary>
        public int Width
        {
            // Width and Height are the pixel size that InitializeGraphics fits the grid into; both
            // default to 1000 and are not read from the Graphics.
            get { return _Width; }
            set { _Width = value; }
        }
        /// <summary>
        /// 绘图板高度
        /// </summary>
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }


        #endregion

        #region Constructure

        private int _Width = 1000;
        private int _Height = 1000;

        /// <summary>
        /// 公差图的构造函数
        /// </summary>
        public Palette()
        {
            // Cross lines are dashed: 10 pixels drawn, then 5 skipped.
            _MouseCrossLinePen.DashPattern = new float[] { 10.0f, 5.0f };
        }

        #endregion

        #region Pubic Method

        /// <summary>
        /// 绘制公差图（Tolerance Chart）
        /// </summary>
        internal void Draw(Graphics g)
        {
            //默认从左到右、从上往下绘制，所以对坐标系要处理
            InitializeGraphics(g);

            // Header, grid and points all read the geometry that InitializeGraphics has just
            // stored, so they must follow it; the points come last so they paint over the grid
            // lines.
            DrawHeader(g);
            DrawAxisGrid(g);
            DrawPoints(g);
        }

        /// <summary>
        /// Derives the grid rectangle from text sizes and Width/Height. The left margin fits the
        /// "+" label, the top fits the header text or the legend image, and the bottom fits a
        /// "100%" label. The right side gets the same margin as the left plus 4 more pixels.
        /// </summary>
        private void InitializeGraphics(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            float leftMargin, topMargin, bottomMargin;
            leftMargin = g.MeasureString("+", _AxisFont).Width + 2 * margin.Left;
            SizeF sizeF = g.MeasureString("150%FS", _HeaderFont);
            topMargin = sizeF.Height + 2 * margin.Top;
            // When the header text is not taller than the up image, the image height plus one top
            // margin is used instead, so the legend icons fit above the grid.
            topMargin = topMargin > Resources.up.Height ? topMargin : Resources.up.Height + margin.Top;
            bottomMargin = g.MeasureString("100%", _AxisFont).Height;

            // Example with Width 1000, Height 600, leftMargin 20, topMargin 24, bottomMargin 12
            // and margin.Bottom 3: GridArea = (20, 24, 1000 - 40 - 4 = 956, 600 - 24 - 12 - 6 =
            // 558).
            GridArea = new RectangleF(leftMargin, topMargin, Width - 2 * leftMargin - 4, Height - topMargin - bottomMargin - margin.Bottom * 2);
            // The origin is the grid's bottom-left corner, where -MaxErrorValue lands; in the
            // example above it is (20, 24 + 558 = 582).
            OriginLocation = new PointF(leftMargin, topMargin + GridArea.Height);
            // The zero line sits halfway between the grid top and the origin, here at y = (24 +
            // 582) / 2 = 303, giving positive and negative errors equal pixel ranges.
            ZeroPoint = new PointF(GridArea.X, (GridArea.Y + OriginLocation.Y) / 2);
        }
        /// <summary>
        /// Paints MaxErrorMsg at the top left. Near the grid's right end it paints two legend
        /// entries, each a 25-pixel color swatch followed 30 pixels to the right by the up or down
        /// image.
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            PointF leftTextPoint = new PointF(GridArea.X, margin.Top);
            SizeF maxErrMsgSize = g.MeasureString(MaxErrorMsg, HeaderFont);
            using (SolidBrush maxBrush = new SolidBrush(_MaxErrorMsgPen.Color))
            {
                g.DrawString(MaxErrorMsg, HeaderFont, maxBrush, leftTextPoint);
            }

            // The down entry starts 50 pixels left of the grid's right edge, and the up entry
            // starts 60 pixels further left.
            PointF rightTextPoint = new PointF(GridArea.X + GridArea.Width - 50, margin.Top);
            PointF leftRectPoint = new PointF(rightTextPoint.X - 60, margin.Top);
            // Swatches start at margin.Top like the text and are one top margin shorter than it.
            float rectHight = maxErrMsgSize.Height - margin.Top;
            // Both images share this top, which centers the up image's height on the swatch's
            // middle; a negative result is clamped to 0 so the image is not cut off at the top.
            float imageTop = (2 * leftRectPoint.Y + rectHight) / 2 - Resources.up.Height / 2;
            if (imageTop < 0) { imageTop = 0; }

            using (SolidBrush upBrush = new SolidBrush(UpSpanColor))
            {
                g.FillRectangle(upBrush, new RectangleF(leftRectPoint.X, leftRectPoint.Y, 25, rectHight));
                g.DrawImage(Resources.up, new PointF(leftRectPoint.X + 30, imageTop));
            }
            using (SolidBrush downBrush = new SolidBrush(DownSpanColor))
            {
                g.FillRectangle(downBrush, new RectangleF(rightTextPoint.X, rightTextPoint.Y, 25, rectHight));
                g.DrawImage(Resources.down, new PointF(rightTextPoint.X + 30, imageTop));
            }
        }
        /// <summary>
        /// Draws four horizontal grid lines: at the top, halfway down to zero, at zero, and halfway
        /// below zero. It also draws the right border, one vertical line with a percent label for
        /// each XAxisScales entry, and the "+", "0" and "-" y labels. The axes go on last.
        /// </summary>
        private void DrawAxisGrid(Graphics g)
        {
            //绘制基本栅格
            PointF beginPoint = new PointF(GridArea.X, GridArea.Y);
            g.DrawLine(GridPen, beginPoint, new PointF(beginPoint.X + GridArea.Width, beginPoint.Y));
            PointF zeroPoint = ZeroPoint;
            g.DrawLine(GridPen, new PointF(beginPoint.X, (beginPoint.Y + zeroPoint.Y) / 2), new PointF(beginPoint.X + GridArea.Width, (beginPoint.Y + zeroPoint.Y) / 2));
            g.DrawLine(GridPen, zeroPoint, new PointF(beginPoint.X + GridArea.Width, zeroPoint.Y));
            g.DrawLine(GridPen, new PointF(beginPoint.X, (OriginLocation.Y + zeroPoint.Y) / 2), new PointF(beginPoint.X + GridArea.Width, (OriginLocation.Y + zeroPoint.Y) / 2));
            //绘制纵向栅格线
            g.DrawLine(GridPen, new PointF(beginPoint.X + GridArea.Width, beginPoint.Y), new PointF(beginPoint.X + GridArea.Width, OriginLocation.Y));
            using (SolidBrush br = new SolidBrush(ScalePen.Color))
            {
                for (int i = 0; i < XAxisScales.Count; i++)
                {
                    // Mapping (scale, -MaxErrorValue) puts p on the bottom edge at that scale's x
                    // position; e.g. scale 0.5 in the example grid gives x = 20 + 956 * 0.5 = 498.
                    PointF p = AsPointToPointF(new AsPoint(true, XAxisScales[i], -MaxErrorValue));
                    g.DrawLine(GridPen, p, new PointF(p.X, GridArea.Y));

                    //计算x轴刻度显示的文字
                    string s = (Math.Round(XAxisScales[i], 2) * 100).ToString() + "%";
                    // The label is the scale rounded to two decimals times 100, so 0.25 becomes
                    // "25%". Labels are shifted left by half the left margin; the last one is
                    // shifted by half the width of "100%", so it ends near the grid's right edge.
                    float left = GridArea.X / 2;
                    if (i == XAxisScales.Count - 1)
                    {
                        SizeF size = g.MeasureString("100%", AxisFont);
                        left = size.Width / 2;
                    }
                    g.DrawString(s, AxisFont, br, new PointF(p.X - left, p.Y + margin.Bottom));
                }

                //y轴刻度显示
                g.DrawString("+", AxisFont, br, new PointF(Margin.Left, GridArea.Y));
                // "0" and "-" are raised by half a text height so they center on the zero line and
                // the bottom axis, while "+" hangs from the grid top.
                g.DrawString("0", AxisFont, br, new PointF(Margin.Left, ZeroPoint.Y - g.MeasureString("-", AxisFont).Height / 2));
                g.DrawString("-", AxisFont, br, new PointF(Margin.Left, OriginLocation.Y - g.MeasureString("-", AxisFont).Height / 2));
            }

            //绘制坐标轴
            g.DrawLine(AxisPen, OriginLocation, new PointF(beginPoint.X + GridArea.Width, OriginLocation.Y));   //x轴
            // The axes are drawn after the grid so the blue lines cover the grid lines along the
            // left and bottom edges.
            g.DrawLine(AxisPen, OriginLocation, beginPoint);   //y轴
        }
        /// <summary>
        /// Draws the up list, then the down list. Each is drawn as segments joining consecutive
        /// enabled points, with square markers on up points and round markers on down points.
        /// Disabled points are skipped and bridged over.
        /// </summary>
        private void DrawPoints(Graphics g)
        {
            Color[] colors = new Color[] { UpSpanColor, DownSpanColorWithAlpha };
            // Index 0 is the up stroke and index 1 the down stroke in both arrays; the marker
            // choice below depends on that order.
            object[] pairs = new object[] { UpPoints, DownPoints };
            for (int i = 0; i < 2; i++)
            {
                using (Pen p = new Pen(colors[i], 1f))
                {
                    List<AsPoint>
                        points = pairs[i] as List<AsPoint>
                        ;
                    using (SolidBrush brush = new SolidBrush(colors[i]))
                    {
                        for (int j = 0; j < points.Count; j++)
                        {
                            if (points[j].Enable)
                            {
                                PointF pf = AsPointToPointF(points[j]);
                                // The segment starts at the nearest earlier enabled point; for the
                                // first enabled point that is the point itself, so a zero-length
                                // line is drawn.
                                PointF prevPF = GetPreviousEnablePoint(points, j);
                                g.DrawLine(p, prevPF, pf);
                                if (i == 0)
                                {
                                    // PenStopCapSize / 2 is integer division: the default 6
                                    // centers a 6x6 marker 3 pixels each way, and an odd size such
                                    // as 7 still offsets by 3.
                                    g.FillRectangle(brush, pf.X - PenStopCapSize / 2, pf.Y - PenStopCapSize / 2,
                                        PenStopCapSize, PenStopCapSize);
                                }
                                else
                                {
                                    g.FillEllipse(brush, new RectangleF(pf.X - PenStopCapSize / 2, pf.Y - PenStopCapSize / 2, PenStopCapSize, PenStopCapSize));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制十字线
        /// </summary>
        internal void DrawCrossLines(Graphics g, int x, int y)
        {
            // Labels the mouse pixel (x, y) with its chart value and can draw dashed cross lines
            // through it; the conversion uses the geometry stored by the last Draw.
            PointF mousePointF = new PointF(x, y);

            //绘制坐标点
            AsPoint asPoint = PointFToAsPoint(mousePointF);

            // X is shown as a percentage of the fraction rounded to two decimals, and Y is rounded
            // to four decimals; e.g. a fraction of 0.2512 shows as 25%.
            double percent = Math.Round(asPoint.X, 2) * 100;
            string axis_X = percent.ToString() + "%";
            string axis_Y = Math.Round(asPoint.Y, 4).ToString();
            using (Brush AxisPointBrush = new SolidBrush(this.CrossLineColor))
            {
                string text = "(" + axis_X + " , " + axis_Y + ")";
                float textWidth = g.MeasureString(text, this.AxisFont).Width;
                // The label sits 5 pixels right of and 20 pixels above the cursor. If it would
                // pass the grid's right edge, it is moved to end 5 pixels right of the cursor;
                // e.g. x = 950, width 60, grid right 976: 1015 > 976, so it starts at 895.
                if (x + 5 + textWidth <= GridArea.X + GridArea.Width)
                {
                    g.DrawString(text, this.AxisFont, AxisPointBrush, x + 5, y - 20);
                }
                else
                {
                    g.DrawString(text, this.AxisFont, AxisPointBrush, x + 5 - textWidth, y - 20);
                }
            }
            // Both lines start at coordinate 0 and run to the grid offset plus the palette's
            // Height or Width.
            if (_ShowMouseCrossLine)
            {

                //绘制十字线
                //绘制竖线
                g.DrawLine(
                        _MouseCrossLinePen,
                        x,
                        0,
                        x,
                        this.GridArea.Y + this.Height);
                //绘制横线
                g.DrawLine(
                    _MouseCrossLinePen,
                    0,
                    y,
                    this.GridArea.X + this.Width,
                    y);
            }
        }
        /// <summary>
        /// 获取指定索引asPoint点之前的可用数据
        /// </summary>
        private PointF GetPreviousEnablePoint(List<AsPoint> asPoints, int pIndex)
        {
            // Scans backward from pIndex - 1 for an enabled point. With Enable flags [false, true,
            // false, true], pIndex 3 returns index 1. With pIndex 1 nothing earlier is enabled, so
            // index 1 itself is returned.
            for (int i = pIndex - 1; i >= 0; i--)
            {
                if (asPoints[i].Enable)
                {
                    return AsPointToPointF(asPoints[i]);
                }
            }
            return AsPointToPointF(asPoints[pIndex]);
        }

        private PointF AsPointToPointF(AsPoint asPoint)
        {
            // Disabled points map to (-1, -1), outside the grid; DrawPoints passes only enabled
            // points here.
            if (!asPoint.Enable)
            {
                return new PointF(-1, -1);
            }
            PointF p = new PointF();
            // X is a linear fraction of the grid width: 0 is the left edge and 1 the right edge.
            p.X = GridArea.X + GridArea.Width * asPoint.X;

            // Positive Y scales over the upper half from the zero line to the grid top; zero or
            // negative Y scales over the lower half down to the origin. With ZeroPoint.Y 303,
            // GridArea.Y 24 and MaxErrorValue 20, Y = 10 gives 303 - 279 * 0.5 = 163.5. Values
            // beyond ±MaxErrorValue land outside the grid.
            if (asPoint.Y > 0)
            {
                p.Y = Convert.ToSingle(ZeroPoint.Y - (ZeroPoint.Y - GridArea.Y) * (asPoint.Y / MaxErrorValue));
            }
            else
            {
                p.Y = Convert.ToSingle(ZeroPoint.Y + (OriginLocation.Y - ZeroPoint.Y) * (-asPoint.Y / MaxErrorValue));
            }
            return p;
        }
        /// <summary>
        /// Inverse of AsPointToPointF: with the example geometry, pixel (498, 163.5) gives X = 478
        /// / 956 = 0.5 and Y = 139.5 / 279 * 20 = 10. The result keeps Enable false, as the
        /// parameterless constructor leaves it.
        /// </summary>
        private AsPoint PointFToAsPoint(PointF point)
        {
            AsPoint asPoint = new AsPoint();
            asPoint.X = (point.X - GridArea.X) / GridArea.Width;
            if (point.Y < ZeroPoint.Y)
            {
                asPoint.Y = (ZeroPoint.Y - point.Y) / (ZeroPoint.Y - GridArea.Y) * MaxErrorValue;
            }
            else
            {
                asPoint.Y = -(point.Y - ZeroPoint.Y) / (OriginLocation.Y - ZeroPoint.Y) * MaxErrorValue;
            }
            return asPoint;
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// The left, right and top edges count as inside, but the bottom edge does not; e.g. with
        /// rect (0, 0, 10, 10), (10, 5) is inside and (5, 10) is not.
        /// </summary>
        internal bool PointInRectangeF(RectangleF rect, PointF point)
        {
            if (rect.X <= point.X && point.X <= rect.X + rect.Width && rect.Y <= point.Y && point.Y < rect.Y + rect.Height)
            {
                return true;
            }
            return false;
        }
        internal void AddUpPoint(AsPoint point)
        {
            _UpPoints.Add(point);
        }
        internal void AddUpPoint(List<AsPoint> points)
        {
            // Elements are appended, not the list object, so later changes to the argument list
            // leave UpPoints alone; the AsPoint objects themselves are shared.
            _UpPoints.AddRange(points.ToArray());
        }
        public void AddDownPoint(AsPoint point)
        {
            _DownPoints.Add(point);
        }

        internal void AddDownPoint(List<AsPoint> points)
        {
            _DownPoints.AddRange(points.ToArray());
        }
        /// <summary>
        /// Empties both lists in place, so any other holder of the same list objects sees them
        /// empty too.
        /// </summary>
        internal void Clear()
        {
            ClearUpPoint();
            ClearDownPoint();
        }
        internal void ClearUpPoint()
        {
            UpPoints.Clear();
        }
        internal void ClearDownPoint()
        {
            DownPoints.Clear();
        }
        private void OnLanguageChanged(Language lang)
        {
            // Each caption is the translated text plus an access-key marker, e.g. "导出(&E)" for
            // export in Chinese; ChartControl must be non-null here.
            ChartControl.copyToolStripMenuItem.Text = string.Format("{0}(&S)",
                CharacterSet.GetValue(CharacterSet.SnapshotDesc, lang));
            ChartControl.importIToolStripMenuItem.Text = string.Format("{0}(&I)",
                CharacterSet.GetValue(CharacterSet.ImportDesc, lang));
            ChartControl.exportEToolStripMenuItem.Text = string.Format("{0}(&E)",
                CharacterSet.GetValue(CharacterSet.ExportDesc, lang));
        }
        #endregion
    }
}
