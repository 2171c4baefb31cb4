namespace CALVEZA.Common.Interop.Constants
{
    /// <summary>
    /// WinINet option values for InternetSetOption.
    /// </summary>
    public enum InternetOption
    {
        ConnectRetries = 3
    }
}
