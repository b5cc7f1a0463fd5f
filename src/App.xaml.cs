using System.Windows;

namespace Axis_Labels_With_Converter_WPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
