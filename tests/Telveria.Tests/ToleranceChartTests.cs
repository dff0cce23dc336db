/*
 * Checks that a ToleranceChart hosted on a shown form has a context menu with an Import entry, and
 * that adding up and down points changes what it draws. It snaps the chart before and after the
 * points are added and compares the two bitmaps pixel by pixel.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneVia.Windows.Drawing.Tolerance;
using Xunit;

namespace Telveria.Tests
{
    public class ToleranceChartTests
    {
        [Fact]
        public void ChartDrawsItsPointsAndOffersItsMenu()
        {
            using (var form = new Form { Size = new Size(500, 320) })
            using (var chart = new ToleranceChart { Size = new Size(400, 240) })
            {
                form.Controls.Add(chart);
                form.Show();
                Assert.NotNull(chart.ContextMenuStrip);
                Assert.Contains("Import(&I)...", chart.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                using (var empty = Draw(chart))
                {
                    chart.AddUpPoint(new AsPoint(true, 0.2f, 0.5f));
                    chart.AddUpPoint(new AsPoint(true, 0.6f, -0.4f));
                    chart.AddDownPoint(new AsPoint(true, 0.4f, 0.3f));
                    using (var drawn = Draw(chart))
                        Assert.True(Differs(empty, drawn));
                }
            }
        }

        private static Bitmap Draw(Control chart)
        {
            // Processes the queued window messages, including pending paints, so the snapshot
            // shows the chart's current state.
            Application.DoEvents();
            return (Bitmap)((ToleranceChart)chart).Snap();
        }

        private static bool Differs(Bitmap a, Bitmap b)
        {
            // Both bitmaps come from the same unresized chart, so they share a size. The scan
            // stops at the first pixel that differs.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return true;
            return false;
        }
    }
}
