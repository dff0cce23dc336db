/*
 * Produces chart images and writes them into an existing legacy .xls workbook with NPOI.
 * GetChartSnapShot renders two measured curves and their tolerance bands off-screen with
 * DynamicDataDisplay and returns a WPF bitmap. ExportPictureToExcel takes two lists of bitmaps,
 * converts each to PNG bytes through a GDI+ bitmap, anchors them in 20-row slots on a named sheet,
 * and replaces the file with the updated workbook. Errors during the export are shown in a message
 * box rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;

using System.Windows;

using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.Charts;
using Microsoft.Research.DynamicDataDisplay.Charts.Axes;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.Common;
using System.Windows.Shapes;
using Microsoft.Research.DynamicDataDisplay.PointMarkers;

namespace Telveria.FW.Common
{
    public class NPOIExcelHelper
    {
        /// <summary>
        ///  导出图片至Excel
        /// </summary>
        /// <param name="fileName">Excel</param>
        /// <param name="sheetName">Sheet名称</param>
        /// <param name="bitmapAsFoundList">两个图片列表组a1,b1,a2,b2...a10,b10</param>
        /// <param name="bitmapAsLeftList"></param>
        public static void ExportPictureToExcel(string fileName,string sheetName, List<BitmapSource> bitmapAsFoundList, List<BitmapSource> bitmapAsLeftList)
        {
            try
            {
                // The whole workbook is loaded into memory and the stream closed, which is what
                // lets the file be deleted and rewritten later in the method.
                HSSFWorkbook workbook;
                // FileShare.Delete lets the file be deleted while this stream still has it open.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,FileShare.Delete))
                {
                    workbook = new HSSFWorkbook(fs);
                }
                // GetSheet gives null for an unknown sheet name; the next call then throws, and
                // the error surfaces in the message box.
                ISheet sheet = workbook.GetSheet(sheetName);
                // One drawing patriarch holds all pictures added to this sheet.
                IDrawing patriarch = sheet.CreateDrawingPatriarch();

                for (int bitmapAsFoundIndex = 0; bitmapAsFoundIndex < bitmapAsFoundList.Count; bitmapAsFoundIndex++)
                {
                    BitmapSource bitmapAsFound = bitmapAsFoundList[bitmapAsFoundIndex];
                    // A null entry is skipped but still takes up its 20-row slot, because
                    // placement is by index.
                    if (bitmapAsFound != null)
                    {

                        byte[] bytes = GetByteFromBitmap(GetBitmapFromBitmapSource(bitmapAsFound));
                        // The anchor arguments are dx1, dy1, dx2, dy2, col1, row1, col2, row2, so
                        // picture i spans from column 0, row 20×i to column 10, row 20×(i+1); for
                        // i = 2 that is rows 40 to 60.
                        HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, 0, 20 * bitmapAsFoundIndex, 10, 20 * (bitmapAsFoundIndex + 1));
                        // MoveDontResize makes the picture move with inserted rows or columns but
                        // keep its size.
                        anchor.AnchorType = AnchorType.MoveDontResize;
                        // The bytes come as PNG; the picture type given must
                        // stay consistent with what GetByteFromBitmap produces.
                        int pictureID = workbook.AddPicture(bytes, PictureType.PNG);
                        HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, pictureID);
                        // Resize resets the picture to its image's own size from the anchor's
                        // top-left cell, so the anchor mainly fixes where each picture starts.
                        picture.Resize();
                    }
                }

                for (int bitmapAsLeftIndex = 0; bitmapAsLeftIndex < bitmapAsLeftList.Count; bitmapAsLeftIndex++)
                {
                    BitmapSource bitmapAsLeft = bitmapAsLeftList[bitmapAsLeftIndex];
                    if (bitmapAsLeft != null)
                    {

                        byte[] bytes = GetByteFromBitmap(GetBitmapFromBitmapSource(bitmapAsLeft));

                        
                        // Left pictures start at row 60, or below the last found picture when
                        // there are more than three.
                        int leftStartRow = Math.Max(60, 20 * bitmapAsFoundList.Count);
                        // Example: with two found pictures the start is max(60, 40) = 60, so left
                        // picture 0 occupies rows 60 to 80; with five found pictures the start is
                        // max(60, 100) = 100.
                        HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, 0, leftStartRow + 20 * bitmapAsLeftIndex, 10, leftStartRow + 20 * (bitmapAsLeftIndex + 1));
                        anchor.AnchorType = AnchorType.MoveDontResize;
                        int pictureID = workbook.AddPicture(bytes, PictureType.PNG);
                        HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, pictureID);
                        picture.Resize();
                    }
                }

                // OpenOrCreate does not truncate, but the old file is deleted just before, so a new
                // file is written.
                File.Delete(fileName);
                FileStream file = new FileStream(fileName, FileMode.OpenOrCreate);
                workbook.Write(file);
                file.Close();
            }
            catch (Exception ex)
            {
                // The exception is reported to the user and swallowed, so callers get no sign that
                // the export failed.
                MessageBox.Show(string.Format("{0}\r\n{1}", ex.Message, ex.StackTrace), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// CopyPixels writes the source's raw bytes with no format conversion, so the result is
        /// only right for a 32-bit premultiplied BGRA source (WPF's Pbgra32), which matches the
        /// memory layout of Format32bppPArgb.
        /// </summary>
        private static System.Drawing.Bitmap GetBitmapFromBitmapSource(BitmapSource bmpSource)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(bmpSource.PixelWidth,
                bmpSource.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            System.Drawing.Imaging.BitmapData data = bmp.LockBits(
                new System.Drawing.Rectangle(System.Drawing.Point.Empty, bmp.Size),
                System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Int32Rect.Empty copies the whole source into the locked buffer, whose size is the
            // row count times the stride.
            bmpSource.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
            bmp.UnlockBits(data);

            return bmp;
        }


        private static byte[] GetByteFromBitmap(System.Drawing.Bitmap bmp)
        {
            MemoryStream ms = new MemoryStream();
            // Encodes as PNG to match the PictureType.PNG used when the bytes are added to the
            // workbook; ToArray returns only the bytes written.
            bmp.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        public static BitmapSource GetChartSnapShot(List<Point> upList, List<Point> downList, float fsTolerance, float percent, float rdTolerance, int height, int width)
        {
            #region init plotter upgo
            // The plotter is never placed on screen; it is sized from the arguments and only used
            // for the screenshot returned at the end.
            ChartPlotter plotterUpgo = new ChartPlotter();
            plotterUpgo.Height = height;
            plotterUpgo.Width = width;
            // Integer tick labels on the X axis, which runs over percentages.
            plotterUpgo.HorizontalAxis = new HorizontalIntegerAxis();
            plotterUpgo.VerticalAxis = new VerticalAxis();
            plotterUpgo.Legend.LegendRight = 10;
            plotterUpgo.Children.Add(new HorizontalAxisTitle() { Content = "%", HorizontalAlignment = System.Windows.HorizontalAlignment.Right });

            ObservableDataSource<Point> upgoDataSource = new ObservableDataSource<Point>();
            upgoDataSource.Collection.Clear();
            upgoDataSource.AppendMany(upList);

            // The upgoing data is drawn as a blue line with yellow-green circle markers, labelled
            // "↑" in the legend.
            plotterUpgo.AddLineGraph(upgoDataSource, new Pen(Brushes.MidnightBlue, 3), new CircleElementPointMarker() { Size = 10, Fill = Brushes.YellowGreen }, new PenDescription("↑"));

            // The Y axis title is rotated 90° about its centre and placed at the top left.
            plotterUpgo.Children.Add(new VerticalAxisTitle()
            {
                Content = "%",
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                FontStyle = FontStyles.Italic,
                RenderTransformOrigin = new Point(.5, .5),
                RenderTransform = new RotateTransform(90)
            });
            #endregion
            #region init plotter downgo
            ObservableDataSource<Point> downgoDataSource = new ObservableDataSource<Point>();
            downgoDataSource.Collection.Clear();
            downgoDataSource.AppendMany(downList);
            // Added to the same plotter as the upgoing data, so both curves share the same axes.
            plotterUpgo.AddLineGraph(downgoDataSource, new Pen(Brushes.DarkRed, 3), new CircleElementPointMarker() { Size = 10, Fill = Brushes.YellowGreen }, new PenDescription("↓"));
            #endregion
            #region init FS area
            // The FS band consists of dashed green lines at +fsTolerance and −fsTolerance from x =
            // 0 to x = percent, with a light green HorizontalRange filling between them.
            plotterUpgo.Children.Add(new Segment()
            {
                StartPoint = new Point(0, fsTolerance),
                EndPoint = new Point(percent, fsTolerance),
                StrokeDashArray = new DoubleCollection() { 3 },
                StrokeThickness = 2,
                Stroke = Brushes.Green
            });

            plotterUpgo.Children.Add(new Segment()
            {
                StartPoint = new Point(0, -fsTolerance),
                EndPoint = new Point(percent, -fsTolerance),
                StrokeDashArray = new DoubleCollection() { 3 },
                StrokeThickness = 2,
                Stroke = Brushes.Green
            });

            plotterUpgo.Children.Add(new HorizontalRange()
            {
                Value1 = fsTolerance,
                Value2 = -fsTolerance,
                Fill = Brushes.LightGreen
            });
            #endregion
            #region init RD area
            // NaN for rdTolerance leaves out the RD band; otherwise it runs from x = percent to
            // 100 with its own dashed lines and pale green fill.
            if (!float.IsNaN(rdTolerance))
            {
                plotterUpgo.Children.Add(new Segment()
                {
                    StartPoint = new Point(percent, rdTolerance),
                    EndPoint = new Point(100, rdTolerance),
                    StrokeDashArray = new DoubleCollection() { 3 },
                    StrokeThickness = 2,
                    Stroke = Brushes.Green
                });

                plotterUpgo.Children.Add(new Segment()
                {
                    StartPoint = new Point(percent, -rdTolerance),
                    EndPoint = new Point(100, -rdTolerance),
                    StrokeDashArray = new DoubleCollection() { 3 },
                    StrokeThickness = 2,
                    Stroke = Brushes.Green
                });

                plotterUpgo.Children.Add(new HorizontalRange()
                {
                    Value1 = rdTolerance,
                    Value2 = -rdTolerance,
                    Fill = Brushes.PaleGreen
                });
            }
            #endregion

            plotterUpgo.FitToView();
            double max = float.IsNaN(rdTolerance) ? fsTolerance : Math.Max(fsTolerance, rdTolerance);
            Rect rect = plotterUpgo.Visible;
            // When upList is empty the range comes from the tolerances alone, even if downList has
            // points; Max and Min are only called on non-empty lists.
            double maxY = upList.Count == 0 ? max :
                          downList.Count == 0 ? Math.Max(upList.Max(p => p.Y), max) :
                          Math.Max(Math.Max(upList.Max(p => p.Y), downList.Max(p => p.Y)), max);
            double minY = upList.Count == 0 ? -1 * max :
                          downList.Count == 0 ? Math.Min(upList.Min(p => p.Y), -1 * max) :
                          Math.Min(Math.Min(upList.Min(p => p.Y), downList.Min(p => p.Y)), -1 * max);
            // Example: a largest tolerance of 0.5 with points from −0.6 to 0.8 gives maxY 0.8 and
            // minY −0.6, and the 1.4 span gets a 5% margin on each side, so y runs from −0.67 to
            // 0.87.
            rect.Y = minY - (maxY - minY) * 0.05;
            rect.Height = (maxY - minY) * 1.1;
            // The X range is fixed at −5 to 105, so 0 to 100 percent fits with a margin whatever
            // the data.
            rect.X = -5;
            rect.Width = 110;
            plotterUpgo.Visible = rect;
            return plotterUpgo.CreateScreenshot();
        }
    }
}
