/*
 * Fixed-count array of MDvrStatusRelay records that reserves count × SIZE bytes in the container,
 * creates one record per slot in index order and exposes them through a read-only indexer.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
   public class MDvrStatusRelayCollection: ArrayIndexedSection
   {
      private MDvrStatusRelay[] _statusRelay;

      public MDvrStatusRelayCollection(ISectionContainer array,uint count,string name):
         base(array, MDvrStatusRelay.SIZE, count, name)
      {
         _statusRelay = new MDvrStatusRelay[count];

         for (int i = 0; i < count; i++)
            _statusRelay[i] = new MDvrStatusRelay(this, "_statusRelay" + i);
      }

      public MDvrStatusRelay this[int index]
      {
         // An index outside 0..count-1 throws from the array.
         get { return _statusRelay[index]; }
      }
   }
}
