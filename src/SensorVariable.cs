namespace DrareTix
{
    /// <summary>
    /// One sensor of one controller, as the scan last read it.
    /// </summary>
    public class SensorVariable
    {
        public ControllerVariable Controller;
        /// <summary>センサー番号（1～）</summary>
        public int Channel;
        /// <summary>スキャンリスト上の位置（0～）</summary>
        public int Index;
        public string Name;
        /// <summary>32x32 cells row by row, in degrees.</summary>
        public double[] Temperature = new double[1024];
        public double MaxTemp;
        public bool AlarmGlobal;
        public UC_Thermography.ROTATE Rotate;

        /// <summary>Maxima of the sixteen 8x8 areas of Temperature.</summary>
        public double[] AreaTemperature
        {
            get { return AreaSuport.Pickup(Temperature); }
        }
    }
}
