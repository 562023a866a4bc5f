using System;

namespace Client.Common.Extessions
{
    public static class Extessions
    {
        /// <summary>Runs action when the value is true; gives the value back.</summary>
        public static bool TrueAction(this bool value, Action action)
        {
            if (value)
                action();
            return value;
        }

        /// <summary>Runs action when the value is false; gives the value back.</summary>
        public static bool FalseAction(this bool value, Action action)
        {
            if (!value)
                action();
            return value;
        }

        /// <summary>Runs action for the object (callers write obj?.Action(...) to run it only for an object).</summary>
        public static void Action(this object obj, Action action)
        {
            action();
        }
    }
}
