/*
 * A plain stand-in for the Windows Phone platform (its SDK and the device cannot be had here):
 * only the types and members that src/OddtAttributes.cs uses.
 */
using System.Collections.Generic;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public class ResourceDictionary : Dictionary<object, object> { }

    public class Application
    {
        public static Application Current { get; } = new Application();

        // The device theme's resources; the dark theme (black background) unless set.
        public ResourceDictionary Resources { get; } = new ResourceDictionary { ["PhoneBackgroundColor"] = Media.Colors.Black };
    }
}

namespace System.Windows.Media
{
    public readonly record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Gray => new Color(255, 128, 128, 128);
        public static Color Black => new Color(255, 0, 0, 0);
        public static Color White => new Color(255, 255, 255, 255);
    }

    public abstract class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; }
    }
}
