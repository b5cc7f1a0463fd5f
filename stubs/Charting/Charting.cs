// Stand-in for the commercial chart control library that src/ imports, which no registry here
// serves. It holds only the members that src/ uses and draws a plain bar chart: one bar and one
// axis label per item, with no scale, gridlines, legend or animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows.Controls.Charting;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Charting")]

namespace Telerik.Windows.Controls
{
    public class RadChart : ContentControl
    {
        public RadChart()
        {
            this.Content = this.DefaultView.ChartArea;
            this.SeriesMappings.CollectionChanged += (sender, e) => this.DefaultView.ChartArea.Plot(this.SeriesMappings);
        }

        public ObservableCollection<SeriesMapping> SeriesMappings { get; } = new ObservableCollection<SeriesMapping>();

        public ChartView DefaultView { get; } = new ChartView();
    }

    public static class VisualTreeExtensions
    {
        public static T FindChildByType<T>(this DependencyObject parent) where T : class
        {
            return parent.ChildrenOfType<T>().FirstOrDefault();
        }

        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject parent)
        {
            var found = new List<T>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T match)
                {
                    found.Add(match);
                }
                found.AddRange(child.ChildrenOfType<T>());
            }
            return found;
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    public class ChartArea : DockPanel
    {
        // Lays out each item of every mapping as a bar in its own slot, with its category label
        // below it; both rows are uniform grids of the same width, so each label stands under its bar.
        public void Plot(IEnumerable<SeriesMapping> mappings)
        {
            var labels = new HorizontalAxisLabels2D { Rows = 1 };
            var bars = new UniformGrid { Rows = 1 };
            DockPanel.SetDock(labels, Dock.Bottom);
            this.Children.Clear();
            this.Children.Add(labels);
            this.Children.Add(bars);
            foreach (var mapping in mappings)
            {
                foreach (var item in mapping.ItemsSource)
                {
                    bars.Children.Add(new Rectangle
                    {
                        Height = 10 * Convert.ToDouble(mapping.Read(item, DataPointMember.YValue)),
                        VerticalAlignment = VerticalAlignment.Bottom,
                        Margin = new Thickness(10, 0, 10, 0),
                        Fill = Brushes.SteelBlue
                    });
                    var tick = new TickPoint { Label = Convert.ToString(mapping.Read(item, DataPointMember.XCategory)) };
                    labels.Children.Add(new AxisLabel2D { DataContext = tick, Content = tick.Label });
                }
            }
        }
    }

    public class SeriesMapping
    {
        public BarSeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();

        public IEnumerable ItemsSource { get; set; }

        // The value of the item's property that the mapping for this member names.
        internal object Read(object item, DataPointMember member)
        {
            var fieldName = this.ItemMappings.First(m => m.DataPointMember == member).FieldName;
            return item.GetType().GetProperty(fieldName).GetValue(item);
        }
    }

    public class BarSeriesDefinition
    {
    }

    public class ItemMapping
    {
        public DataPointMember DataPointMember { get; set; }

        public string FieldName { get; set; }
    }

    public enum DataPointMember
    {
        XCategory,
        YValue
    }

    public class HorizontalAxisLabels2D : UniformGrid
    {
    }

    // Shows its Content, the tick's label text, until a style replaces its template.
    public class AxisLabel2D : ContentControl
    {
    }

    public class TickPoint
    {
        public string Label { get; set; }
    }
}
