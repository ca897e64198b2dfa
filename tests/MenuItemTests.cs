/*
 * Checks OddtMenuItem by declaring four menu entries on this test assembly, reading each back by
 * its description and asserting on title, entry page, radio type, priority, enablement, visibility
 * and foreground colour. The colour depends on the theme in the shared Application.Current
 * resources, so the test that reads it changes the theme and then restores it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using OddtAttributes;
using Xunit;

[assembly: OddtMenuItem(OddtMenuItemStatus.Planned, "Trace", "Route trace", "/Trace.xaml")]
[assembly: OddtMenuItem(OddtMenuItemStatus.Alpha, "Scan", "Cell scan", "/Scan.xaml", RadioTechnology.LTE)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Beta, "Ping", "Ping a host", "/Ping.xaml", RadioTechnology.GSM, Priority = 2)]
[assembly: OddtMenuItem(OddtMenuItemStatus.Live, "Signal", "Signal strength", "Pages/Signal.xaml")]

public class MenuItemTests
{
    /// <summary>
    /// Single throws unless exactly one declared entry has that description, so the four
    /// descriptions must stay distinct.
    /// </summary>
    static OddtMenuItem Entry(string description) =>
        typeof(MenuItemTests).Assembly.GetCustomAttributes<OddtMenuItem>().Single(m => m.Description == description);

    [Fact]
    public void DeclaredEntriesAreReadBack()
    {
        var ping = Entry("Ping a host");
        // The Beta entry's title is expected in braces, while the Live one at 106 stays plain.
        Assert.Equal("{Ping}", ping.Title);
        Assert.Equal(new Uri("/Ping.xaml", UriKind.Relative), ping.EntryPage);
        Assert.Equal(RadioTechnology.GSM, ping.RadioType);
        Assert.Equal(2, ping.Priority);

        var signal = Entry("Signal strength");
        Assert.Equal("Signal", signal.Title);
        Assert.False(signal.EntryPage.IsAbsoluteUri);
        Assert.Equal("Pages/Signal.xaml", signal.EntryPage.OriginalString);
        Assert.Equal(RadioTechnology.NA, signal.RadioType);
        // Signal sets no Priority, so 99999 is expected as the default.
        Assert.Equal(99999, signal.Priority);
    }

    [Fact]
    public void AbsolutePageIsRefused()
    {
        Assert.Throws<UriFormatException>(() =>
            new OddtMenuItem(OddtMenuItemStatus.Live, "Web", "Web page", "http://x/y.xaml"));
    }

    [Fact]
    public void AppearanceFollowsStatus()
    {
        string[] all = { "Route trace", "Cell scan", "Ping a host", "Signal strength" };
        // In the order of all (Planned, Alpha, Beta, Live), only Live is visible, and Beta is
        // enabled but collapsed.
        Assert.Equal(new[] { false, false, true, true }, all.Select(d => Entry(d).IsEnabled));
        Assert.Equal(new[] { Visibility.Collapsed, Visibility.Collapsed, Visibility.Collapsed, Visibility.Visible },
            all.Select(d => Entry(d).Visibility));

        Color Foreground(string d) => ((SolidColorBrush)Entry(d).ForegroundColor).Color;
        var theme = Application.Current.Resources["PhoneBackgroundColor"];
        try
        {
            // On the dark default every entry is white except Alpha, which is grey; the light
            // theme turns white to black.
            Assert.Equal(new[] { Colors.White, Colors.Gray, Colors.White, Colors.White }, all.Select(Foreground));
            Application.Current.Resources["PhoneBackgroundColor"] = Colors.White;
            Assert.Equal(new[] { Colors.Black, Colors.Gray, Colors.Black, Colors.Black }, all.Select(Foreground));
        }
        finally
        {
            // Restores the shared theme so later tests see the original background.
            Application.Current.Resources["PhoneBackgroundColor"] = theme;
        }
    }

    [Fact]
    public void DisablingGreysOutAndHides()
    {
        var signal = Entry("Signal strength");
        signal.setEnabled(false);
        // Re-enabling is expected not to undo the disable: the entry stays grey, disabled and
        // collapsed.
        signal.setEnabled(true);
        Assert.Equal(Colors.Gray, ((SolidColorBrush)signal.ForegroundColor).Color);
        Assert.False(signal.IsEnabled);
        Assert.Equal(Visibility.Collapsed, signal.Visibility);
    }
}
