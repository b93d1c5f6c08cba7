namespace GalleRex.Utilities
{
    /// <summary>
    /// How text is packed into bytes, one character a nibble (see BcdUtilities.GetEncoder).
    /// </summary>
    public enum BCDTextBoxMode
    {
        /// <summary>Hexadecimal digits 0-F, every nibble used.</summary>
        Normal,
        /// <summary>Hexadecimal digits 0-F, every nibble used (hex file records).</summary>
        ImPair,
        /// <summary>Decimal digits, every nibble used.</summary>
        SimpleBCD,
        /// <summary>Decimal digits, ended by an F nibble when shorter than the field.</summary>
        Incremental,
        /// <summary>Code digits 0-9, ended by an F nibble when shorter than the field.</summary>
        ASCII,
        /// <summary>Phone number characters 0-9 + * #, ended by an F nibble when shorter than the field.</summary>
        Extended
    }
}
