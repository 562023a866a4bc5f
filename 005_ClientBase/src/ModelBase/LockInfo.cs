namespace Client.Base.ModelBase
{
    /// <summary>Whether the program is locked, and after how many idle minutes it locks (0: never).</summary>
    public class LockInfo : ModelBase
    {
        private bool _IsLockApp;
        public bool IsLockApp
        {
            get { return _IsLockApp; }
            set { SetProperty(ref _IsLockApp, value); }
        }

        private double _LockTimeinMinutes;
        public double LockTimeinMinutes
        {
            get { return _LockTimeinMinutes; }
            set { SetProperty(ref _LockTimeinMinutes, value); }
        }
    }
}
