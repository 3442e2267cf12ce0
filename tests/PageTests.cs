/*
 * Checks with xUnit that the started page prints as the expected text, that it still does after a
 * range change on either axis and after the button's redraw, and that an unhandled error is
 * reported only once queued work runs. Each test gets a freshly started App and its MainPage and
 * reads the page with PageText.Of.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace SilverlightApplication1.Tests;

public class PageTests
{
    /// <summary>
    /// The expected printout holds ten points, then the chart's border line, then the canvas line.
    /// </summary>
    private static readonly string StartPage = string.Join(Environment.NewLine, "0:1 1:2 2:3 3:4 4:5 5:1 6:2 7:3 8:4 9:5", "chart, dash 6,1, thickness 2, " + Colors.Red, "line (60,50) to (150,50), dash 2, thickness 3, " + Colors.Blue, "");
    private readonly App app = new App();
    private readonly MainPage page;

    public PageTests()
    {
        app.RaiseStartup();
        page = (MainPage)app.RootVisual;
    }

    [Fact]
    public void StartupShowsChartAndTestLine()
    {
        Assert.Equal(StartPage, PageText.Of(page));
    }

    [Fact]
    public void RangeChangeOnEitherAxisRestylesSeriesAndScrollModeDoesNot()
    {
        var chart = (RadChart)page.FindName("RadChart1");
        ChartArea area = chart.DefaultView.ChartArea;
        foreach (ZoomScrollSettings settings in new[] { area.ZoomScrollSettingsX, area.ZoomScrollSettingsY })
        {
            Style before = chart.DrawnSeries[0].Style;
            settings.ScrollMode = ScrollMode.ScrollAndZoom;
            Assert.Same(before, chart.DrawnSeries[0].Style);
            settings.RangeStart = 0.2;
            // The first argument is read before the assignment, so this compares the old style
            // with the new one and leaves before holding the new style for the RangeEnd check.
            Assert.NotSame(before, before = chart.DrawnSeries[0].Style);
            settings.RangeEnd = 0.6;
            Assert.NotSame(before, chart.DrawnSeries[0].Style);
            Assert.Equal(StartPage, PageText.Of(page));
        }
    }

    [Fact]
    public void RedrawLeavesOneNewLineWithTheSameStyle()
    {
        var canvas = (Canvas)page.FindName("TestCanvas");
        var before = (Line)canvas.Children[0];
        ((Grid)page.FindName("LayoutRoot")).Children.OfType<Button>().Single().RaiseClick();
        Assert.Equal(StartPage, PageText.Of(page));
        Assert.NotSame(before, canvas.Children[0]);
        // The redraw replaces the line object but keeps its Style, so the printout stays the same.
        Assert.Same(before.Style, ((Line)canvas.Children[0]).Style);
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePageOnceTheQueueRuns()
    {
        var errorConsole = new StringWriter();
        Console.SetError(errorConsole);
        Assert.True(app.RaiseUnhandledException(new Exception("bad \"value\"\r\nnext")));
        // Nothing is written until the dispatcher's queue runs.
        Assert.Equal("", errorConsole.ToString());
        Deployment.Current.Dispatcher.RunQueue();
        Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nnext\");" + Environment.NewLine, errorConsole.ToString());
    }
}
