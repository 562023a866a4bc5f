using System;
using System.Windows.Media.Animation;

namespace Client.Controls.Themes
{
    /// <summary>Key times of a tenth, two tenths and half a second, or all zero.</summary>
    public class TimeSpanUnit
    {
        public static readonly TimeSpanUnit Normal = new TimeSpanUnit(1);
        public static readonly TimeSpanUnit Zero = new TimeSpanUnit(0);

        TimeSpanUnit(double scale)
        {
            KeyTimeD1 = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.1 * scale));
            KeyTimeD2 = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2 * scale));
            KeyTimeD5 = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.5 * scale));
        }

        public KeyTime KeyTimeD1 { get; }
        public KeyTime KeyTimeD2 { get; }
        public KeyTime KeyTimeD5 { get; }

        /// <summary>The resource dictionary the view names for the key times; the times follow TimeSpanManager.IsZero.</summary>
        public Uri Source { get; set; }
    }
}
