namespace Client.Controls.Base
{
    public static class SecretLevelExtessions
    {
        /// <summary>The level's Chinese name, as the secret marks of the offline editions show it.</summary>
        public static string ToChinese(this SecretLevel level)
        {
            switch (level)
            {
                case SecretLevel.TopPublic:
                    return "公开";
                case SecretLevel.Internal:
                    return "内部";
                case SecretLevel.Secret:
                    return "秘密";
                case SecretLevel.MoreSecret:
                    return "机密";
                case SecretLevel.TopSecret:
                    return "绝密";
                case SecretLevel.k非密:
                    return "非密";
                default:
                    return level.ToString();
            }
        }
    }
}
