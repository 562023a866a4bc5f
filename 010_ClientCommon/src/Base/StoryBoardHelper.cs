using System;
using System.Windows.Media.Animation;

namespace Client.Common.Base
{
    public static class StoryBoardHelper
    {
        /// <summary>Runs action when the storyboard completes; returns the storyboard, to begin it.</summary>
        public static Storyboard CompletedAction(Storyboard storyboard, Action action)
        {
            storyboard.Completed += (sender, e) => action();
            return storyboard;
        }
    }
}
