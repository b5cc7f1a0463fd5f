/*
 * Builds a bar chart from four fixed data points and restyles its horizontal axis labels. The
 * constructor maps each PlotInfo's XVal to a category and YVal to a bar height. It then hooks the
 * chart area's LayoutUpdated event so that, after each layout pass, every AxisLabel2D under the
 * horizontal axis labels gets the "CustomLabel" resource style. NumberToWordConverter turns a
 * TickPoint's numeric label into an English word.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using System.Collections.Generic;

namespace Axis_Labels_With_Converter_WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            var series = new SeriesMapping();
            series.SeriesDefinition = new BarSeriesDefinition();

            // FieldName strings must match PlotInfo property names; XVal becomes the category, so
            // the ticks read 1 to 4.
            series.ItemMappings.Add(new ItemMapping() 
            { 
                DataPointMember = DataPointMember.XCategory,
                FieldName = "XVal" 
            });

            series.ItemMappings.Add(new ItemMapping()
            {
                DataPointMember = DataPointMember.YValue,
                FieldName = "YVal"
            });

            series.ItemsSource = new List<PlotInfo>()
                                    { 
                                      new PlotInfo(){XVal = 1, YVal =13.0},
                                      new PlotInfo(){XVal = 2, YVal =  8.0},
                                      new PlotInfo(){XVal = 3, YVal = 18.0},
                                      new PlotInfo(){XVal = 4, YVal = 15.0}
                                    };

            this.RadChart1.SeriesMappings.Add(series);
            // The axis labels may not exist yet at this point, so styling is done in the layout
            // handler rather than here.
            this.RadChart1.DefaultView.ChartArea.LayoutUpdated += new EventHandler(this.ChartArea_LayoutUpdated);
        }

        void ChartArea_LayoutUpdated(object sender, EventArgs e)
        {
            var hAxisParent = this.RadChart1.DefaultView.ChartArea.FindChildByType<HorizontalAxisLabels2D>();
            // Until the chart builds its horizontal axis there is nothing to style; a later layout
            // pass retries.
            if (hAxisParent == null)
            {
                return;
            }
            var hAxisChildLabels = hAxisParent.ChildrenOfType<AxisLabel2D>();
            var style = this.Resources["CustomLabel"] as Style;
            foreach (AxisLabel2D label in hAxisChildLabels)
            {
                // here we assume that all children labels will get the same style
                label.Style = style;
            }
        }
    }

    public class PlotInfo
    {
        public double YVal { get; set; }
        public int XVal { get; set; }
    }

    public class NumberToWordConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TickPoint val = value as TickPoint;
            // The tick label text is parsed back to a number; for example, label "3" gives 3 and
            // returns "Three".
            int intval = int.Parse(val.Label);
            string returnval = "";
            // Numbers outside 0 to 5 match no case and return the initial empty text.
            switch (intval)
            {
                case 0:
                    returnval = "Zero";
                    break;
                case 1:
                    returnval = "One";
                    break;
                case 2:
                    returnval = "Two";
                    break;
                case 3:
                    returnval = "Three";
                    break;
                case 4:
                    returnval = "Four";
                    break;
                case 5:
                    returnval = "Five";
                    break;
            }
            return returnval;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way conversion is supported, so a binding that writes back would throw
            // here.
            throw new NotImplementedException();
        }
    }
}
