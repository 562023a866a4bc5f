namespace Client.Modules.Components.LocalHelper
{
    /// <summary>
    /// The states of the fingerprint reader and of a fingerprint check. The order counts: the states
    /// below NotSet mean the device is not a fingerprint reader.
    /// </summary>
    public enum FingerStatus
    {
        None,
        NotSet,
        DriverError,
        StartInit,
        InitError,
        InitSuscessed,
        AuthServerFailed,
        LoginFailed,
        ValidateFailed,
        Validate_failed,
        connected_failed,
        GetAgentInfoFailed,
        GetRetDataFailed,
        GetDataFromVerifyFailed,
        FPVerifyFailed,
        SetCtrlTypeExFailed,
        SetAgentInfoExFailed,
        ShowPopupWindowExFailed,
        GetVerDataExFailed,
        ValidateFingerStart,
        GetRetDataSuccessed,
        刷指纹登录对话框,
    }
}
