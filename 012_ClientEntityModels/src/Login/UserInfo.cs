namespace Client.EntityModels.Login
{
    /// <summary>A user's login data as kept in the local store.</summary>
    public class UserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsRememberPw { get; set; }
        public string ClientNo { get; set; }
        public string EmpNo { get; set; }
        public string AppName { get; set; }
    }
}
