using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    // Sezioni dei dispositivi radio NGTRX (telecomandi, sensori, periferiche). Il modulo non ne
    // mostra i campi: le sezioni riservano i loro byte nel setup, così che i byte letti e scritti
    // sulla centrale restino alla loro posizione.

    /// <summary>
    /// Informazioni di un dispositivo NGTRX acquisito, due byte per dispositivo
    /// </summary>
    public class InformationNGTRXSection : ArrayIndexedSection
    {
        public const uint ELEMENT_SIZE = 2;

        public InformationNGTRXSection(ISectionContainer array, uint count, string name)
            : base(array, ELEMENT_SIZE, count, name)
        {
        }
    }

    /// <summary>
    /// Configurazione dei telecomandi NGTRX, quattro byte per telecomando
    /// </summary>
    public class RemoteNGTRXConfigSectionWrapper : ArrayIndexedSection
    {
        public const uint ELEMENT_SIZE = 4;

        public RemoteNGTRXConfigSectionWrapper(ISectionContainer array, uint count, string name)
            : base(array, ELEMENT_SIZE, count, name)
        {
        }
    }

    /// <summary>
    /// Opzioni generali della radio NGTRX
    /// </summary>
    public class OptionsNGTRXWrapper : ArrayElement
    {
        public const uint SIZE = 10;

        public OptionsNGTRXWrapper(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
        }
    }

    /// <summary>
    /// Configurazione dei sensori NGTRX, quattro byte per sensore
    /// </summary>
    public class SensorNGTRXConfigSectionWrapper : ArrayIndexedSection
    {
        public const uint ELEMENT_SIZE = 4;

        public SensorNGTRXConfigSectionWrapper(ISectionContainer array, uint count, string name)
            : base(array, ELEMENT_SIZE, count, name)
        {
        }
    }

    /// <summary>
    /// Supervisione dei sensori NGTRX, un bit per sensore
    /// </summary>
    public class SensorNGTRXSupervisor : BitmapSection
    {
        public SensorNGTRXSupervisor(ISectionContainer array, uint count, string name)
            : base(array, count / 8, name)
        {
        }
    }

    /// <summary>
    /// Configurazione delle periferiche NGTRX (sirene e attuatori), quattro byte per periferica
    /// </summary>
    public class PeripheralNGTRXConfigSection : ArrayIndexedSection
    {
        public const uint ELEMENT_SIZE = 4;

        public PeripheralNGTRXConfigSection(ISectionContainer array, uint count, string name)
            : base(array, ELEMENT_SIZE, count, name)
        {
        }
    }
}

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Configurazione degli organi di comando (tastiere), un elemento per organo di comando
    /// </summary>
    public class KeypadSectionWrapper : ArrayIndexedSection
    {
        public KeypadSectionWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
        }
    }
}
