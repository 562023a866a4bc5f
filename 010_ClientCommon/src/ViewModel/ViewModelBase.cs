/*
 * Base of the view models: property change notification, the message subscriptions a view model
 * holds, the loaded/unloaded hooks its view calls, the close flag that dialogs follow, and the
 * state of the file being translated.
 */
using Client.Common.Extessions;
using Client.EntityModels.Enums;
using Lib.Log;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Client.Common.ViewModel
{
    public class ViewModelBase : Client.Base.ModelBase.ModelBase
    {
        /// <summary>The subscriptions made for this view model; UnLoadedAction ends them.</summary>
        public List<SubscriptionToken> SubscriptionTokens = new List<SubscriptionToken>();

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>Called by the view when it is loaded.</summary>
        public virtual void LoadedAction()
        {
        }

        /// <summary>Called by the view when it is unloaded: the message subscriptions end.</summary>
        public virtual void UnLoadedAction()
        {
            foreach (var token in SubscriptionTokens)
                token.Dispose();
            SubscriptionTokens.Clear();
        }

        /// <summary>Where a view model subscribes to the messages it receives.</summary>
        public virtual void InitAggs()
        {
        }

        private bool _IsClose;
        /// <summary>Set when the dialog showing this view model closes with OK.</summary>
        public bool IsClose
        {
            get { return _IsClose; }
            set { SetProperty(ref _IsClose, value); }
        }

        private bool _IsShowWaiting;
        public bool IsShowWaiting
        {
            get { return _IsShowWaiting; }
            set { SetProperty(ref _IsShowWaiting, value); }
        }

        private bool _IsTranslating;
        public bool IsTranslating
        {
            get { return _IsTranslating; }
            set { SetProperty(ref _IsTranslating, value); }
        }

        private string _TransFileName;
        public string TransFileName
        {
            get { return _TransFileName; }
            set { SetProperty(ref _TransFileName, value); }
        }

        private TransFileType _TransFileType;
        public TransFileType TransFileType
        {
            get { return _TransFileType; }
            set { SetProperty(ref _TransFileType, value); }
        }

        private double _TranslatePercent;
        public double TranslatePercent
        {
            get { return _TranslatePercent; }
            set { SetProperty(ref _TranslatePercent, value); }
        }

        private string _TranslatedFile;
        /// <summary>The path of the last translated file.</summary>
        public string TranslatedFile
        {
            get { return _TranslatedFile; }
            set { SetProperty(ref _TranslatedFile, value); }
        }

        public bool TrueAction(bool value, Action action)
        {
            return value.TrueAction(action);
        }

        public bool FalseAction(bool value, Action action)
        {
            return value.FalseAction(action);
        }

        public void LogRequest(string name, string args = null)
        {
            Log.Info($"{GetType().Name} Request -> {name} {args}");
        }

        public void LogResult(string name, string result = null)
        {
            Log.Info($"{GetType().Name} Result -> {name} {result}");
        }

        public void LogException(string name, Exception ex)
        {
            Log.Error($"{GetType().Name} Exception -> {name}", ex);
        }
    }
}
