using System;
using System.Collections.Generic;

using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Config
{
	///<summary>
	///Collezione dei profili possibili per il controllo credito sim
	///</summary>
	public class SimBalanceCheckProfileCollection
	{
        #region costanti

	    /// <summary>
	    /// Keys in the file are PROFILE_KEY, then the 1-based profile index, then the parameter
	    /// name, for example "SimBalanceProfile1Id" or "SimBalanceProfile2OutNum".
	    /// </summary>
	    public const string DEFAULT_PROFILE_SECTION = "DefaultSimBalanceProfiles";
	    public const string PROFILE_KEY = "SimBalanceProfile";
	    public const string ID_PARAMETER = "Id";
	    public const string NAME_KEY_PARAMETER = "DescriptionKey";
	    public const string OUT_NUM_PARAMETER = "OutNum";
	    public const string IN_NUM_PARAMETER = "InStr";
	    public const string STRING_TO_SEND_PARAMETER = "StringToSend";
	    public const string STRING_TO_SEARCH_PARAMETER = "StringToSearch";
	    public const string SEARCH_OFFSET_PARAMETER = "SearchOffset";
	    public const string SEARCH_MODEAUTO_PARAMETER = "SearchModeAuto";
	    public const string DTMF_DELAY_PARAMETER = "DtmfDelay";
	    public const string DTMF_VALUE_TO_SEND_PARAMETER = "DtmfValueToSend";
	    public const string TX_MODE_PARAMETER = "TxMode";
	    public const string RX_MODE_PARAMETER = "RxMode";
	    public const string LOW_CREDIT_PARAMETER = "LowCredit";
	    public const string SUBSTITUTE_PARAMETER = "Substitute";
	    #endregion
        private List<SimBalanceCheckProfile> _profiles = new List<SimBalanceCheckProfile>();

        ///<summary>
        ///Costruisce una collezione di profili controllo sim
        ///</summary>
        public SimBalanceCheckProfileCollection()
        {
        }

        ///<summary>
        ///Costruisce una collezione di profili controllo sim caricandoli da file
        ///</summary>
        ///<param name="tfr">file da cui caricare la collezione</param>	
        public SimBalanceCheckProfileCollection(TextFileReader tfr)
        {
            LoadFromFile(tfr, DEFAULT_PROFILE_SECTION);
        }

        ///<summary>
        ///Carica la collzione a partire da un file
        ///</summary>
        ///<param name="tfr">file da cui caricare la collezione</param>
        ///<param name="sectionName">sezione del file da cui caricare la collezione</param>	
        protected virtual void LoadFromFile(TextFileReader tfr, string sectionName)
        {
            if (tfr == null)
            {
                throw new ArgumentNullException("Il file reader dal quale caricare la collezione non può essere null");
            }

            tfr.FindSection(DEFAULT_PROFILE_SECTION, true);
            LoadProfiles(tfr);
        }

        ///<summary>
        ///Carica la collezione dei tipi di profilo
        ///</summary>
        ///<param name="tfr">file da cui caricare i profili</param>	
        protected virtual void LoadProfiles(TextFileReader tfr)
        {
            // Profiles must be numbered 1, 2, 3 and so on. The loop stops at the first index with
            // no Id, so with 1, 2 and 4 present, profile 4 and everything after it are never read.
            int index = 1;
            string profileID = PROFILE_KEY + index;
            uint? id = tfr.ReadIntParameter(profileID + ID_PARAMETER, false);
            // Clear runs before any profile is added, so loading replaces the earlier contents.
            // The Empty profile stays at index 0 even when the file has no profiles.
            Clear();
            while (id != null)
            {
                string nameKey = tfr.ReadStringParameter(profileID + NAME_KEY_PARAMETER, true, true);
                // The Id is cast to byte without a check, so values above 255 wrap: 300 becomes
                // 44.
                SimBalanceCheckProfile profile = new SimBalanceCheckProfile(new StringItem(StringManager, nameKey, (byte)id.Value));
                profile.OutNum = tfr.ReadStringParameter(profileID + OUT_NUM_PARAMETER, true, true);
                profile.InNum = tfr.ReadStringParameter(profileID + IN_NUM_PARAMETER, true, true);
                profile.StringToSend = StringToGsmCharTable(tfr.ReadStringParameter(profileID + STRING_TO_SEND_PARAMETER, true, false));
                profile.StringToSearch = StringToGsmCharTable(tfr.ReadStringParameter(profileID + STRING_TO_SEARCH_PARAMETER, true, true));
                // If the reader returns null, casting it to byte throws InvalidOperationException.
                profile.SearchOffset = (byte)tfr.ReadIntParameter(profileID + SEARCH_OFFSET_PARAMETER, true);
                // Only a stored value of exactly 1 means automatic; 0, any other number or a
                // missing value means not automatic.
                profile.SearchModeAuto = (tfr.ReadIntParameter(profileID + SEARCH_MODEAUTO_PARAMETER, true) == 1);
                profile.DtmfDelay = (byte)tfr.ReadIntParameter(profileID + DTMF_DELAY_PARAMETER, true);
                profile.DtmfValueToSend = GetDtmfValue(tfr.ReadStringParameter(profileID + DTMF_VALUE_TO_SEND_PARAMETER, false, true));
                profile.TxMode = GetRxTxMode(tfr.ReadStringParameter(profileID + TX_MODE_PARAMETER, false, true));
                profile.RxMode = GetRxTxMode(tfr.ReadStringParameter(profileID + RX_MODE_PARAMETER, false, true));
                profile.LowCredit = tfr.ReadIntParameter(profileID + LOW_CREDIT_PARAMETER, true).Value;
                // The profile is added before its substitute list is handled, so a list may name
                // the profile itself. Every other ID in the list must belong to a profile read
                // earlier; an unknown ID gives null and the assignment throws
                // NullReferenceException. byte.Parse accepts spaces around each ID but throws on
                // text that is not a number or on values over 255.
                AddProfile(profile);
                string subsList = tfr.ReadStringParameter(profileID + SUBSTITUTE_PARAMETER, false, false);
                if (!string.IsNullOrEmpty(subsList))
                {
                    string[] subs = subsList.Split(',');
                    foreach (string s in subs)
                    {
                        GetProfileByID(byte.Parse(s)).Substitute = profile;
                    }
                }
                index++;
                profileID = PROFILE_KEY + index;
                id = tfr.ReadIntParameter(profileID + ID_PARAMETER, false);
            }
        }

        ///<summary>
        ///Rimuove tutti i profili dalla collezione lasciando solo il profilo vuoto
        ///</summary>
        protected void Clear()
        {
            // The Empty profile takes part in the duplicate check, so a file profile whose Id
            // equals Empty's Id is rejected.
            _profiles.Clear();
            _profiles.Add(SimBalanceCheckProfile.Empty);
        }

        ///<summary>
        ///Aggiunge un profilo alla lista
        ///</summary>
        ///<param name="profile">profilo da aggiungere alla lista</param>
        protected void AddProfile(SimBalanceCheckProfile profile)
        {
            // A duplicate Id throws and stops the whole load, leaving the profiles added before it
            // in the collection.
            if (GetProfileByID(profile.Id) != null)
            {
                throw new ArgumentException("ID profilo (" + profile.Id + ") per controllo credito sim duplicato");
            }
            _profiles.Add(profile);
        }

        ///<summary>
        ///Converte caratteri con accento in caratteri della tabella gsmchar
        ///</summary>
        ///<param name="source">stringa sorgente</param>
        ///<returns>stringa valida per la tabella charset</returns>	
        public static string StringToGsmCharTable(string source)
        {
            // Replaces these characters with their GSM 7-bit default alphabet codes. A null source
            // throws NullReferenceException.
            source = source.Replace('@', (char)0);
            source = source.Replace('£', (char)1);
            source = source.Replace('$', (char)2);
            source = source.Replace('è', (char)4);
            source = source.Replace('é', (char)5);
            source = source.Replace('ù', (char)6);
            source = source.Replace('ì', (char)7);
            source = source.Replace('ò', (char)8);
            source = source.Replace('_', (char)0x11);
            source = source.Replace('ä', (char)0x7b);
            source = source.Replace('ö', (char)0x7c);
            source = source.Replace('ñ', (char)0x7d);
            source = source.Replace('ü', (char)0x7e);
            source = source.Replace('à', (char)0x7f);
            return source;
        }

        ///<summary>
        ///Converte caratteri della tabella gsmchar in caratteri con accento
        ///</summary>
        ///<param name="source">stringa sorgente</param>
        ///<returns>stringa valida per a tabella UTF8</returns>	
        public static string GsmCharTableToString(string source)
        {
            // Reverses StringToGsmCharTable, but a round trip is not lossless: a literal '{'
            // (0x7B) in the source comes back as 'ä', and the same happens for '|', '}', '~', code
            // 0x7F and the control codes listed here.
            source = source.Replace((char)0, '@');
            source = source.Replace((char)1, '£');
            source = source.Replace((char)2, '$');
            source = source.Replace((char)4, 'è');
            source = source.Replace((char)5, 'é');
            source = source.Replace((char)6, 'ù');
            source = source.Replace((char)7, 'ì');
            source = source.Replace((char)8, 'ò');
            source = source.Replace((char)0x11, '_');
            source = source.Replace((char)0x7b, 'ä');
            source = source.Replace((char)0x7c, 'ö');
            source = source.Replace((char)0x7d, 'ñ');
            source = source.Replace((char)0x7e, 'ü');
            source = source.Replace((char)0x7f, 'à');
            return source;
        }

        ///<summary>
        ///Converte la stringa in ainformazioni di RX o TX
        ///</summary>
        ///<param name="mode">Descrizione modalità text/voice/flash</param>
        ///<returns>modalità di controllo credito</returns>	
        public static SimBalanceCheckMode GetRxTxMode(string mode)
        {
            // Matching is exact and case sensitive: "text" or "" throws ArgumentException, and a
            // null mode throws NullReferenceException.
            if (mode.Equals("Text"))
            {
                return SimBalanceCheckMode.Text;
            }
            if (mode.Equals("Voice"))
            {
                return SimBalanceCheckMode.Voice;
            }
            if (mode.Equals("Flash"))
            {
                return SimBalanceCheckMode.Flash;
            }
            throw new ArgumentException("File di informazioni profili sim non valido.");
        }

        ///<summary>
        ///Converte stringa in valori DTMF
        ///</summary>
        ///<param name="value">Descrizione DTMF</param>
        ///<returns>byte DTMF</returns>	
        public static byte GetDtmfValue(string value)
        {
            // An empty value and "FF"/"0xFF" both give 0xFF. A single character may be '*' (0x0B),
            // '#' (0x0C) or one digit. Any other length is rejected.
            if (value.Length == 0)
            {
                return 0xFF;
            }
            if (value.Length == 1)
            {
                if (value.Equals("*"))
                {
                    return 0x0B;
                }
                if (value.Equals("#"))
                {
                    return 0x0C;
                }
                // The digit is padded to two characters so the BCD helper gives a single byte; any
                // other result is rejected.
                byte[] bcd = BcdUtilities.StringToBcd("0" + value, 2, BCDTextBoxMode.Incremental);//fa il controllo del numero di cifre
                if (bcd.Length == 1)
                {
                    return bcd[0];
                }
                throw new ArgumentException("File di informazioni profili sim non valido.");
            }
            if (value.Equals("FF") || value.Equals("0xFF"))
            {
                return 0xFF;
            }
            throw new ArgumentException("File di informazioni profili sim non valido.");
        }

        /// <summary>
        /// Restituisce il numero di elementi della lista
        /// </summary>
        public int Count
        {
            get { return _profiles.Count; }
        }

        /// <summary>
        /// Restituisce il profilo i-esimo
        /// </summary>
        public SimBalanceCheckProfile this[int index]
        {
            get { return _profiles[index]; }
        }

        /// <summary>
        /// Lista di profili
        /// </summary>
	    public SimBalanceCheckProfile[] Profiles
	    {
	        // Returns a copy, so changing the array does not change the collection.
	        get { return _profiles.ToArray(); }
	    }

        /// <summary>
        /// Restituisce la lista degli stringItem relativi ai profili di controllo credito, al netto di quelli obsoleti
        /// </summary>
        public StringItem[] StringItemListWithoutObsolete
        {
            get
            {
                List<StringItem> stringItems = new List<StringItem>();
                // Obsolete profiles are left out entirely.
                foreach (SimBalanceCheckProfile profile in Profiles)
                {
                    if (!profile.IsObsolete)
                    {
                        stringItems.Add(profile.StringItem);
                    }
                }
                return stringItems.ToArray();
            }
        }

        /// <summary>
        /// Restituisce la lista degli stringItem relativi ai profili di controllo credito
        /// </summary>
        public StringItem[] StringItemList
        {
            get
            {
                List<StringItem> stringItems = new List<StringItem>();
                foreach (SimBalanceCheckProfile profile in Profiles)
                {
                    if (!profile.IsObsolete)
                    {
                        stringItems.Add(profile.StringItem);
                    }
                }
                // Keeps every profile but moves obsolete ones to the end, keeping file order
                // inside each group: A, B (obsolete), C gives A, C, B.
                foreach (SimBalanceCheckProfile profile in Profiles)
                {
                    if (profile.IsObsolete)
                    {
                        stringItems.Add(profile.StringItem);
                    }
                }
                return stringItems.ToArray();
            }
        }

        /// <summary>
        /// Cerca un profilo per id
        /// </summary>
        /// <param name="profileID">ID del profilo</param>
        /// <returns>profilo o null se non presente</returns>     
        public SimBalanceCheckProfile GetProfileByID(byte profileID)
        {
            // Linear search that returns the first match, including the Empty profile.
            foreach (SimBalanceCheckProfile profile in _profiles)
            {
                if (profile.Id.Equals(profileID))
                {
                    return profile;
                }
            }
            return null;
        }

        /// <summary>
        /// Restituisce il manager delle stringhe di localizzazione
        /// </summary>
        public virtual StringManager StringManager
        {
            // Looked up on every access; LoadProfiles uses it to build each profile's localized
            // name, and a derived class can return another manager.
            get { return BSLocalization.getInstance().StringManager; }
        }
	}
}
