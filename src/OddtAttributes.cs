/*
 * An assembly-level attribute that carries the data for one menu entry: its title, description,
 * relative target page, sort priority and radio type. The status passed to the constructor
 * controls the entry's appearance: Beta titles are wrapped in braces, only Live entries are
 * visible, Beta and Live are enabled, and Alpha entries are grey. Priority starts at a large
 * default and can be set after construction. setEnabled can only lower the status.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace OddtAttributes
{
    // Attribute definition
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class OddtMenuItem : Attribute
    {
        // Internal variables
        private OddtMenuItemStatus status;
        private string title;
        private string description;
        private Uri entryPage;
        private int priority;
        private RadioTechnology radiotype;

        // Constructor
        public OddtMenuItem(OddtMenuItemStatus status, string title, string description, string location, RadioTechnology radiotype = RadioTechnology.NA)
        {
            this.status = status;
            if (status == OddtMenuItemStatus.Beta)
            {
                // Doubled braces are escapes, so a Beta title "Ping" is stored as "{Ping}".
                this.title = string.Format("{{{0}}}", title); // Formatting with { }
            }
            else
            {
                this.title = title;
            }
            this.description = description;
            // Only relative paths are accepted; an absolute URI string makes this constructor
            // throw a UriFormatException.
            this.entryPage = new Uri(location, UriKind.Relative);
            this.priority = 99999; // Large priority value, to be sorted below.
            this.radiotype = radiotype;
        }

        // Public properties
        public Brush ForegroundColor
        {
            get
            {
                if (this.status == OddtMenuItemStatus.Alpha)
                    return new SolidColorBrush(Colors.Gray);
                else
                {
                    // The theme's background colour is read from the application's resources; opaque
                    // white means the light theme, so black text is used, and any other background
                    // gives white text.
                    if ((Color)Application.Current.Resources["PhoneBackgroundColor"] == Colors.White)
                        return new SolidColorBrush(Colors.Black);
                    else
                        return new SolidColorBrush(Colors.White);
                }
            }
        }
        public Boolean IsEnabled
        {
            get
            {
                // Relies on the enum's numeric order: Beta (2) and Live (3) are enabled, while
                // Planned (0) and Alpha (1) are not.
                return this.status > OddtMenuItemStatus.Alpha;
            }
        }
        public RadioTechnology RadioType
        {
            get
            {
                return this.radiotype;
            }
        }
        public Visibility Visibility
        {
            get
            {
                // Beta entries are collapsed here even though IsEnabled reports them as enabled.
                return (this.status == OddtMenuItemStatus.Live) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public string Title
        {
            get
            {
                return this.title;
            }
        }
        public string Description
        {
            get
            {
                return this.description;
            }
        }
        public Uri EntryPage
        {
            get
            {
                return this.entryPage;
            }
        }
        public int Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }

        /// <summary>
        /// Passing true does nothing. Passing false sets Alpha, which makes the entry grey,
        /// disabled and, because it is no longer Live, collapsed.
        /// </summary>
        public void setEnabled(Boolean enable)
        {
            if (!enable)
                this.status = OddtMenuItemStatus.Alpha;
        }
    }

    /// <summary>
    /// IsEnabled compares these values by size, so their order matters.
    /// </summary>
    [Flags]
    public enum OddtMenuItemStatus
    {
        Planned = 0,    // In design; not yet implemented
        Alpha = 1,      // Tied items, coming soon
        Beta = 2,       // Available and working items, use at your own risk
        Live = 3        // Fully released and functional
    }

    /// <summary>
    /// The constructor uses NA when no radio type is given; this class only stores and returns the
    /// value.
    /// </summary>
    public enum RadioTechnology
    {
        NA = 0,         // Might need to change category based on device
        GSM = 1,        // GSM device
        CDMA = 2,       // CDMA device
        LTE = 4         // LTE Device
    }
}
