using System.Collections.Generic;
using GalleRex.History;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Eventi dello storico della centrale, decodificati dai record di HercolaEvent.HERCOLA_EVENT_SIZE byte
    /// </summary>
    internal class HercolaHistoryBinding : List<HistoryEvent>
    {
        public HercolaHistoryBinding(byte[] data, HistoryEventDecoder decoder)
        {
            for (int i = 0; i < data.Length / HercolaEvent.HERCOLA_EVENT_SIZE; i++)
            {
                Add(new HercolaEvent(data, i, decoder));
            }
        }
    }
}
