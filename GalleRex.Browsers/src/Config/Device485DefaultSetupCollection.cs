using System;
using System.Collections.Generic;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Config
{
    /// <summary>
    /// Collezione di setup di fabbrica dei dispositivi
    /// </summary>
    public class Device485DefaultSetupCollection
    {
        #region Private constant
        /// <summary>
        /// Nome della sezione del file di configurazione in cui vengono salvate le informazioni di default sui 485 setup dei dispositivi
        /// </summary>
        private const String DEFAULT_485SETUP_SECTION = "Devices485DefaultSetups";
        /// <summary>
        /// Chiave di configurazione in cui vengono salvate le informazioni di default per il setup a 485 dei dispositivi
        /// </summary>
        private const String DEFAULT_485SETUP_KEY = "Default485SetupDevice";
        /// <summary>
        /// Parametro di configurazione che indentifica il nome del dispositivo
        /// </summary>
        private const String NAME_PARAMETER = "Name";    
        /// <summary>
        /// Parametro di configurazione che identifica il setup di fabbrica del 485 da utilizzare per il dispositivo.
        /// </summary>
        private const String DATA_PARAMETER = "Data";
        #endregion
        #region Private variable

        /// <summary>
        /// Elenco privato dei setup caricati dal file
        /// </summary>
        private List<Device485DefaultSetup> _setups = new List<Device485DefaultSetup>();
        # endregion
        #region Constructor

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public Device485DefaultSetupCollection()
        { }

        /// <summary>
        /// Costruttore che carica dal file la configurazione
        /// </summary>
        /// <param name="tfr">File da cui effettuare il caricamento</param>
        public Device485DefaultSetupCollection(TextFileReader tfr)
            : this()
        {
            // The section name is fixed, so this constructor always reads the
            // Devices485DefaultSetups section.
            this.LoadFromFile(tfr, DEFAULT_485SETUP_SECTION);
        }
        #endregion
        #region Protected method

        /// <summary>
        /// Carica l'elenco di setup a 485 dal file, a partire da una determinata sezione
        /// </summary>
        /// <param name="tfr">Oggetto che gestisce il file da cui caricare la configurazione</param>
        /// <param name="sectionName">Nome della sezione da cui caricare la collezione</param>
        protected virtual void LoadFromFile(TextFileReader tfr, String sectionName)
        {
            if (tfr == null)
            {
                throw new ArgumentNullException("Il file reader dal quale caricare la collezione non può essere null");
            }
            // LoadSetups reads keys by name only, so this call must come first.
            tfr.FindSection(sectionName, true);
            this.LoadSetups(tfr);
        }

        protected void LoadSetups(TextFileReader tfr)
        {
            // Keys are numbered consecutively from 1: Default485SetupDevice1Name /
            // Default485SetupDevice1Data, then Default485SetupDevice2Name and so on. Loading stops
            // at the first index whose Name read gives null. With entries 1, 2 and 4, entry 4 is
            // never read.
            int index = 1;
            string deviceKey = DEFAULT_485SETUP_KEY + index;
            string productName = tfr.ReadStringParameter(deviceKey + NAME_PARAMETER, true, false);
            while (productName != null)
            {
                Device485DefaultSetup setup = new Device485DefaultSetup();
                setup.ProductName = productName;
                // Data is read only for indexes whose Name was found.
                setup.DefaultSetup = tfr.ReadByteArrayParameter(deviceKey + DATA_PARAMETER, true);
                this.AddSetup(setup);
                index++;
                deviceKey = DEFAULT_485SETUP_KEY + index;
                productName = tfr.ReadStringParameter(deviceKey + NAME_PARAMETER, true, false);
            }
        }

        /// <summary>
        /// Aggiunge un setup di default marcato da suo nome
        /// </summary>
        /// <param name="setup">Setup da aggiungere</param>
        protected virtual void AddSetup(Device485DefaultSetup setup)
        {
            // A repeated product name throws and ends loading. Setups added before the duplicate
            // stay in the list.
            if (this.GetDefaultSetupByProductName(setup.ProductName) != null)
            {
                throw new ArgumentException("Default 485 setup duplicato per il dispositivo " + setup.ProductName);
            }
            this._setups.Add(setup);
        }

        #endregion
        #region Public method
        /// <summary>
        /// Restituisce il setup di fabbrica a 485 del prodotto indicato
        /// </summary>
        /// <param name="productName">Nome del prodotto</param>
        /// <returns>Setup di fabbrica, oppure null se il prodotto non è presente</returns>
        public byte[] GetDefaultSetupByProductName(string productName)
        {
            // This is a linear scan that returns the first match. String.Equals is case-sensitive
            // and ordinal, so "ABC" and "abc" count as different products. A null productName
            // matches nothing, and the method returns null.
            foreach (Device485DefaultSetup setup in this._setups)
            {
                if (setup.ProductName.Equals(productName))
                {
                    return setup.DefaultSetup;
                }
            }
            return null;
        }
        #endregion


    }
}
