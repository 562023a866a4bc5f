/*
 * Asks the update server whether the given version needs updating and reports the answer in two
 * ways: through the UpdateAction callback and through the returned tuple. UpdateAction must be
 * assigned before CheckUpdate is called, because both the success path and the failure path invoke
 * it.
 */
using Client.Common.Base;
using Lib.Log;
using Lib.Update.Client;
using Lib.Update.DataContract;
using System;
using System.Threading.Tasks;

namespace Client.Wpf.Shell
{
    class UpdateViewModel : Client.Common.ViewModel.ViewModelBase
    {
        public bool NeedUpdate { get; set; }
        private double _DownLoadPercent = 0;

        public Action<bool, bool> UpdateAction { get; set; }
        private UpdateParaModel UpdateParaModel { get; set; }

        public UpdateViewModel(UpdateParaModel _updateParaModel)
        {
            this.UpdateParaModel = _updateParaModel;
        }

        public double DownLoadPercent
        {
            get { return _DownLoadPercent; }
            // Every assignment raises the change notification, even when the value has not
            // changed.
            set { _DownLoadPercent = value; this.RaisePropertyChanged("DownLoadPercent"); }
        }

        public Task<(bool updated, bool exit)> CheckUpdate()
        {
            // Task.Run moves the work to a thread pool thread, so UpdateAction and the
            // notification are both invoked off the UI thread.
            return Task.Run(async () =>
            {
                try
                {
                    Log.Info($"CheckUpdate->{this.UpdateParaModel.UpdateServer},{this.UpdateParaModel.UpdatePort},{this.UpdateParaModel.TmpPath},{this.UpdateParaModel.DomainType}", null);
                    // Init must run before ClientManager.Proxy is used, because the proxy sends
                    // the version check for this domain type.
                    ClientManager.Init(this.UpdateParaModel.UpdateServer, this.UpdateParaModel.UpdatePort, this.UpdateParaModel.TmpPath, this.UpdateParaModel.DomainType);
                    CheckVersionResult result = await ClientManager.Proxy.CheckVersionAsync(this.UpdateParaModel.Version, this.UpdateParaModel.DomainType);
                    NeedUpdate = result.NeedUpdate;
                    this.UpdateAction.Invoke(NeedUpdate, false);

                }
                catch (Exception ex)
                {
                    Log.Error("Update Server Error！->" + this.UpdateParaModel.UpdateServer, ex);
                    // On failure, the callback and the result both report (false, true), meaning
                    // not updated and exit, and the UpdateServerFinished notification is skipped.
                    this.UpdateAction.Invoke(false, true);
                    return (false, true);

                }
                MessageBase.NotifyObject("UpdateServerFinished", true);

                return (NeedUpdate, false);
            });
        }

    }
}
