namespace GalleRex.Browsers.Forms
{	        
	/// <summary>
	/// Modelli di trasmettitori
	/// </summary>
	public enum ModelNGTRX
	{
        /// <summary>
        /// Contiguous explicit values 0 to 12; ModuloTRX at 0 is the default value.
        /// </summary>
        ModuloTRX = 0,
        AtlanteNGTR = 1,
        VirgoExtNGTRX = 2,
        ScorpioNGTRX = 3,
        GaiaNGTRX = 4,
        HydraNGTRX = 5,
        LedaNGTRX = 6,
        HydraAlNGTRX = 7,
        CondorNGTRX = 8,
        LupusNGTRX = 9,
        VolansNGTRX = 10,
        LupusCNGTRX = 11,
        VolansCNGTRX = 12
	} // End Enum 
} // End Namespace
