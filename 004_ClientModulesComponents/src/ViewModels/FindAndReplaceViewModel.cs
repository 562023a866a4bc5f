/*
 * Backs a find-and-replace dialog shown through a Prism interaction request. Find, replace and
 * replace-all copy the entered text into CacheService.Current and then send a named message with
 * an empty payload, so the text reaches whoever handles the message only through the cache. OK and
 * Cancel set the confirmation result on the notification and close the dialog through
 * FinishInteraction.
 */
using Client.Common.ViewModel;
using Client.Common.Base;
using System;
using Prism.Interactivity.InteractionRequest;
using Client.Service.StaticService;

namespace Client.Modules.Components.ViewModels
{
    public class FindAndReplaceViewModel : ViewModelBase,IInteractionRequestAware
    {
        ICallBackNotification _notification;
        public RelayCommand OKCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        public Action FinishInteraction { get; set; }
        public INotification Notification
        {
            get
            {
                return _notification;
            }
            set
            {
                // The value is cast directly, so a notification that does not implement
                // ICallBackNotification throws here.
                this.SetProperty(ref _notification, (ICallBackNotification)value, "Notification");
            }
        }

        

        public string FindText
        {
            get
            { return _FindText; }
            set
            {
                _FindText = value;
                this.RaisePropertyChanged("FindText");
            }
        }

        string _RelapceText;

        public string ReplaceText
        {
            get
            { return _RelapceText; }
            set
            {
                _RelapceText = value;
                this.RaisePropertyChanged("ReplaceText");
            }
        }

        private string _FindText = "";

        public FindAndReplaceViewModel()
        {
            // Commands are built in the constructor, so they exist before any binding reads them.
            InitCommand();
            InitData();
        }

     

        private void InitData()
        {
          
        }

        public RelayCommand QueryFindCommand { get; set;}

        public RelayCommand NextFindCommand { get; set; }

        public RelayCommand ReplaceCommand { get; set; }

        public RelayCommand ReplaceAllCommand { get; set; }

        private void InitCommand()
        {

            ReplaceCommand = new RelayCommand(() =>
            {
                // The cache is written before the message goes out, because the message itself
                // carries no text.
                CacheService.Current.FindText = FindText;  
                CacheService.Current.ReplaceText = ReplaceText;

                MessageBase.Notify("ReplaceVirtual", "");
                
            });

            ReplaceAllCommand = new RelayCommand(() =>
            {
                CacheService.Current.FindText = FindText;
                CacheService.Current.ReplaceText = ReplaceText;

                MessageBase.Notify("ReplaceAllVirtual", "");
            });

            // Searching sets only FindText; ReplaceText in the cache keeps whatever value it last
            // had.
            QueryFindCommand = new RelayCommand(() =>
            {
                CacheService.Current.FindText = FindText;
                MessageBase.Notify("QueryFindVirtual","");
            });

            NextFindCommand = new RelayCommand(() =>
            {
               
            });

            // Marks the interaction confirmed and closes it; FinishInteraction may be null when no
            // host has set it, hence the check.
            OKCommand = new RelayCommand(() =>
            {
                (_notification as IConfirmation).Confirmed = true;

                if (FinishInteraction != null)
                    FinishInteraction();
            }, () => { return true; });


            // Cancel also drops any callback items, so the requester receives an unconfirmed
            // result with nothing attached.
            CancelCommand = new RelayCommand(() =>
            {
                (_notification as ICallBackNotification).CallBackItems = null;
                (_notification as IConfirmation).Confirmed = false;
                if (FinishInteraction != null)
                    FinishInteraction();
            });


        }

        public override void LoadedAction()
        {
            base.LoadedAction();           
            // Each load clears both fields, so the dialog opens empty while the cache keeps its
            // earlier values; this also replaces the "" start value of FindText with null.
            FindText = ReplaceText = null;
        }
    }
}
