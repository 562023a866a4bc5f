namespace Client.Service.StaticService
{
    /// <summary>
    /// Where the program is: before or after the login. Callers name each stage in several ways;
    /// the names of one stage have its value.
    /// </summary>
    public enum CurrentViewProcess
    {
        LoginView = 0,
        BeforeLogin = LoginView,

        HomeView = 1,
        Login = HomeView,
        Logined = HomeView,
        Loginned = HomeView,
        PostLogined = HomeView,

        ShowMainView = LoginView,
        FloatingResultWindow = HomeView,
    }
}
