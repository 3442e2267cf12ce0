/*
 * Builds a Telerik chart that plots ten sample Y values as a red dashed line, with zooming and
 * scrolling on both axes. It also draws one blue dashed test line on a canvas, and the button
 * redraws that line. A change to the zoom or scroll range on either axis rebuilds the series
 * style.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Telerik.Windows.Controls.Charting;
using System.Net.Browser;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            InitializeChart();
            InitializeTestLine();

        }


        private void InitializeChart()
        {
            // Ten points in two runs of 1 through 5.
            List<ChartData> chartData = new List<ChartData>();
            chartData.Add(new ChartData { YValue = 1 });
            chartData.Add(new ChartData { YValue = 2 });
            chartData.Add(new ChartData { YValue = 3 });
            chartData.Add(new ChartData { YValue = 4 });
            chartData.Add(new ChartData { YValue = 5 });

            chartData.Add(new ChartData { YValue = 1 });
            chartData.Add(new ChartData { YValue = 2 });
            chartData.Add(new ChartData { YValue = 3 });
            chartData.Add(new ChartData { YValue = 4 });
            chartData.Add(new ChartData { YValue = 5 });


            var lineSeriesMapping = new SeriesMapping();
            // Maps each item's YValue property to the point's Y value.
            lineSeriesMapping.ItemMappings.Add(new ItemMapping("YValue", DataPointMember.YValue));
            lineSeriesMapping.SeriesDefinition = new LineSeriesDefinition() { SeriesStyle = CreateCustomLineStyle() };
            RadChart1.SeriesMappings.Add(lineSeriesMapping);
           
            // Both axes allow scroll and zoom, and both report changes to the same handler.
            var zss=   RadChart1.DefaultView.ChartArea.ZoomScrollSettingsX;
           zss.ScrollMode = ScrollMode.ScrollAndZoom;

            var zss2 = RadChart1.DefaultView.ChartArea.ZoomScrollSettingsY;
            zss2.ScrollMode = ScrollMode.ScrollAndZoom;
            zss.PropertyChanged += ZoomScrollSettingsPropertyChanged;
            zss2.PropertyChanged += ZoomScrollSettingsPropertyChanged;

            // Set after the mapping is added, so the items are plotted through it.
            RadChart1.ItemsSource = chartData;
            

        }

        void ZoomScrollSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the range bounds matter; a fresh style object is assigned each time.
            if (e.PropertyName == "RangeStart" || e.PropertyName == "RangeEnd")
            {
                RadChart1.SeriesMappings[0].SeriesDefinition.SeriesStyle = CreateCustomLineStyle();
            }
        }

        private static Style CreateCustomLineStyle()
        {
            Style lineStyle = new Style(typeof(LineSeries));


            Style borderLineStyle = new Style(typeof(Shape));
            // Dash values scale with stroke thickness, so "6,1" at thickness 2 gives 12-pixel
            // dashes with 2-pixel gaps.
            borderLineStyle.Setters.Add(new Setter(Shape.StrokeDashArrayProperty, "6,1"));
            borderLineStyle.Setters.Add(new Setter(Shape.StrokeThicknessProperty, 2));
            borderLineStyle.Setters.Add(new Setter(Shape.StrokeProperty, new SolidColorBrush(Colors.Red)));

            lineStyle.Setters.Add(new Setter(LineSeries.BorderLineStyleProperty, borderLineStyle));

            return lineStyle;
        }


        /// <summary>
        /// Cached test-line style, shared by every MainPage instance.
        /// </summary>
        private static Style style = null;
        private void InitializeTestLine()
        {
            // Clearing first leaves exactly one line after repeated button clicks.
            TestCanvas.Children.Clear();
            //This is to demonstrate just a single element drawn on canvas (rather than a mulitdrodia chart with an axis
            Line line = new Line();
            TestCanvas.Children.Add(line);

            // Y1 and Y2 stay at 0, so this draws a horizontal 90-pixel segment offset 50 pixels
            // from the canvas's top and left.
            Canvas.SetTop(line, 50);
            Canvas.SetLeft(line, 50);
            line.X1 = 10;
            line.X2 = 100;

            line.Style = CreateTESTSingletonDashedLineStyle();

        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            InitializeTestLine();
        }
        

        private static Style CreateTESTSingletonDashedLineStyle()
        {
            // Built on the first call only; later calls return the same Style.
            if (style == null)
            {
                style = new Style(typeof(Shape));
                // A single value is used for both dash and gap, giving 6-pixel dashes and 6-pixel
                // gaps at thickness 3.
                style.Setters.Add(new Setter(Shape.StrokeDashArrayProperty, "2"));
                style.Setters.Add(new Setter(Shape.StrokeThicknessProperty, 3));
                style.Setters.Add(new Setter(Shape.StrokeProperty, new SolidColorBrush(Colors.Blue)));

            }
            return style;
        }

    }
}
