using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
   /// <summary>
   /// 1 + 2 + 2 = 5 bytes, which must match SIZE.
   /// </summary>
   public class MDvrAlimentazione : ByteArraySection
   {
      /// <summary>
      /// For example, a stored 115 means 11.5 V.
      /// </summary>
      private GalleRex.Browsers.Devices.ByteArraySections.ByteElement _VlowLevel; //Low threshold per alimentazione. Tensione scaled by 10
      private GalleRex.Browsers.Devices.ByteArraySections.UInt16Element _TlowLevel; //tempo in minuti oltre i quali č riconosciuto tt low level
      private GalleRex.Browsers.Devices.ByteArraySections.UInt16Element _TShutDown; //tempo in minuti per cui o spegnere la 485

      public const uint SIZE = 5;

      public MDvrAlimentazione(ISectionContainer array, string name)
         : base(array, SIZE, name)
      {
         _VlowLevel = new ByteElement(this, "_VlowLevel"); //Low threshold per alimentazione. Tensione scaled by 10
         _TlowLevel = new UInt16Element(this, "_TlowLevel"); //tempo in minuti oltre i quali č riconosciuto tt low level
         _TShutDown = new UInt16Element(this, "_TShutDown"); //tempo in minuti per cui o spegnere la 485
      }

      public GalleRex.Browsers.Devices.ByteArraySections.ByteElement VlowLevel { get { return _VlowLevel; } }
      public GalleRex.Browsers.Devices.ByteArraySections.UInt16Element TlowLevel { get { return _TlowLevel; } }
      public GalleRex.Browsers.Devices.ByteArraySections.UInt16Element TShutDown { get { return _TShutDown; } }
   }
}
