namespace MultiDRX
{
    /// <summary>
    /// Control codes that devices send back as single-byte replies.
    /// </summary>
    public static class CommunicationConstants
    {
        public const byte ENQ = 0x05;
        public const byte BEL = 0x07;
        public const byte NAK = 0x15;
    }
}
