using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.GallerexHercola.Pages;
using GalleRex.Browsers.GallerexHercola.Wizards;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Localization;
using MultiDRX;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Modulo della centrale: setup, pagine, stato, storico e aggiornamento firmware
    /// </summary>
    public class BrowserGallerexHercola : BrowserModule
    {
        // Memoria audio della centrale: il tipo con cui la legge GetSetupOperations, a pagine di 4096 byte
        private const byte AUDIO_MEMORY_TYPE = 0x53;
        private const uint AUDIO_PAGE_SIZE = 0x1000;

        private HercolaVersion _hercolaVersion;
        private HercolaSetupV8 _defaultSetup;
        private bool _isAdvancedOperationMode = true;

        /// <param name="directoryPath">Directory del modulo sotto Modules</param>
        /// <param name="languageID">Lingua corrente del programma</param>
        /// <param name="hercolaVersion">Versione di centrale gestita</param>
        public BrowserGallerexHercola(string directoryPath, string languageID, HercolaVersion hercolaVersion)
            : base(directoryPath)
        {
            _hercolaVersion = hercolaVersion;
            StringManager.LanguageID = languageID;

            // Il setup di fabbrica serve alle pagine come riferimento del modo base. Le pagine
            // creano le loro binding source in LoadData, che il cambio di setup chiama su ogni
            // pagina: il primo setup si carica quindi dopo averle aggiunte.
            _defaultSetup = (HercolaSetupV8)CreateSetup(new FileDeviceSetup(Info.GetFactoryDefaultFileName(languageID)));

            Pages.Add(new SysOptionPage(this));
            Pages.Add(new AreaPage(this));
            Pages.Add(new OutputPage(this));
            Pages.Add(new ControlDevicePage(this));
            Pages.Add(new CalendarPage(this));
            Pages.Add(new StatusPage(this));
            Pages.Add(new HercolaHistoryPage(this));

            LoadDefaultSetup(languageID);
        }

        public HercolaVersion HercolaVersion
        {
            get { return _hercolaVersion; }
        }

        /// <summary>
        /// Setup di fabbrica nella lingua in cui è stato creato il modulo
        /// </summary>
        public HercolaSetupV8 DefaultSetup
        {
            get { return _defaultSetup; }
        }

        public override StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }

        public override DeviceSetup CreateSetup(DeviceSetup setup)
        {
            HercolaSetupV8 hercolaSetup = new HercolaSetupV8(setup);
            hercolaSetup.Class = (byte)Info.SupportedDevice.Class;
            hercolaSetup.RemoteDevice = RemoteDevice;
            // Come i byte del setup copiati, le voci 485 nascono non modificate: quelle che mancavano
            // prendono l'indirizzo del bus, che non è una modifica dell'utente
            hercolaSetup.Devices485.IsModified = false;
            return hercolaSetup;
        }

        public override bool MultipleOperationMode
        {
            get { return true; }
        }

        /// <summary>
        /// Passando al modo base, le pagine con valori non ammessi vengono riportate ai default
        /// se l'utente conferma; altrimenti il modulo resta nel modo avanzato.
        /// </summary>
        public override bool IsAdvancedOperationMode
        {
            get { return _isAdvancedOperationMode; }
            set
            {
                if (!value && _isAdvancedOperationMode)
                {
                    bool compatible = true;
                    foreach (ModulePage page in Pages)
                    {
                        IAdvancedModePage advancedPage = page as IAdvancedModePage;
                        if (advancedPage != null && !advancedPage.IsBaseOperationModeCompatible)
                        {
                            compatible = false;
                        }
                    }
                    if (!compatible)
                    {
                        if (MessageBox.Show(StringManager.GetString("MSG_BaseModeReset"), Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        foreach (ModulePage page in Pages)
                        {
                            IAdvancedModePage advancedPage = page as IAdvancedModePage;
                            if (advancedPage != null && !advancedPage.IsBaseOperationModeCompatible)
                            {
                                advancedPage.IsBaseOperationModeCompatible = true;
                            }
                        }
                    }
                }
                _isAdvancedOperationMode = value;
                base.IsAdvancedOperationMode = value;
            }
        }

        /// <summary>
        /// Messaggi vocali nel formato Villeggio v5: nella memoria audio della centrale l'aggiornamento
        /// firmware legge l'intestazione "===== Villeggio info data =====" (GetSetupOperations)
        /// </summary>
        public override SyntProjectType VoiceSynthesisProjectType
        {
            get { return SyntProjectType.VilleggioV5; }
        }

        /// <summary>
        /// L'immagine .mem del progetto va nella memoria audio della centrale dall'indirizzo 0, dove
        /// GetSetupOperations rilegge l'intestazione; l'attesa mostra l'avanzamento pagina per pagina
        /// </summary>
        public override bool WriteSyntData(string syntFile)
        {
            if (Session == null)
            {
                MessageBox.Show(StringManager.GetString("VS_SessionNull"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            byte[] image = File.ReadAllBytes(syntFile);
            bool done = false;
            string failure = null;
            uint written = 0;
            // Ogni richiesta completata del gruppo setup è una pagina; la fine arriva dall'helper
            CommunicationEvent page = delegate(CommunicationEventArgs args)
            {
                written += AUDIO_PAGE_SIZE;
                WaitSyntThread.Progress((int)(Math.Min(written, (uint)image.Length) * 100L / image.Length));
            };
            CommunicationEvent completed = delegate(CommunicationEventArgs args)
            {
                if (!args.IsSuccessful) failure = CommunicationException.GetErrorString(args.ErrorCode);
                done = true;
            };
            Session.Setup.OnWriteExtendedMemory += page;
            Session.Setup.ExtendedMemoryHelper.OnWriteExtendedMemory += completed;
            WaitSyntThread.Start();
            try
            {
                Session.Setup.ExtendedMemoryHelper.WriteExtendedMemory(new MemoryData(AUDIO_MEMORY_TYPE, 0, image), AUDIO_PAGE_SIZE);
                while (!done)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
            catch (CommunicationException ex)
            {
                failure = ex.Message;
            }
            finally
            {
                Session.Setup.OnWriteExtendedMemory -= page;
                Session.Setup.ExtendedMemoryHelper.OnWriteExtendedMemory -= completed;
                WaitSyntThread.Stop();
            }

            if (failure != null)
            {
                MessageBox.Show(failure, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            MessageBox.Show(StringManager.GetString("D485M_Complete"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        public override MemoryInfo[] AutoLearntCodesMemory
        {
            get { return ((HercolaSetupDataV8)Setup.Setup).AutoLearntCodesInfo.ToArray(); }
        }

        public override uint GetZoneCount()
        {
            return HercolaSetupDataV8.ZONE_COUNT;
        }

        /// <summary>
        /// Con la centrale connessa la pagina di stato legge lo stato a ciclo; alla chiusura smette
        /// </summary>
        public override void OnConnect(Device remote)
        {
            base.OnConnect(remote);
            foreach (ModulePage page in Pages)
            {
                if (page is StatusModulePage) ((StatusModulePage)page).Connected = true;
            }
        }

        public override void OnDisconnect()
        {
            foreach (ModulePage page in Pages)
            {
                if (page is StatusModulePage) ((StatusModulePage)page).Connected = false;
            }
            base.OnDisconnect();
        }

        /// <summary>
        /// Lo storico aperto da file si mostra nella pagina dello storico
        /// </summary>
        public override void LoadHistory(FileDeviceHistory history)
        {
            foreach (ModulePage page in Pages)
            {
                if (page is HistoryModulePage)
                {
                    ((HistoryModulePage)page).History = history;
                    Pages.Current = page;
                }
            }
        }

        public override void FirmwareUpgrade()
        {
            using (FirmwareUpdateWizardForm wizard = new FirmwareUpdateWizardForm(this))
            {
                wizard.ShowDialog(GetParent());
            }
        }

        /// <summary>
        /// Intestazioni delle colonne a caselle dei settori: il numero del settore in esadecimale
        /// </summary>
        public static StringItem[] GetHexValuesStringItems()
        {
            StringItem[] items = new StringItem[HercolaSetupDataV8.TOTAL_SECTORS];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new StringItem((i + 1).ToString("X"), i);
            }
            return items;
        }
    }
}
