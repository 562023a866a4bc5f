namespace Client.Controls.Base
{
    /// <summary>
    /// The filter of the secret level lists beside the levels: the files that have no level yet
    /// (the file translation list names it Not_Specified). Read by name, so each name is its own value.
    /// </summary>
    public enum SecretFileter
    {
        定密文件过滤,
        Not_Specified,
    }
}
