using System;
using System.Windows;
using System.Windows.Controls;

namespace Example
{
    /// <summary>
    /// The caller's part: the DataContext of the details buttons, told of each press.
    /// </summary>
    public class ChartDetails
    {
        /// <summary>
        /// Shows the option and the new state that the press handed on in the pressed button.
        /// </summary>
        public void ManageDetailsForChart(string option, bool isOn, Button button)
        {
            button.Content = string.Format("{0}: {1}", option, isOn ? "on" : "off");
        }
    }

    /// <summary>
    /// Merges the library's theme dictionary and shows a window with two details buttons.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            ResourceDictionary generic = new ResourceDictionary();
            generic.Source = new Uri("pack://application:,,,/De.TorstenMandelkow.MetroChart;component/Themes/Generic.xaml");
            application.Resources.MergedDictionaries.Add(generic);

            StackPanel panel = new StackPanel();
            panel.DataContext = new ChartDetails();
            foreach (string option in new string[] { "Sales", "Costs" })
            {
                Button button = new Button();
                button.Content = option;
                button.CommandParameter = option;
                button.Style = (Style)application.FindResource("ButtonDetailsStyle");
                panel.Children.Add(button);
            }

            Window window = new Window();
            window.Title = "Details buttons";
            window.Content = panel;
            application.Run(window);
        }
    }
}
