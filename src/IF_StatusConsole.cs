namespace DrareTix
{
    /// <summary>
    /// Where controls and the scanner report their messages.
    /// </summary>
    public interface IF_StatusConsole
    {
        void ShowMessage(string msg, string newline = "\r\n");
    }
}
