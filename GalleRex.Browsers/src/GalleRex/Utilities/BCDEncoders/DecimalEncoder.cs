namespace GalleRex.Utilities.BCDEncoders
{
    /// <summary>
    /// Decimal digits; terminated or filling the whole field.
    /// </summary>
    public class DecimalEncoder : HexEncoder
    {
        public DecimalEncoder(bool terminated) : base("0123456789", terminated) { }
    }
}
