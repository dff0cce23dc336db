#if !Nodoc

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Drawing.Imaging;

namespace CalneVia.Windows.Drawing.Tolerance
{
    /// <summary>
    /// 公差行程图表
    /// </summary>
    [ToolboxItemAttribute(true)]
    [ToolboxBitmap(typeof(ToleranceChart), "chart.bmp")]
    public class ToleranceChart : UserControl
    {
        #region Private segment

        #region Variables

        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripMenuItem1;
        internal ToolStripMenuItem importIToolStripMenuItem;
        internal ToolStripMenuItem exportEToolStripMenuItem;
        internal ToolStripMenuItem copyToolStripMenuItem;
        private CompositingMode _CompositingMode;
        private CompositingQuality _CompositingQuality;
        private PixelOffsetMode _PixelOffsetMode;
        private TextRenderingHint _TextRenderingHint;
        private bool _LeftMouseDown;

        #endregion

        #region Methods

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importIToolStripMenuItem,
            this.exportEToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 76);
            // 
            // importIToolStripMenuItem
            // 
            this.importIToolStripMenuItem.Name = "importIToolStripMenuItem";
            this.importIToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.importIToolStripMenuItem.Text = "Import(&I)...";
            this.importIToolStripMenuItem.Click += new System.EventHandler(this.importIToolStripMenuItem_Click);
            // 
            // exportEToolStripMenuItem
            // 
            this.exportEToolStripMenuItem.Name = "exportEToolStripMenuItem";
            this.exportEToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.exportEToolStripMenuItem.Text = "Export(&E)...";
            this.exportEToolStripMenuItem.Click += new System.EventHandler(this.exportEToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(142, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.copyToolStripMenuItem.Text = "Snapshot(&S)";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // ToleranceChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "ToleranceChart";
            this.Size = new System.Drawing.Size(300, 160);
            this.Load += new System.EventHandler(this.ToleranceChart_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToleranceChart_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToleranceChart_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ToleranceChart_MouseUp);
            this.Resize += new System.EventHandler(this.Palette_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Public segment

        #region Variables

        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        private InterpolationMode _InterpolationMode = InterpolationMode.Bilinear;
        private Palette _Palette = new Palette();
        private Cursor _LeftMouseDownCursor = Cursors.Default;
        private Point _MouseMovePoint = new Point(0, 0);

        #endregion

        #region Methods

        /// <summary>
        /// 初始化一个 ToleranceChart 的新实例
        /// </summary>
        public ToleranceChart()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            SetPaletteSize();
            _Palette.ChartControl = this;
        }

        /// <summary>
        /// 添加一个上行曲线点
        /// </summary>
        /// <param name="point">Point对象</param>
        public void AddUpPoint(AsPoint point)
        {
            _Palette.AddUpPoint(point);
            this.Refresh();
        }
        /// <summary>
        /// 添加一个上行曲线点集
        /// </summary>
        /// <param name="points">Point对象集</param>
        public void AddUpPoint(List<AsPoint> points)
        {
            _Palette.AddUpPoint(points);
            this.Refresh();
        }

        /// <summary>
        /// 添加一个下行曲线点
        /// </summary>
        /// <param name="point">Point对象</param>
        public void AddDownPoint(AsPoint point)
        {
            _Palette.AddDownPoint(point);
            this.Refresh();
        }
        /// <summary>
        /// 添加一个下行曲线点集
        /// </summary>
        /// <param name="points">Point对象集</param>
        public void AddDownPoint(List<AsPoint> points)
        {
            _Palette.AddDownPoint(points);
            this.Refresh();
        }

        /// <summary>
        /// 清除所有的上下行曲线点
        /// </summary>
        public void ClearAllPoints()
        {
            _Palette.Clear();
            this.Refresh();
        }

        /// <summary>
        /// 清除所有的上行曲线点
        /// </summary>
        public void ClearUpPoint()
        {
            _Palette.ClearUpPoint();
            this.Refresh();
        }

        /// <summary>
        /// 清除所有的下行曲线点
        /// </summary>
        public void ClearDownPoint()
        {
            _Palette.ClearDownPoint();
            this.Refresh();
        }

        /// <summary>
        /// 截屏
        /// </summary>
        /// <returns>快照图像</returns>
        public Image Snap()
        {
            Image screenShot = new Bitmap(this.Width, this.Height);
            try
            {
                Graphics g = Graphics.FromImage(screenShot);
                Point p = this.Parent.PointToScreen(this.Location);
                g.CopyFromScreen(p, new Point(0, 0), this.Size);
                Clipboard.SetImage(screenShot);
                return screenShot;
            }
            catch
            {
                if (screenShot != null)
                {
                    screenShot.Dispose();
                }
                return null;
            }
        }
        /// <summary>
        /// 保存图表
        /// </summary>
        /// <param name="filename">文件名称</param>
        private void SaveChart(string filename)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SerializeToleranceChart save = new SerializeToleranceChart();
                save.FromChart(this);
                BinaryFormatter formatter = new BinaryFormatter();
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                Stream stream = new FileStream(filename, FileMode.OpenOrCreate); //创建文件流
                formatter.Serialize(stream, save); // 把对象的信息保存到文件流
                stream.Close(); //关闭流
                stream.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CharacterSet.GetValue(CharacterSet.ExportDesc, this.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加载图表
        /// </summary>
        /// <param name="fileName">文件名称</param>
        private bool LoadChart(string fileName)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new ChartBinder();
                Stream stream = new FileStream(fileName, FileMode.Open); //创建文件流
                SerializeToleranceChart load = (SerializeToleranceChart)formatter.Deserialize(stream); //反串行化
                stream.Close(); //关闭流
                stream.Dispose();
                load.ToChart(this);
                this.Refresh();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 限定反串行化时允许的类型
        /// </summary>
        private sealed class ChartBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("不允许的类型: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                {
                    return true;
                }
                Assembly assembly = type.Assembly;
                return assembly == typeof(ToleranceChart).Assembly || assembly == typeof(Font).Assembly;
            }
        }
        #endregion

        #endregion

        #region Properties

        #region Branch

        /// <summary>
        /// 获取或设置当前语言
        /// </summary>
        [DescriptionAttribute("获取或设置当前语言")]
        [CategoryAttribute("Chart")]
        [BrowsableAttribute(true)]
        public Language Language
        {
            get { return _Palette.Lang; }
            set
            {
                if (_Palette.Lang == value) { return; }
                _Palette.Lang = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置X坐标轴上的刻度值集合
        /// </summary>
        [DescriptionAttribute("获取或设置X坐标轴上的刻度值集合")]
        [CategoryAttribute("Chart")]
        [BrowsableAttribute(true)]
        public List<float> XAxisScales
        {
            get
            {
                return _Palette.XAxisScales;
            }
            set
            {
                if (value == null)
                {
                    _Palette.XAxisScales = new List<float>();
                }
                else
                {
                    _Palette.XAxisScales = value;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置最大误差值
        /// </summary>
        [DescriptionAttribute("获取或设置最大误差值")]
        [CategoryAttribute("Chart")]
        [BrowsableAttribute(true)]
        public float MaxErrorValue
        {
            get { return _Palette.MaxErrorValue; }
            set
            {
                if (_Palette.MaxErrorValue == value) { return; }
                _Palette.MaxErrorValue = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置最大误差的标题信息
        /// </summary>
        [DescriptionAttribute("获取或设置最大误差的标题信息")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public string MaxErrorMsg
        {
            get { return _Palette.MaxErrorMsg; }
            set
            {
                if (_Palette.MaxErrorMsg == value) { return; }
                _Palette.MaxErrorMsg = value;
                this.Refresh();
            }
        }

        [BrowsableAttribute(false)]
        [CategoryAttribute("Chart")]
        internal Palette Palette
        {
            get { return _Palette; }
        }


        /// <summary>
        /// 获取或设置网格用的笔
        /// </summary>
        [DescriptionAttribute("获取或设置网格用的笔")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color GridColor
        {
            get { return this.Palette.GridPen.Color; }
            set
            {
                if (this.Palette.GridPen.Color == value) { return; }
                this.Palette.GridPen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置下行程曲线透明度(0~255)
        /// </summary>
        [CategoryAttribute("Chart")]
        [BrowsableAttribute(true)]
        [DescriptionAttribute("获取或设置下行程曲线透明度(0~255)")]
        public byte DownSpanTransparence
        {
            get
            {
                return this.Palette.DownSpanTransparence;
            }
            set
            {
                if (this.Palette.DownSpanTransparence == value) { return; }
                this.Palette.DownSpanTransparence = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 绘笔终点帽大小 (4~20)
        /// </summary>
        [DescriptionAttribute("绘笔终点帽大小 (4~20)")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public byte PenStopCapSize
        {
            get
            {
                return this.Palette.PenStopCapSize;
            }
            set
            {
                if (this.Palette.PenStopCapSize == value) { return; }
                this.Palette.PenStopCapSize = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置一个值，指示是否显示鼠标左键交叉线
        /// </summary>
        [DescriptionAttribute("获取或设置一个值，指示是否显示鼠标左键交叉线")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public bool MouseCrossLineVisible
        {
            get
            {
                return _Palette.ShowMouseCrossLine;
            }
            set
            {
                if (_Palette.ShowMouseCrossLine == value) return;
                _Palette.ShowMouseCrossLine = value;
            }
        }

        /// <summary>
        /// 获取或设置控件头信息字体
        /// </summary>
        [DescriptionAttribute("获取或设置控件头信息字体")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Font HeaderFont
        {
            get { return _Palette.HeaderFont; }
            set
            {
                if (_Palette.HeaderFont == value) { return; }
                _Palette.HeaderFont = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置坐标轴字体
        /// </summary>
        [DescriptionAttribute("获取或设置坐标轴字体")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Font AxisFont
        {
            get { return _Palette.AxisFont; }
            set
            {
                if (_Palette.AxisFont == value) { return; }
                _Palette.AxisFont = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置坐标刻度的颜色
        /// </summary>
        [DescriptionAttribute("获取或设置坐标刻度的颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color ScaleColor
        {
            get { return _Palette.ScalePen.Color; }
            set
            {
                if (_Palette.ScalePen.Color == value) { return; }
                _Palette.ScalePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置上行程的颜色
        /// </summary>
        [DescriptionAttribute("获取或设置上行程的颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color UpSpanColor
        {
            get { return _Palette.UpSpanColor; }
            set
            {
                if (_Palette.UpSpanColor == value) { return; }
                _Palette.UpSpanColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置下行程的颜色
        /// </summary>
        [DescriptionAttribute("获取或设置下行程的颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color DownSpanColor
        {
            get { return _Palette.DownSpanColor; }
            set
            {
                if (_Palette.DownSpanColor == value) { return; }
                _Palette.DownSpanColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置鼠标交叉线的颜色
        /// </summary>
        [DescriptionAttribute("获取或设置鼠标交叉线的颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color CrossLineColor
        {
            get { return this.Palette.CrossLineColor; }
            set
            {
                if (this.Palette.CrossLineColor == value) { return; }
                this.Palette.CrossLineColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置标题栏最大误差信息颜色
        /// </summary>
        [DescriptionAttribute("获取或设置标题栏最大误差信息颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public Color MaxErrorMsgColor
        {
            get { return this.Palette.MaxErrorMsgColor; }
            set
            {
                if (this.Palette.MaxErrorMsgColor == value) { return; }
                this.Palette.MaxErrorMsgColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置绘图面板的背景颜色
        /// </summary>
        [DescriptionAttribute("获取或设置绘图面板的背景颜色")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }


        /// <summary>
        /// 获取或设置控件边框样式
        /// </summary>
        [DescriptionAttribute("获取或设置控件边框样式")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Chart")]
        public BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        #endregion

        #region 高质量成图

        /// <summary>
        /// 获取或设置此 Graphics 的呈现质量
        /// </summary>
        [DescriptionAttribute("获取或设置此 Graphics 的呈现质量")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// 获取一个值，该值指定如何将合成图像绘制到此 Graphics
        /// </summary>
        [DescriptionAttribute("获取一个值，该值指定如何将合成图像绘制到此 Graphics")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public CompositingMode CompositingMode
        {
            get { return _CompositingMode; }
            set { _CompositingMode = value; }
        }

        /// <summary>
        /// 获取或设置绘制到此 Graphics 的合成图像的呈现质量
        /// </summary>
        [DescriptionAttribute("获取或设置绘制到此 Graphics 的合成图像的呈现质量")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public CompositingQuality CompositingQuality
        {
            get { return _CompositingQuality; }
            set { _CompositingQuality = value; }
        }

        /// <summary>
        /// 获取或设置与此 Graphics 关联的插补模式
        /// </summary>
        [DescriptionAttribute("获取或设置与此 Graphics 关联的插补模式")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public InterpolationMode InterpolationMode
        {
            get { return _InterpolationMode; }
            set { _InterpolationMode = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指定在呈现此 Graphics 的过程中像素如何偏移
        /// </summary>
        [DescriptionAttribute("获取或设置一个值，该值指定在呈现此 Graphics 的过程中像素如何偏移")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public PixelOffsetMode PixelOffsetMode
        {
            get { return _PixelOffsetMode; }
            set { _PixelOffsetMode = value; }
        }

        /// <summary>
        /// 获取或设置与此 Graphics 关联的文本的呈现模式
        /// </summary>
        [DescriptionAttribute("获取或设置与此 Graphics 关联的文本的呈现模式")]
        [BrowsableAttribute(true)]
        [CategoryAttribute("Graphics")]
        public TextRenderingHint TextRenderingHint
        {
            get { return _TextRenderingHint; }
            set { _TextRenderingHint = value; }
        }
        #endregion

        #endregion

        #region Events method

        private void ToleranceChart_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            if (MyCursors.InitializeMyCursors())
            {
                _LeftMouseDownCursor = MyCursors.MouseLeftKey;
            }
            this.Update();
        } 
        private void SetPaletteSize()
        {
            _Palette.Width = this.Width;
            _Palette.Height = this.Height;
            _Palette.PaletteRectangle = new RectangleF(0, 0, _Palette.Width, _Palette.Height);
        }
        private void Palette_Resize(object sender, EventArgs e)
        {
            SetPaletteSize();
            this.Refresh();
        } 
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = _SmoothingMode;
                g.CompositingMode = _CompositingMode;
                g.CompositingQuality = _CompositingQuality;
                g.InterpolationMode = _InterpolationMode;
                g.PixelOffsetMode = _PixelOffsetMode;
                g.TextRenderingHint = _TextRenderingHint;
                _Palette.Draw(g); //绘制中间容器
                if (_LeftMouseDown && _Palette.PointInRectangeF(_Palette.PaletteRectangle, new PointF(_MouseMovePoint.X, _MouseMovePoint.Y)))
                {
                    _Palette.DrawCrossLines(g, _MouseMovePoint.X, _MouseMovePoint.Y);
                }
            }
            catch { }
            base.OnPaint(e);
        } 
        public new void Update()//外部刷新
        {
            this.Refresh();
        }
        private void ToleranceChart_MouseDown(object sender, MouseEventArgs e)
        {
            _MouseMovePoint = e.Location;
            if (e.Button == MouseButtons.Left && this.MouseCrossLineVisible)
            {
                if (_Palette.PointInRectangeF(_Palette.PaletteRectangle, new PointF(e.X, e.Y)))
                {
                    this.Cursor = _LeftMouseDownCursor;
                }
                _LeftMouseDown = true;
            }
            this.Refresh();
        }
        private void ToleranceChart_MouseUp(object sender, MouseEventArgs e)
        {
            _LeftMouseDown = false;
            this.Cursor = Cursors.Default;
            this.Refresh();
        }        
        private void ToleranceChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_Palette.PointInRectangeF(_Palette.PaletteRectangle, new PointF(e.X, e.Y)) && this.MouseCrossLineVisible)
                {
                    _MouseMovePoint.X = e.X;
                    _MouseMovePoint.Y = e.Y;
                    this.Cursor = _LeftMouseDownCursor;
                    this.Refresh();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Snap();
        }

        private void exportEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "Tolerance Charting Data(*.Tcd)|*.Tcd|Image(*.Jpeg)|*.Jpeg";
            if (s.ShowDialog() == DialogResult.OK)
            {
                string filename = s.FileName;
                string ext = Path.GetExtension(filename);
                ext = ext.Substring(1).ToLower();
                if (ext.Equals("tcd"))
                {
                    SaveChart(filename);
                    return;
                }
                ImageFormat format = ImageFormat.Jpeg;
                Type t = typeof(ImageFormat);
                PropertyInfo[] pi = t.GetProperties();
                foreach (PropertyInfo item in pi)
                {
                    if (item.Name.ToLower() == ext)
                    {
                        format = (ImageFormat)item.GetValue(null, null);
                        break;
                    }
                }

                using (Bitmap b = new Bitmap(_Palette.Width, _Palette.Height))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.FillRectangle(Brushes.White, 0, 0, (b.Width), b.Height);
                        _Palette.Draw(g);
                        b.Save(filename, format);
                        b.Dispose();
                        g.Dispose();
                        s.Dispose();
                    }
                }
            }
        }

        private void importIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.Filter = "Tolerance Charting Data(*.Tcd)|*.Tcd";
            if (o.ShowDialog() == DialogResult.OK)
            {
                string filename = o.FileName;
                if (this.Palette.UpPoints.Count + this.Palette.DownPoints.Count > 0)
                {
                    if (MessageBox.Show(CharacterSet.GetValue(CharacterSet.ImportReplaceMsg, this.Language), CharacterSet.GetValue(CharacterSet.ImportDesc, this.Language), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                if (!LoadChart(filename))
                {
                    MessageBox.Show(CharacterSet.GetValue(CharacterSet.ImportErrMsg, this.Language));
                }
            }
        }

        #endregion
    }
}
#endif
