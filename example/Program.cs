// The library's example: an app's menu, declared on the app itself and read back to be shown.
// Arguments: first the device's radio type (GSM, CDMA or LTE; NA if none), then "light" for the light theme.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows;
using OddtAttributes;

[assembly: OddtMenuItem(OddtMenuItemStatus.Live, "Signal", "Signal strength", "/Signal.xaml", Priority = 1)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Beta, "Ping", "Ping a host", "/Ping.xaml", Priority = 2)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Live, "Cells", "GSM neighbour cells", "/Cells.xaml", RadioTechnology.GSM)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Live, "Bands", "LTE bands in use", "/Bands.xaml", RadioTechnology.LTE, Priority = 3)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Alpha, "Trace", "Route trace", "/Trace.xaml")]

class Program
{
    static void Main(string[] args)
    {
        Enum.TryParse(args.FirstOrDefault(), true, out RadioTechnology device);
        if (args.Contains("light"))
            Application.Current.Resources["PhoneBackgroundColor"] = Colors.White;

        var menu = typeof(Program).Assembly.GetCustomAttributes<OddtMenuItem>().OrderBy(m => m.Priority);
        foreach (var item in menu)
        {
            if (item.RadioType != RadioTechnology.NA && item.RadioType != device)
                item.setEnabled(false);
            var colour = ((SolidColorBrush)item.ForegroundColor).Color;
            Console.WriteLine($"{item.Title,-8} {item.Description,-20} {item.EntryPage,-12} {item.RadioType,-4} {item.Priority,5} " +
                $"enabled={item.IsEnabled,-5} {item.Visibility,-9} #{colour.R:X2}{colour.G:X2}{colour.B:X2}");
        }
    }
}
