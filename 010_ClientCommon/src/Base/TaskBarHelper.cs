using System.Windows;

namespace Client.Common.Base
{
    public static class TaskBarHelper
    {
        /// <summary>The edge of the primary screen that the work area leaves to the task bar.</summary>
        public static TaskBarLocation GetTaskBarLocation()
        {
            var work = SystemParameters.WorkArea;
            if (work.Top > 0)
                return TaskBarLocation.Top;
            if (work.Left > 0)
                return TaskBarLocation.Left;
            if (work.Right < SystemParameters.PrimaryScreenWidth)
                return TaskBarLocation.Right;
            return TaskBarLocation.Bottom;
        }
    }
}
