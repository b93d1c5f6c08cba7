/*
 * Describes a fixed-count table of 4-byte records reserved inside a containing section. Each
 * record maps a 16-bit alarm-panel number to an event byte and an argument byte. The collection
 * reserves count × SIZE bytes through its base and then creates one record per slot.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
   public class MDvrOut2CmdMapCollection : GalleRex.Browsers.Devices.ByteArraySections.ArrayIndexedSection
   {
      private MDvrOut2CmdMap[] _out2CmdMap;

      public MDvrOut2CmdMapCollection(ISectionContainer array, uint count, string name) :
      base(array, MDvrOut2CmdMap.SIZE, count, name)
      {
         _out2CmdMap = new MDvrOut2CmdMap[count];
         // Records are created in index order, so indexer slot i is the i-th record created in the
         // table.
         for (int i = 0; i < count; i++)
            _out2CmdMap[i] = new MDvrOut2CmdMap(this, "_out2CmdMap" + i);
      }

      public MDvrOut2CmdMap this[int index]
      {
         // There is no range check of its own, so an index outside 0..count-1 throws from the
         // array.
         get { return _out2CmdMap[index]; }
      }
   }

   public class MDvrOut2CmdMap:ByteArraySection
   {
      public const uint SIZE = 4;

      private GalleRex.Browsers.Devices.ByteArraySections.UInt16Element _NumeroUscitaCentrale; // Ingresso dell'allarm panel
      private GalleRex.Browsers.Devices.ByteArraySections.ByteElement   _Evento;// Evento da segnalare all'uscita
      private GalleRex.Browsers.Devices.ByteArraySections.ByteElement   _Argomento;// Argomeno del comando per l'uscita

      public MDvrOut2CmdMap(ISectionContainer array, string name)
         : base(array,SIZE,name)
      {
         // Creation order gives the layout: bytes 0–1 hold the number, byte 2 the event, byte 3
         // the argument. 2 + 1 + 1 matches SIZE = 4, so adding a field means changing SIZE too.
         _NumeroUscitaCentrale = new UInt16Element(this,"_NumeroUscitaCentrale"); // Ingresso dell'allarm panel
         _Evento = new ByteElement(this,"_Evento");// Evento da segnalare all'uscita
         _Argomento = new ByteElement(this,"_Argomento");// Argomeno del comando per l'uscita
      }

      public GalleRex.Browsers.Devices.ByteArraySections.UInt16Element NumeroUscitaCentrale { get { return _NumeroUscitaCentrale; } }
      public GalleRex.Browsers.Devices.ByteArraySections.ByteElement Evento { get { return _Evento; } }
      public GalleRex.Browsers.Devices.ByteArraySections.ByteElement Argomento { get { return _Argomento; } }
   }
}
