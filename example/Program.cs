// The plug-in's part: starts App, prints its page as text and takes a user's typed commands.
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightApplication1;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

var app = new App();
app.RaiseStartup();
var page = (MainPage)app.RootVisual;
var chart = (RadChart)page.FindName("RadChart1");
// Starting with an empty input prints the start page before any command is read; the loop ends
// when ReadLine returns null at the end of input.
for (string input = ""; input != null; input = Console.ReadLine())
{
    string[] words = input.Split(' ');
    try
    {
        if (words[0] == "zoom")
        {
            ChartArea area = chart.DefaultView.ChartArea;
            // Any second word other than x picks the Y axis.
            ZoomScrollSettings settings = words[1] == "x" ? area.ZoomScrollSettingsX : area.ZoomScrollSettingsY;
            settings.RangeStart = double.Parse(words[2]);
            settings.RangeEnd = double.Parse(words[3]);
        }
        else if (words[0] == "click")
        {
            ((Grid)page.FindName("LayoutRoot")).Children.OfType<Button>().First().RaiseClick();
        }
        else if (words[0] == "fail")
        {
            // Substring(5) drops the word fail and its space, and each literal backslash-n becomes
            // CRLF; a bare fail throws here instead and reaches the same catch.
            throw new Exception(input.Substring(5).Replace(@"\n", "\r\n"));
        }
    }
    catch (Exception e)
    {
        // Missing words and unparsable numbers also land here; an error that the app's handlers
        // leave unhandled is printed and ends the program without raising Exit.
        if (!app.RaiseUnhandledException(e))
        {
            Console.WriteLine(e);
            return;
        }
    }
    // Runs the work queued with Dispatcher.BeginInvoke during the command, so the printout already
    // shows it.
    Deployment.Current.Dispatcher.RunQueue();
    Console.WriteLine("chart style " + chart.DrawnSeries[0].Style.GetHashCode());
    Console.Write(PageText.Of(page));
}
app.RaiseExit();

public static class PageText
{
    public static string Of(MainPage page)
    {
        var text = new StringBuilder();
        foreach (LineSeries series in ((RadChart)page.FindName("RadChart1")).DrawnSeries)
        {
            text.AppendLine(string.Join(" ", series.Points.Select(point => point.XValue + ":" + point.YValue)));
            // A new Line carries the series border style, so Stroke reads the values from that
            // style's setters.
            text.AppendLine("chart, " + Stroke(new Line { Style = (Style)series.GetValue(LineSeries.BorderLineStyleProperty) }));
        }
        foreach (Line line in ((Canvas)page.FindName("TestCanvas")).Children)
        {
            var left = (double)line.GetValue(Canvas.LeftProperty);
            var top = line.GetValue(Canvas.TopProperty);
            // The x ends are offset by Canvas.Left, while both ends use Canvas.Top as y.
            text.AppendLine($"line ({left + line.X1},{top}) to ({left + line.X2},{top}), {Stroke(line)}");
        }
        return text.ToString();
    }

    private static string Stroke(Shape shape) => $"dash {shape.GetValue(Shape.StrokeDashArrayProperty)}, thickness {shape.GetValue(Shape.StrokeThicknessProperty)}, {((SolidColorBrush)shape.GetValue(Shape.StrokeProperty)).Color}";
}
