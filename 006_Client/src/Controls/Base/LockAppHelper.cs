/*
 * Watches keyboard and mouse activity on registered WPF elements and locks the application after a
 * configured idle period, using two separate timers. Each attached element gets a throttled,
 * merged event stream stored in an attached property. SetObserverableMerge combines all of them,
 * and the first activity after that starts an inactivity watcher that calls Lock when no event
 * arrives within LockHelper.LockInfo.LockTimeinMinutes. Separately, MonitorIsLockApp reacts to
 * LockInfo.IsLockApp by starting or cancelling a one-shot start timer that also ends in Lock, and
 * any user activity cancels that timer. All state lives in static fields, so there is one lock
 * monitor per process.
 */
using Client.Base;
using Client.Common.Base;
using Client.Service.StaticService;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using LockHelper = Client.Base.ModelBase.LockHelper;

namespace Client.Controls.Base
{
    public class LockAppHelper
    {
        const Int32 lockTimeInSeconds = 5;
        #region 监控应用锁定

        /// <summary>
        /// 事件节流时间（S）
        /// </summary>
        private const Double DelaySeconds = 0.5d;

        /// <summary>
        /// Merged activity stream of every attached element; null while nothing is attached or
        /// after StopMonitorLock.
        /// </summary>
        static IObservable<EventArgs> CombinedLasted;
        /// <summary>
        /// Inactivity watcher built on the first activity event; its Timeout restarts on every
        /// event, and once it fires the handler disposes it and resets it to null so the next
        /// activity can build a new one.
        /// </summary>
        static IDisposable observableWithTimeout;
        /// <summary>
        /// Subscription that reacts to each activity event; disposing it stops both watcher
        /// creation and the cancelling of the start timer.
        /// </summary>
        static IDisposable CombinedLastedDisposed;

        public LockAppHelper() { }

        /// <summary>
        /// 构建键盘鼠标监视事件系列
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        static ObservableKeyMouseEvents BuildKeyMouseMonitor(Object target)
        {
            // Each stream fires only after half a second with no further event of its kind, so
            // moves at 0, 0.2 and 0.4 s produce one event at about 0.9 s, which keeps the work
            // downstream low during continuous input. Events are looked up by name, so the target
            // must expose events with these names.
            IObservable<EventArgs> PreviewMouseMove =
                Observable.FromEventPattern<EventArgs>(target, "PreviewMouseMove")
                .Select(t => t.EventArgs).Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged();

            IObservable<EventArgs> PreviewMouseDown =
                Observable.FromEventPattern<EventArgs>(target, "PreviewMouseDown")
                .Select(t => t.EventArgs).Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged();

            IObservable<EventArgs> PreviewMouseUp =
                Observable.FromEventPattern<EventArgs>(target, "PreviewMouseUp")
                .Select(t => t.EventArgs).Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged();

            IObservable<EventArgs> PreviewKeyDown =
                Observable.FromEventPattern<EventArgs>(target, "PreviewKeyDown")
                .Select(t => t.EventArgs).Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged();

            IObservable<EventArgs> PreviewKeyUp =
                Observable.FromEventPattern<EventArgs>(target, "PreviewKeyUp")
                .Select(t => t.EventArgs).Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged();

            ObservableKeyMouseEvents KeyMouseEvents = new ObservableKeyMouseEvents
            {
                PreviewMouseMove = PreviewMouseMove,
                PreviewKeyDown = PreviewKeyDown,
                PreviewKeyUp = PreviewKeyUp,
                PreviewMouseDown = PreviewMouseDown,
                PreviewMouseUp = PreviewMouseUp
            };
            return KeyMouseEvents;
        }

        /// <summary>
        /// 夹带观察目标
        /// </summary>
        /// <param name="AssociatedObject"></param>
        public static void AttchedObservableKeyMouse(Object AssociatedObject)
        {
            // Attaching the same element twice does nothing; otherwise the element's five streams
            // are merged, stored on the element, and the global merge is rebuilt.
            if (!AttchedElements.Contains<object>(AssociatedObject))
            {
                AttchedElements.Add(AssociatedObject as DependencyObject);
                ObservableKeyMouseEvents KeyMouseEvents = BuildKeyMouseMonitor(AssociatedObject);
                IObservable<EventArgs> EventObservale = KeyMouseEvents.MergeToObservable();
                AttchedObservable.SetObservableEvents(AssociatedObject as DependencyObject, EventObservale);
                SetObserverableMerge();
            }
        }

