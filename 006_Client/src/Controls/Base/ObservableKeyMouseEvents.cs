/*
 * Holds five preview mouse and key event streams and merges them into one stream, so callers can
 * react to any input activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace Client.Controls.Base
{
    public class ObservableKeyMouseEvents
    {
        public IObservable<EventArgs> PreviewMouseMove { get; set; }
        public IObservable<EventArgs> PreviewMouseDown { get; set; }
        public IObservable<EventArgs> PreviewMouseUp { get; set; }
        public IObservable<EventArgs> PreviewKeyDown { get; set; }
        public IObservable<EventArgs> PreviewKeyUp { get; set; }

        #region Ctor

        public ObservableKeyMouseEvents() { }

        #endregion

        public IObservable<EventArgs> MergeToObservable()
        {
            // Aggregate merges the five streams pairwise, left to right. All five must be set
            // before calling, because Observable.Merge rejects a null source. The result emits
            // from every stream and completes only once all five complete.
            var result = new List<IObservable<EventArgs>>()
            {
                PreviewMouseMove,PreviewMouseDown,
                PreviewMouseUp,PreviewKeyDown,
                PreviewKeyUp,
            }.Aggregate((previsous, next) =>
                {
                    return Observable.Merge(previsous, next);
                });
            return result;

        }
    }
}
