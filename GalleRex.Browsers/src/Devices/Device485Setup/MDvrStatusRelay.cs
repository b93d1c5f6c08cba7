/*
 * Maps one 4-byte status-relay record onto its containing section: an event byte, a 16-bit on time
 * and a one-byte option bitmap.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
   public class MDvrStatusRelay:ByteArraySection
   {
      private GalleRex.Browsers.Devices.ByteArraySections.ByteElement _Event; // Prefisso dell'evento da spedire all'output RS485
      private GalleRex.Browsers.Devices.ByteArraySections.UInt16Element _TempoOn;// Tempo di on dello stato
      private GalleRex.Browsers.Devices.ByteArraySections.BitmapSection _OptionBmpt;

      public const uint SIZE = 4;

      public MDvrStatusRelay(ISectionContainer array, string name)
         : base(array, SIZE, name)
      {
         // Creation order sets the layout: byte 0 holds the event, bytes 1–2 the on time, byte 3
         // the option bits. 1 + 2 + 1 matches SIZE, so a new field also needs SIZE changed.
         _Event = new ByteElement(this, "_Event"); // Prefisso dell'evento da spedire all'output RS485
         _TempoOn = new UInt16Element(this, "_TempoOnt");// Tempo di on dello stato
         _OptionBmpt = new BitmapSection(this, 1, "_OptionBmpt");
      }

      public GalleRex.Browsers.Devices.ByteArraySections.ByteElement Event { get { return _Event; } }
      public GalleRex.Browsers.Devices.ByteArraySections.UInt16Element TempoOn { get { return _TempoOn; } }
      public GalleRex.Browsers.Devices.ByteArraySections.BitmapSection OptionBmpt { get { return _OptionBmpt; } }
   }
}