        /// <summary>
        /// 去除观察目标
        /// </summary>
        /// <param name="AssociatedObject"></param>
        public static void DetachedObservableKeyMouse(Object AssociatedObject)
        {
            // Clearing the attached property before rebuilding drops this element's events from
            // the new merge; the rebuild also restarts idle timing for the remaining elements.
            if (AttchedElements.Contains<object>(AssociatedObject))
            {
                AttchedElements.Remove(AssociatedObject as DependencyObject);
                (AssociatedObject as DependencyObject).ClearValue(AttchedObservable.ObservableEventsProperty);
                SetObserverableMerge();
            }
        }

        /// <summary>
        /// 附件靠在监控中
        /// </summary>
        static void SetObserverableMerge()
        {
            // Only elements that still carry a stream take part; elements whose property was never
            // set return null and are skipped.
            var Merge =
                AttchedElements.Where(X => AttchedObservable.GetObservableEvents(X) != null)
                .Select(X => AttchedObservable.GetObservableEvents(X)).ToList();
            // Tearing down the old subscriptions first means every attach or detach resets idle
            // timing, and the watcher is created again only on the next activity event.
            StopMonitorLock();
            // Aggregate throws on an empty sequence, so with nothing attached no subscription is
            // made and idle monitoring stays off.
            if (Merge.Any())
            {
                // Folds the list into one stream: with three elements A, B and C it yields
                // A.Merge(B).Merge(C).
                CombinedLasted = Merge.Aggregate((previous, next) => previous.Merge(next));
                if(CombinedLastedDisposed != null)
                {
                    CombinedLastedDisposed.Dispose();
                    CombinedLastedDisposed = null;
                }
                // Handlers are posted to whatever synchronization context is current when this
                // method runs.
                CombinedLastedDisposed = CombinedLasted.ObserveOn(SynchronizationContext.Current).Subscribe(token =>
                {
                    // A watcher is created only when none exists and a positive lock time is
                    // configured; a lock time of 0 disables idle locking.
                    if (observableWithTimeout == null && LockHelper.LockInfo.LockTimeinMinutes > 0.00d)
                    {
                        // Timeout subscribes to the merged stream again and errors when no event
                        // arrives for the configured minutes. With 10 minutes, a watcher created
                        // at 0 min followed by activity at 4 min fires at 14 min. The error path
                        // is the lock trigger, so the value handler is empty.
                        observableWithTimeout = CombinedLasted.Timeout(TimeSpan.FromMinutes(LockHelper.LockInfo.LockTimeinMinutes))
                           .ObserveOn(SynchronizationContext.Current)
                           .Subscribe(x => { },
                                          ex =>
                                          {
                                              observableWithTimeout.Dispose();
                                              observableWithTimeout = null;
                                              Log.Info("It's time to lock application ->" + DateTime.Now.ToString());
                                              Lock();
                                          });
                    }
                    Console.WriteLine("User Opration in TELBEZO rencently！CombinedLastedDisposed" + DateTime.Now.ToString());
                    Log.Info("User Opration in TELBEZO rencently！CombinedLastedDisposed" + DateTime.Now.ToString());
                    // Any user activity cancels a pending start timer from BeginStartObservable,
                    // so that timer locks only when no input arrives before it expires.
                    if (startDispose != null)
                    {
                        Log.Info("User Opration in TELBEZO rencently！startDispose disposed！" + DateTime.Now.ToString());
                       DisposeStartObserverble();
                    }

                });//应用程序锁定

            }
        }
        /// <summary>
        /// Broadcasts the locked state, then shows a blocking Lock-type confirmation; OK sends
        /// HandleRestart and Cancel sends DisposeNotify. Reached from both the idle watcher and the
        /// start timer.
        /// </summary>
        static void Lock()
        {
            MessageBase.Notify("TELBEZOLocked", "");
            RequestViewHelper.Confirm(LangHelper.Language.StringView_LocakedApplicationTips, () =>
            {
                Log.Info("User Ensure Lock To Restart TELBEZO.");
                MessageBase.Notify("HandleRestart", "");
            }, () =>
            {
                Log.Info("User Cancel Lock To Exit TELBEZO.");
                MessageBase.Notify("DisposeNotify", "");
            }, ConfirmType.Lock);
        }

        /// <summary>
        /// Elements currently monitored; attach and detach check membership here to ignore
        /// duplicates and unknown elements.
        /// </summary>
        public static List<DependencyObject> AttchedElements { get; set; } = new List<DependencyObject>();
        /// <summary>
        /// 停止锁定监控
        /// </summary>
        public static void StopMonitorLock()
        {
            // Only the idle monitor is stopped; the start timer in startDispose keeps running.
            // Repeated calls just leave the fields null.
            if (CombinedLasted != null)
            {
                CombinedLasted = null;
            }
            if (CombinedLastedDisposed != null)
            {
                CombinedLastedDisposed.Dispose();
            }
            CombinedLastedDisposed = null;

            if (observableWithTimeout != null)
            {
                observableWithTimeout.Dispose();
            }
            observableWithTimeout = null;
        }
        #endregion

