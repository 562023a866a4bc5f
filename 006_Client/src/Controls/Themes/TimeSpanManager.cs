/*
 * The animation times of the program: with IsZero set (animations off) every time is zero.
 */
namespace Client.Controls.Themes
{
    public class TimeSpanManager
    {
        public static TimeSpanManager TimeManger { get; } = new TimeSpanManager();

        public bool IsZero { get; set; }

        public TimeSpanUnit Unit => IsZero ? TimeSpanUnit.Zero : TimeSpanUnit.Normal;
    }
}
