/*
 * Holds a device string element whose text is read asynchronously over a MultiDRX session.
 * ReadString subscribes to the session's OnReadString event and sends the request.
 * RemoteControl_OnReadString then picks out the reply for this element's class and number,
 * unsubscribes, stores the text in Value and raises ReadElementCompleted. For area elements, the
 * reply carries two names: the first goes to ParentArea and the second to this element.
 */
using System;
using System.Text;
using MultiDRX;

namespace GalleRex.Browsers.Devices.ByteArraySections 
{
    /// <summary>
    /// Lettura dal device di stringhe utilizzando i comandi READ_STRING e READ_CLASS_XX_STRING.
    /// Questi comandi prevedono la sottoscrizione di eventi e la lettura asincrona delle stringhe.
    /// </summary>
    public class StringNameElement : ElementSection<string>
    {
        #region Propriet¨¤
        private int _el_class = 0;
        /// <summary>
        /// DRX classe dell'elemento da leggere
        /// </summary>
        public int El_class　{ get { return _el_class; } set { _el_class = value; } }

        private int _el_element = 0;
        /// <summary>
        /// DRX elemento (numero dell'elemento per classe) da leggere
        /// </summary>
        public int El_element　{ get { return _el_element; } set { _el_element = value; } }

        /// <summary>
        /// Receives the first half of an area reply; it may stay null, and then only this element's
        /// own value is set.
        /// </summary>
        private StringElement _parentArea = null;
        public StringElement ParentArea { get { return _parentArea; } set { _parentArea = value; } }

        #endregion

        public event EventHandler ReadElementCompleted;

        #region Construction
        public StringNameElement(GalleRex.Browsers.Devices.ISectionContainer array, uint elementSize):base(array, elementSize)
        {
        }

        public StringNameElement(GalleRex.Browsers.Devices.ISectionContainer array, uint elementSize, string name)
            : base(array, elementSize, name)
        {
        }
        #endregion

        #region Functions

        /// <summary>
        /// The value spans the whole element, from offset 0 for Length bytes, using the base class
        /// Encoding.
        /// </summary>
        protected override string GetValue()
        {
            return GetString(0, Length, Encoding);
        }

        protected override void SetValue(string value)
        {
            SetString(0, Length, value, Encoding);
        }

        /// <summary>
        /// Kept so the reply handler can unsubscribe from the same session that ReadString
        /// subscribed to.
        /// </summary>
        MultiDRX.CommunicationSession _session = null;

        /// <summary>
        /// Returns false without subscribing or sending anything when class or element is 0. A true
        /// result only means the request was sent; the text arrives later through
        /// ReadElementCompleted.
        /// </summary>
        public bool ReadString(MultiDRX.CommunicationSession session)
        {
            if (El_class == 0 || El_element == 0)
                return false;

            _session = session;
            _session.RemoteControl.OnReadString += new MultiDRX.ElementStringEvent(RemoteControl_OnReadString);

            _session.RemoteControl.ReadString(El_class, El_element);
            return true;
        }

        void RemoteControl_OnReadString(ElementStringEventArgs args)
        {
            // The session event is shared, so replies for any other class or element number are
            // ignored and the handler stays attached.
            if (args.Class != El_class || args.Number != El_element)
                return;

            // Detaching here means one ReadString call handles one matching reply; removing a new
            // delegate works because delegates for the same target and method compare equal.
            _session.RemoteControl.OnReadString -= new MultiDRX.ElementStringEvent(RemoteControl_OnReadString);
            if (args.IsSuccessful)
            {
                try
                {
                    if (El_class == (int)ElementClasses.Area)
                    {
                        string[] comp = Split(args.Description);
                        // Any reply that does not split into exactly two parts leaves both values
                        // unchanged. For example, "A\nB" sets ParentArea to "A" and Value to "B".
                        if (comp != null && comp.Length == 2)
                        {
                            if (ParentArea != null)
                                ParentArea.Value = comp[0];
                            Value = comp[1];
                        }
                    }
                    else
                    {
                        Value = args.Description;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from setting the values are written to the console and swallowed, so
                    // the completion event below is still raised.
                    Console.WriteLine(ex.Message);
                }
            }
            // Raised whether the read succeeded or failed; handlers must read Value to see what
            // changed.
            if (ReadElementCompleted != null)
                ReadElementCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Splits on '\n' when present, otherwise on character code 0x10, and returns null if
        /// neither character occurs.
        /// </summary>
        private static string[] Split(string name)
        {
            if(name.IndexOf('\n') >= 0 )
                return name.Split('\n');
            else if (name.IndexOf(Convert.ToChar(0x10)) >= 0)
                return name.Split(Convert.ToChar(0x10));
            else
                return null;
        }
        #endregion
    }
}
