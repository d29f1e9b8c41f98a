namespace DrareTix.Vend.Vend
{
    /// <summary>
    /// The vendor window's polling, driven from the Modbus page.
    /// </summary>
    public interface IF_Monitor
    {
        bool Start { get; set; }
        int Interval { get; set; }
        void UILock(FormVend.PAGE page);
        void UIEnable();
    }
}
