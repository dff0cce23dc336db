/*
 * A WPF user control that plots two point series on a DynamicDataDisplay chart and can export the
 * drawn chart as a bitmap. The constructor binds both exposed data sources to the plotter, so
 * callers add points to those sources to update the chart.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.Charts;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.PointMarkers;
using Telveria.FW.ApplicationData.Cal;
using Microsoft.Research.DynamicDataDisplay.Common;
using Telveria.FW.WindowsUI.Common.Controls;
using System.Windows.Media.Imaging;


namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// ChartView.xaml 的交互逻辑
    /// </summary>
    public partial class ChartView : UserControl
    {
        private ObservableDataSource<Point> sourceUp = new ObservableDataSource<Point>();
        private ObservableDataSource<Point> sourceDown = new ObservableDataSource<Point>();

        /// <summary>
        /// The plotter keeps the source instance it was given in the constructor, so assigning a
        /// new one here after construction does not change what the chart draws.
        /// </summary>
        public ObservableDataSource<Point> SourceUp
        {
            get { return sourceUp; }
            set { sourceUp = value; }
        }

        public ObservableDataSource<Point> SourceDown
        {
            get { return sourceDown; }
            set { sourceDown = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChartView()
        {
            // Must run first so that the plotter element from the markup exists before graphs are
            // added to it.
            InitializeComponent();
            // Both lines share the same yellow-green circle marker and differ only in pen colour
            // and legend arrow.
            plotter.AddLineGraph(SourceUp, new Pen(Brushes.MidnightBlue, 3.0), new CircleElementPointMarker { Size = 10.0, Fill = Brushes.YellowGreen }, new PenDescription("↑"));
            plotter.AddLineGraph(SourceDown, new Pen(Brushes.DarkRed, 3.0), new CircleElementPointMarker { Size = 10.0, Fill = Brushes.YellowGreen }, new PenDescription("↓"));
            plotter.Legend.LegendRight = 10;
        }

        /// <summary>
        /// Get image of chart;
        /// </summary>
        /// <returns></returns>
        public BitmapSource GetScreenShot()
        {
            // Renders the plotter as it currently appears, including any points added so far.
            return plotter.CreateScreenshot();
        }
    }
}
