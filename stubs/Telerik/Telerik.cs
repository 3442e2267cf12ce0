// Stand-in for Telerik's RadChart: maps the items to series points and styles each series. It draws nothing.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        public List<SeriesMapping> SeriesMappings { get; } = new();
        public ChartDefaultView DefaultView { get; } = new();
        public IEnumerable ItemsSource { get; set; }

        // The series as drawn at this moment.
        public List<LineSeries> DrawnSeries => SeriesMappings.Select(mapping => new LineSeries
        {
            Style = mapping.SeriesDefinition.SeriesStyle,
            Points = ItemsSource.Cast<object>().Select((item, index) => new DataPoint
            {
                XValue = index,
                YValue = (double?)item.GetType().GetProperty(mapping.ItemMappings[0].FieldName)?.GetValue(item)
            }).ToList()
        }).ToList();
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class SeriesMapping
    {
        public List<ItemMapping> ItemMappings { get; } = new();
        public SeriesDefinition SeriesDefinition { get; set; }
    }

    public class ItemMapping
    {
        /// <summary>
        /// The data point member is ignored in this stub, unlike Telerik's ItemMapping, which keeps
        /// it; DrawnSeries always maps the first mapping's field to YValue.
        /// </summary>
        public ItemMapping(string fieldName, DataPointMember dataPointMember) => FieldName = fieldName;

        public string FieldName { get; }
    }

    public enum DataPointMember
    {
        YValue
    }

    public class SeriesDefinition
    {
        public Style SeriesStyle { get; set; }
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
    }

    public class LineSeries : FrameworkElement
    {
        public static readonly DependencyProperty BorderLineStyleProperty = new();

        public List<DataPoint> Points { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double? YValue { get; set; }
    }

    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new();
    }

    public class ChartArea
    {
        public ZoomScrollSettings ZoomScrollSettingsX { get; } = new();
        public ZoomScrollSettings ZoomScrollSettingsY { get; } = new();
    }

    public enum ScrollMode
    {
        ScrollAndZoom
    }

    // Setting one raises PropertyChanged, as a user's zoom or scroll does.
    public class ZoomScrollSettings : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ScrollMode ScrollMode { get; set { field = value; Changed(); } }
        public double RangeStart { get; set { field = value; Changed(); } }
        public double RangeEnd { get; set { field = value; Changed(); } }

        private void Changed([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
