namespace Client.Controls.Base
{
    /// <summary>The filter of the secret level lists beside the levels: the files that have no level yet.</summary>
    public enum SecretFileter
    {
        定密文件过滤,
    }
}
