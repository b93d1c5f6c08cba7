namespace GalleRex.Forms
{
    ///<summary>
    ///Control di visualizzazione indirizzo RiverRF: i selettori d'indirizzo come River2AddressViewer
    ///</summary>
    public class RiverRfAddressViewer : River2AddressViewer
    {
        public RiverRfAddressViewer(int deviceAddress) : base(deviceAddress)
        {
        }
    }

    ///<summary>
    ///Control di visualizzazione indirizzo River8: i selettori d'indirizzo come River2AddressViewer
    ///</summary>
    public class River8AddressViewer : River2AddressViewer
    {
        public River8AddressViewer(int deviceAddress) : base(deviceAddress)
        {
        }
    }
}