        #region 时间锁定应用系统
        /// <summary>
        /// Subscription of the one-shot start timer; non-null while that timer is pending.
        /// </summary>
        static IDisposable startDispose { get; set; }
        static IObservable<Task> startObservable { get; set; }
        static IObservable<Task> startTimeoutObservable { get; set; }
        /// <summary>
        /// Each call adds another listener whose subscription is not kept. Changes to IsLockApp are
        /// throttled by half a second and deduplicated, so flipping true then false within that
        /// window delivers only false, and the result is handled on the dispatcher.
        /// </summary>
        public static void MonitorIsLockApp()
        {
            Observable.FromEventPattern<PropertyChangedEventArgs>(LockHelper.LockInfo, "PropertyChanged")
                .Where(b => b.EventArgs.PropertyName == "IsLockApp")
                .Select(_ => LockHelper.LockInfo.IsLockApp)
                .Throttle(TimeSpan.FromSeconds(DelaySeconds))
                .DistinctUntilChanged()
                .ObserveOn(Application.Current.Dispatcher)
                .Subscribe(t =>
                {
                    // True restarts the start timer from zero by disposing any pending one first;
                    // false cancels it.
                    if (t)
                    {
                        DisposeStartObserverble();
                        //start
                        BeginStartObservable();

                    }
                    else
                    {
                        Log.Info("DisposeStartObserverble->" + DateTime.Now.ToString());
                        DisposeStartObserverble();
                    }
                });


        }

        public static void BeginStartObservable()
        {
            // The start timer exists only in the official offline build; other builds rely on the
            // idle watcher alone.
            bool isto = CacheService.Current.IsOffVersion;
            if (isto)
            {
                OffType? ot = CacheService.Current.OffType;
                if (ot == OffType.Official)
                {
                    if (LockHelper.LockInfo.LockTimeinMinutes <= 0.00d)
                    { //永不锁定
                        return;
                    }
                    Log.Info("BeginStartObservable->" + DateTime.Now.ToString());
                    startObservable = Observable.Start(async () =>
                    {
                        await Task.CompletedTask;
                    });
                    // The delayed value would arrive one minute after the timeout, so the timeout
                    // always wins. With LockTimeinMinutes = 10, Delay would emit at 11 min but
                    // Timeout errors at 10 min, and the error handler locks.
                    startTimeoutObservable = startObservable
                             .Delay(TimeSpan.FromMinutes(LockHelper.LockInfo.LockTimeinMinutes + 1))//最大锁定时间
                              .Timeout(TimeSpan.FromMinutes(LockHelper.LockInfo.LockTimeinMinutes));//任务未完成锁定时间
                    // This method does not cancel an earlier timer itself; MonitorIsLockApp calls
                    // DisposeStartObserverble before calling it.
                    startDispose =
                    startTimeoutObservable
                    .ObserveOn(System.Threading.SynchronizationContext.Current)
                    .Subscribe(x => { },
                              ex =>
                              {
                                  startTimeoutObservable = null;
                                  startObservable = null;
                                  // The null check lets the lock run once per timer, because
                                  // DisposeStartObserverble clears startDispose when the timer is
                                  // cancelled.
                                  if (startDispose != null)
                                  {
                                      startDispose.Dispose();
                                      startDispose = null;
                                      Log.Info("It's time to lock application (BeginStartObservable)->" + DateTime.Now.ToString());
                                      Lock();
                                  }
                              });
                }
            }
        }
        //关闭锁定监视
        public static void DisposeStartObserverble()
        {
            // Clears all start-timer state; with nothing pending it only sets fields that are
            // already null.
            startTimeoutObservable = null;
            if (startObservable != null)
            {
                startObservable = null;
            }
            if (startDispose != null)
            {
                startDispose.Dispose();
            }
            startDispose = null;
        }
        #endregion
    }
    public class AttchedObservable
    {
        /// <summary>
        /// Stores each element's merged activity stream on the element itself; the default is null,
        /// which SetObserverableMerge treats as not monitored.
        /// </summary>
        public static readonly DependencyProperty ObservableEventsProperty = DependencyProperty.RegisterAttached("ObservableEvents", typeof(IObservable<EventArgs>), typeof(AttchedObservable), new PropertyMetadata(null));
        public static IObservable<EventArgs> GetObservableEvents(DependencyObject obj)
        {
            return (IObservable<EventArgs>)obj.GetValue(ObservableEventsProperty);
        }
        public static void SetObservableEvents(DependencyObject obj, IObservable<EventArgs> value)
        {
            obj.SetValue(ObservableEventsProperty, value);
        }
    }
}
