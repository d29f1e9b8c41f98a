namespace DrareTix
{
    /// <summary>
    /// Byte-order settings that CommandSender reads to place the holding-register window.
    /// </summary>
    public static class Globals
    {
        public enum ENDIAN { BIG, LITTLE }
        public enum FIRST_BYTE { HIGH, LOW }

        public static ENDIAN Endian = ENDIAN.BIG;
        public static FIRST_BYTE ByteOrder = FIRST_BYTE.HIGH;
    }
}
