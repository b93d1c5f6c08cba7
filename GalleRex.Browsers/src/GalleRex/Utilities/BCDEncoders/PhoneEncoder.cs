namespace GalleRex.Utilities.BCDEncoders
{
    /// <summary>
    /// Phone numbers: digits, then + (A), * (B) and # (C) as DTMF keys are coded; ended by an F
    /// nibble.
    /// </summary>
    public class PhoneEncoder : HexEncoder
    {
        public PhoneEncoder() : base("0123456789+*#", true) { }
    }
}
