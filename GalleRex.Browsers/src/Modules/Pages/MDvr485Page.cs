/*
 * Edits one device setup object on a tabbed WinForms page, through three binding sources: one for
 * single properties bound to individual controls, one for the panel input zone grid and one for
 * the panel output grid. Assigning Setup runs LoadData. On its first pass LoadData creates the
 * sources, event subscriptions and control bindings, and on every pass it refills each event and
 * command list. Those lists come from localized item arrays, filtered by the recorder type's
 * compatibility maps. Change events from the bound objects call back into the page to rebuild
 * lists or relock grid columns. DirectConnection hides the address panel, the river group and the
 * panel tabs, and binding failures are routed per control through the BindingComplete handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Forms;
using Device485Setup = GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Modules.Pages
{

    public partial class MDvr485Page : ModulePage, IMDvr485SetupItem
    {
        /// <summary>
        /// AddColumns sets the InputName column's MaxInputLength to the literal 16, the same value
        /// as this constant, so changing one leaves the other as it is.
        /// </summary>
        private const int MAX_INPUT_NAME = 16;

        /// <summary>
        /// Backing delegate for SetupChanged. It stays null until a handler is added, which is why
        /// the Setup setter tests it before invoking.
        /// </summary>
        private EventHandler setupChanged;

        /// <summary>
        /// The object being edited, or null. Only the Setup setter writes it. The list builders
        /// read it through Setup and treat null as "offer every item".
        /// </summary>
        private GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup _setup;

        /// <summary>
        /// Written only through the Module property. ZonesNames and GetMDvr485OuputItems read it,
        /// falling back to null names and a 1024-entry output range while it is unset.
        /// </summary>
        private BrowserModule _module;

        /// <summary>
        /// Created once by LoadData and never replaced. Every single-control binding on the page
        /// points at it, and BindingMDvr485SetupProperties casts its DataSource to
        /// MDvr485SetupProperties.
        /// </summary>
        private MDvr485SetupPropertiesBindingSource _propertiesSetupBindingSource;
        /// <summary>
        /// Feeds dataGridInputEvents. It stays null while DirectConnection is true, so anything
        /// that reads BindingMDvr485SetupZones, such as ZonesNames, needs it created first.
        /// </summary>
        private MDvr485SetupZoneBindingSource _zoneBindingSource;
        /// <summary>
        /// Feeds dataGridOutputEvents and is created under the same condition as the zone source.
        /// Its list raises OutputPropertyChanged, which reruns the Event column lock.
        /// </summary>
        private MDvr485SetupOutputBindingSource _outputBindingSource;

        /// <summary>
        /// When true, the page works without the panel tabs. The address panel and river group are
        /// hidden, and the zone and output grid sources are not created.
        /// </summary>
        private bool _directConnection = false;

        /// <summary>
        /// Raised by the Setup setter only when a different instance is assigned, after LoadData
        /// has rebuilt every list, with a new empty EventArgs each time.
        /// </summary>
        public event EventHandler SetupChanged
        {
            // Add and remove only forward to the private delegate, so the same handler added twice
            // is invoked twice.
            add { setupChanged += value; }
            remove { setupChanged -= value; }
        }

        /// <summary>
        /// The designer uses this constructor, with no module, no image and a placeholder key.
        /// </summary>
        public MDvr485Page()
            : this(null, "GEN_UnknownPage", null)
        {
        }

        #region only for  get member name usage


        /// <summary>
        /// These arrays are instance fields, built when each page is constructed. Items made from
        /// GetString(...) plus a suffix hold text resolved at that moment. The same StringItem
        /// objects are added to every combo that uses an array, so the four activation-time combos
        /// share one set of items.
        /// </summary>
        public GalleRex.Localization.StringItem[] MDvr485ActivationTimeItems =
        new GalleRex.Localization.StringItem[] {
           new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager,"MDVR485_ActivationActive",MDvr485DvrActivationTimeEnum.Active) , 
           new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager,"MDVR485_ActivationNow",MDvr485DvrActivationTimeEnum.Istantaneous) };

        /// <summary>
        /// The six recorder types shown in cmbDVRChannelNumber. Each item's Data is an
        /// MDvr485DvrChannelEnum value, the same enum the list builders use as the key into the
        /// compatibility maps.
        /// </summary>
        public GalleRex.Localization.StringItem[] MDvr485ChannelNumberItems =
            new GalleRex.Localization.StringItem[] {
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_4chDVR" , Device485Setup.MDvr485DvrChannelEnum.Dvr4),
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_8chDVR" , Device485Setup.MDvr485DvrChannelEnum.Dvr8),
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_16chDVR" , Device485Setup.MDvr485DvrChannelEnum.Dvr16),
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_4chNVR" , Device485Setup.MDvr485DvrChannelEnum.Nvr4),
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_8chNVR" , Device485Setup.MDvr485DvrChannelEnum.Nvr8),
            new GalleRex.Localization.StringItem(BSLocalization.getInstance().StringManager ,  "MDVR485_16chNVR" , Device485Setup.MDvr485DvrChannelEnum.Nvr16)};

        /// <summary>
        /// Index 0 is EV_NONE, followed by the system events. After that come blocks of 32 per
        /// event kind: enum values 1 to 16 are labelled DVR 01 to 16, and 17 to 32 are labelled NVR
        /// 01 to 16. For example, EV_VIDEOLOSS_17 shows as "NVR 01". The list is filtered per
        /// recorder type in GetMDvr485AllEventItems.
        /// </summary>
        public GalleRex.Localization.StringItem[] MDvr485EventItems =
        new GalleRex.Localization.StringItem[]  {
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_NONE"  , Device485Setup.MDvr485EventListEnum.EV_NONE ),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_SYSTEM_ERROR"  , Device485Setup.MDvr485EventListEnum.EV_SYS_SYSTEM_ERROR  ),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_ACCESS_LOCAL_USER"  , Device485Setup.MDvr485EventListEnum.EV_SYS_ACCESS_LOCAL_USER),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_ACCESS_REMOTE_USER"  , Device485Setup.MDvr485EventListEnum.EV_SYS_ACCESS_REMOTE_USER),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_DISK_FAULT"  , Device485Setup.MDvr485EventListEnum.EV_SYS_DISK_FAULT),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_EVENT_CHANNEL"  , Device485Setup.MDvr485EventListEnum.EV_SYS_EVENT_CHANNEL),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_DISK_CHANGE"  , Device485Setup.MDvr485EventListEnum.EV_SYS_DISK_CHANGE ),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_STOP_RECORDING"  , Device485Setup.MDvr485EventListEnum.EV_SYS_STOP_RECORDING),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_TEMPERATURE_ALARM"  , Device485Setup.MDvr485EventListEnum.EV_SYS_TEMPERATURE_ALARM),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_FAN_STOP"  , Device485Setup.MDvr485EventListEnum.EV_SYS_FAN_STOP),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_230_STATUS"  , Device485Setup.MDvr485EventListEnum.EV_SYS_230_STATUS),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_BATTERY_STATUS"  , Device485Setup.MDvr485EventListEnum.EV_SYS_BATTERY_STATUS) ,
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_VIDEOLOSS"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_VIDEOLOSS),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_TRIGGER"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_TRIGGER),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_MOTION"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_MOTION),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_TAMPERING"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_TAMPERING),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_POE"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_POE),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_ALARM"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_ALARM),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SYS_GEN_DVR_OFF"  , Device485Setup.MDvr485EventListEnum.EV_SYS_GEN_DVR_OFF),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 01"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 02"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 03"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 04"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 05"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 06"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 07"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 08"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 09"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 10"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 11"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 12"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 13"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 14"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 15"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " DVR 16"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 01"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 02"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 03"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 04"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 05"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 06"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 07"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 08"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 09"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 10"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 11"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 12"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 13"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 14"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 15"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_VIDEOLOSS") + " NVR 16"  , Device485Setup.MDvr485EventListEnum.EV_VIDEOLOSS_32),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 01"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 02"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 03"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 04"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 05"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 06"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 07"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 08"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 09"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 10"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 11"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 12"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 13"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 14"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 15"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " DVR 16"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 01"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 02"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 03"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 04"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 05"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 06"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 07"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 08"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 09"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 10"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 11"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 12"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 13"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 14"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 15"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TRIGGER") + " NVR 16"  , Device485Setup.MDvr485EventListEnum.EV_TRIGGER_32),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 01"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 02"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 03"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 04"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 05"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 06"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 07"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 08"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 09"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 10"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 11"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 12"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 13"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 14"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 15"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " DVR 16"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 01"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 02"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 03"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 04"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 05"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 06"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 07"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 08"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 09"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 10"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 11"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 12"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 13"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 14"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 15"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_MOTION") + " NVR 16"  , Device485Setup.MDvr485EventListEnum.EV_MOTION_32),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 01"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 02"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 03"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 04"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 05"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 06"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 07"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 08"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 09"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 10"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 11"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 12"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 13"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 14"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 15"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " DVR 16"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 01"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 02"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 03"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 04"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 05"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 06"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 07"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 08"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 09"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 10"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 11"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 12"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 13"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 14"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 15"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_TAMPERING") + " NVR 16"  , Device485Setup.MDvr485EventListEnum.EV_TAMPERING_32),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 01"  , Device485Setup.MDvr485EventListEnum.EV_POE_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 02"  , Device485Setup.MDvr485EventListEnum.EV_POE_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 03"  , Device485Setup.MDvr485EventListEnum.EV_POE_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 04"  , Device485Setup.MDvr485EventListEnum.EV_POE_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 05"  , Device485Setup.MDvr485EventListEnum.EV_POE_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 06"  , Device485Setup.MDvr485EventListEnum.EV_POE_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 07"  , Device485Setup.MDvr485EventListEnum.EV_POE_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 08"  , Device485Setup.MDvr485EventListEnum.EV_POE_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 09"  , Device485Setup.MDvr485EventListEnum.EV_POE_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 10"  , Device485Setup.MDvr485EventListEnum.EV_POE_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 11"  , Device485Setup.MDvr485EventListEnum.EV_POE_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 12"  , Device485Setup.MDvr485EventListEnum.EV_POE_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 13"  , Device485Setup.MDvr485EventListEnum.EV_POE_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 14"  , Device485Setup.MDvr485EventListEnum.EV_POE_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 15"  , Device485Setup.MDvr485EventListEnum.EV_POE_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " DVR 16"  , Device485Setup.MDvr485EventListEnum.EV_POE_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 01"  , Device485Setup.MDvr485EventListEnum.EV_POE_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 02"  , Device485Setup.MDvr485EventListEnum.EV_POE_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 03"  , Device485Setup.MDvr485EventListEnum.EV_POE_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 04"  , Device485Setup.MDvr485EventListEnum.EV_POE_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 05"  , Device485Setup.MDvr485EventListEnum.EV_POE_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 06"  , Device485Setup.MDvr485EventListEnum.EV_POE_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 07"  , Device485Setup.MDvr485EventListEnum.EV_POE_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 08"  , Device485Setup.MDvr485EventListEnum.EV_POE_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 09"  , Device485Setup.MDvr485EventListEnum.EV_POE_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 10"  , Device485Setup.MDvr485EventListEnum.EV_POE_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 11"  , Device485Setup.MDvr485EventListEnum.EV_POE_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 12"  , Device485Setup.MDvr485EventListEnum.EV_POE_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 13"  , Device485Setup.MDvr485EventListEnum.EV_POE_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 14"  , Device485Setup.MDvr485EventListEnum.EV_POE_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 15"  , Device485Setup.MDvr485EventListEnum.EV_POE_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_POE") + " NVR 16"  , Device485Setup.MDvr485EventListEnum.EV_POE_32)

        };

        /// <summary>
        /// Position matters here. Index 0 is CMD_NONE, 1 to 32 are CMD_ALARM_1..32 (17 to 32 are
        /// labelled NVR 01 to 16), 33 is CMD_SHUTDOWN and 34 is CMD_REBOOT.
        /// GetMDvr485OuputEventItems walks indices 1..34 by number.
        /// </summary>
        public GalleRex.Localization.StringItem[] MDvr485CommandItems =
        new GalleRex.Localization.StringItem[]  {
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_NONE" , Device485Setup.MDvr485CommandListEnum.CMD_NONE),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 01"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_1),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 02"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_2),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 03"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_3),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 04"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_4),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 05"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_5),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 06"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_6),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 07"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_7),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 08"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_8),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 09"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_9),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 10"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_10),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 11"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_11),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 12"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_12),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 13"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_13),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 14"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_14),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 15"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_15),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " DVR 16"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_16),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 01"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_17),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 02"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_18),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 03"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_19),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 04"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_20),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 05"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_21),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 06"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_22),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 07"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_23),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 08"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_24),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 09"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_25),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 10"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_26),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 11"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_27),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 12"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_28),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 13"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_29),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 14"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_30),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 15"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_31),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager.GetString("MDDVR485_EV_ALARM") + " NVR 16"  , Device485Setup.MDvr485CommandListEnum.CMD_ALARM_32),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_SHUTDOWN" , Device485Setup.MDvr485CommandListEnum.CMD_SHUTDOWN),
        new GalleRex.Localization.StringItem (BSLocalization.getInstance().StringManager , "MDDVR485_EV_REBOOT" , Device485Setup.MDvr485CommandListEnum.CMD_REBOOT)  };

        #endregion


        /// <summary>
        /// InitializeComponent must run first, since every later line uses its controls. AddColumns
        /// must run before LoadData, because the Set*Combo methods find the columns by name. The
        /// activation-time combos are filled only once because they do not depend on the recorder
        /// type.
        /// </summary>
        public MDvr485Page(BrowserModule module, string key, System.Drawing.Image image)
            : base(module, key, image)
        {
            // Creates every control that the rest of the constructor and LoadData touch. Before it
            // runs, toolTip1, the grids and the combos are not yet built.
            InitializeComponent();
            // Tooltip texts are fetched once, here, from the localization singleton, so they keep
            // the language that was active when the page was constructed.
            toolTip1.SetToolTip(nudAddressDVR, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_ADDRESSDVR"));
            toolTip1.SetToolTip(nudAddressDVRManager, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_ADDRESSDVRMANAGER"));
            toolTip1.SetToolTip(cmbDVRChannelNumber, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_DVRTYPE"));
            toolTip1.SetToolTip(nudAddressMDDVR485, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_ADDRESSMDDVR485", System.Environment.NewLine));
            // SetToolTip keeps one text per control, so this replaces the nudAddressDVRManager
            // tooltip set three lines above.
            toolTip1.SetToolTip(nudAddressDVRManager, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_ADDRESSELDOMEMDDVR485", System.Environment.NewLine));
            // This likewise replaces the cmbDVRChannelNumber tooltip set three lines above.
            toolTip1.SetToolTip(cmbDVRChannelNumber, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_CHANNELNUMBER"));
            // The power timer tooltips go on the numeric fields only. The Disable check boxes
            // beside them get no tooltip from this code.
            toolTip1.SetToolTip(nudMDvrLowLevelTime, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_DVRLOWLEVELTIME"));
            toolTip1.SetToolTip(nudMDvrShutDownTime, BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_DVRSHTUDOWNTIME"));
            // Subscribed in the constructor rather than in LoadData, so it is attached exactly
            // once per page no matter how often Setup is assigned. The handler also calls
            // EnableOutputEventsControls, which reads BindingMDvr485SetupProperties.
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // This sets the hint label for the tab selected at start.
            SetToolTipForTabControl();
            // If no Setup is assigned yet, the combo columns get unfiltered lists. LoadData
            // refills them once one is.
            AddColumns();
            // Filled once and never cleared, because the recorder types do not depend on Setup.
            // Its SelectedData binding is added later in LoadData, after these items exist, so the
            // bound ChannelNumber can find its item.
            cmbDVRChannelNumber.Items.AddRange(MDvr485ChannelNumberItems);
            // The four combos receive the same two item objects. Each ComboBox still keeps its own
            // selection, so choosing in one leaves the others unchanged.
            cmbStateActivationTime1.Items.AddRange(MDvr485ActivationTimeItems);
            cmbStateActivationTime2.Items.AddRange(MDvr485ActivationTimeItems);
            cmbStateActivationTime3.Items.AddRange(MDvr485ActivationTimeItems);
            cmbStateActivationTime4.Items.AddRange(MDvr485ActivationTimeItems);
        }

        /// <summary>
        /// This runs on every Setup assignment. Bindings are created only on the first call because
        /// they are guarded by null checks. A second Add for the same control property throws
        /// ArgumentException. The item lists below are refilled on every call because the recorder
        /// type may differ between setups.
        /// </summary>
        public override void LoadData()
        {
            // Runs the ModulePage part of loading before this page creates or refreshes its own
            // sources, bindings and lists.
            base.LoadData();

            // The panel input and output grids get their binding sources only when
            // DirectConnection is false. If it is later cleared, the next LoadData creates them.
            // BindingMDvr485SetupZones and BindingMDvr485SetupOutputs are valid only after that.
            if (_zoneBindingSource == null && !_directConnection)
            {
                // The handlers sit inside the null check, so they are attached once even though
                // LoadData runs on every Setup assignment. Outside the check, each call would
                // stack another copy, and a single edit would commit or report several times.
                dataGridInputEvents.CurrentCellDirtyStateChanged += new EventHandler(dataGridInputEvents_CurrentCellDirtyStateChanged);
                dataGridInputEvents.DataError += new DataGridViewDataErrorEventHandler(dataGridInputEvents_DataError);
                // The source is given this page. Its DataSource is the object that
                // BindingMDvr485SetupZones casts to MDvr485SetupZoneList, and whose rows
                // ZonesNames reads for InputName.
                _zoneBindingSource = new MDvr485SetupZoneBindingSource(this);
                _zoneBindingSource.BindingComplete += new BindingCompleteEventHandler(_zoneBindingSource_BindingComplete);
                // DataSource is assigned only after the DataError and BindingComplete handlers are
                // in place, so errors raised while the grid first fills its rows go to the silent
                // handler.
                dataGridInputEvents.DataSource = _zoneBindingSource;
            }
            if (_outputBindingSource == null && !_directConnection)
            {
                // Attaches the commit-on-pick handler. A chosen Output reaches the bound row as
                // soon as the drop-down closes, instead of waiting for the cell to lose focus.
                dataGridOutputEvents.CurrentCellDirtyStateChanged += new EventHandler(dataGridOuputEvents_CurrentCellDirtyStateChanged);
                dataGridOutputEvents.DataError += new DataGridViewDataErrorEventHandler(dataGridOutputEvents_DataError);
                // Every change of current row can change the Event lock, since
                // EnableOutputEventsControls decides it from the current row's Output.
                dataGridOutputEvents.SelectionChanged += new EventHandler(dataGridOutputEvents_SelectionChanged);
                _outputBindingSource = new MDvr485SetupOutputBindingSource(this);
                _outputBindingSource.BindingComplete += new BindingCompleteEventHandler(_outputBindingSource_BindingComplete);

                // This reads the list through _outputBindingSource.DataSource, so it must come
                // after the source is created. From then on, output changes in any row rerun
                // EnableOutputEventsControls.
                BindingMDvr485SetupOutputs.OutputPropertyChanged += new EventHandler(BindingMDvr485SetupOutputs_OutputPropertyChanged);


                // DataSource is assigned last, after the DataError, dirty-state and
                // BindingComplete handlers are attached, so the first fill is already covered by
                // them.
                dataGridOutputEvents.DataSource = _outputBindingSource;
            }
            // The properties source is created even in direct connection, because the board and
            // power tabs stay visible there.
            if (_propertiesSetupBindingSource == null)
            {
                // Its BindingComplete handler is attached before any control binding is added
                // below. A failure while the first values are read is therefore already routed per
                // control.
                _propertiesSetupBindingSource = new MDvr485SetupPropertiesBindingSource(this);
                _propertiesSetupBindingSource.BindingComplete += new BindingCompleteEventHandler(_propertiesBindingSource_BindingComplete);
                // These three subscriptions read BindingMDvr485SetupProperties, which works only
                // now that the source exists. Like the bindings, they are made once per page.
                BindingMDvr485SetupProperties.ChannelNumberChanged += new EventHandler(BindingMDvr485SetupProperties_ChannelNumberChanged);
                // A river change can lock or unlock both output grid columns, so the handler
                // reruns EnableOutputEventsControls.
                BindingMDvr485SetupProperties.RiverTypeChanged += new EventHandler(BindingMDvr485SetupProperties_RiverTypeChanged);
                // A CancelEventHandler, so the page can stop a change away from the current river
                // type after asking the user.
                BindingMDvr485SetupProperties.RiverTypeNoneChanged += new System.ComponentModel.CancelEventHandler(BindingMDvr485SetupProperties_RiverTypeNoneChanged);

                //address
                nudAddressMDDVR485.DataBindings.Add("Value", _propertiesSetupBindingSource, "MDDVR485Address", true, DataSourceUpdateMode.OnPropertyChanged);
                // With OnPropertyChanged, each change in the numeric fields is written to the
                // source at once rather than when focus leaves the field. The true argument turns
                // on formatting, so conversion failures surface through BindingComplete.
                nudAddressDVR.DataBindings.Add("Value", _propertiesSetupBindingSource, "DvrId", true, DataSourceUpdateMode.OnPropertyChanged);
                nudAddressDVRManager.DataBindings.Add("Value", _propertiesSetupBindingSource, "DvrManagerId", true, DataSourceUpdateMode.OnPropertyChanged);
                // A failure on this binding is handled apart in
                // _propertiesBindingSource_BindingComplete, which re-reads the stored type and
                // shows its own message instead of calling OnDataError.
                cmbDVRChannelNumber.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "ChannelNumber", true, DataSourceUpdateMode.OnPropertyChanged);


                //river
                rbRiverNone.DataBindings.Add("Checked", _propertiesSetupBindingSource, "RiverNoneSelect", true, DataSourceUpdateMode.OnPropertyChanged);
                // Each river radio is bound to its own flag. A failed write through rbRiverNone's
                // binding makes _propertiesBindingSource_BindingComplete re-read all four flags,
                // not only this one.
                rbRiver8.DataBindings.Add("Checked", _propertiesSetupBindingSource, "River8Select", true, DataSourceUpdateMode.OnPropertyChanged);
                rbRiver4.DataBindings.Add("Checked", _propertiesSetupBindingSource, "River4Select", true, DataSourceUpdateMode.OnPropertyChanged);
                rbRiver2.DataBindings.Add("Checked", _propertiesSetupBindingSource, "River2Select", true, DataSourceUpdateMode.OnPropertyChanged);
                // The whole input grid is locked through this binding when no river is emulated.
                // The output grid is locked per column in EnableOutputEventsControls instead,
                // because its Event lock also depends on the current row.
                dataGridInputEvents.DataBindings.Add("ReadOnly", _propertiesSetupBindingSource, "RiverNoneSelected", true, DataSourceUpdateMode.OnPropertyChanged);


                //output board events
                cmbOutputBoardEvents1.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "OutputBoardEvents1", true, DataSourceUpdateMode.OnPropertyChanged);
                // The board-output combos are bound here while still holding the lists from
                // earlier. SetBoardOutputEventCombo at the end of LoadData replaces their items
                // and calls ReadValue, so the bound event reappears in the filtered list.
                cmbOutputBoardEvents2.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "OutputBoardEvents2", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputBoardEvents3.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "OutputBoardEvents3", true, DataSourceUpdateMode.OnPropertyChanged);
                cmbOutputBoardEvents4.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "OutputBoardEvents4", true, DataSourceUpdateMode.OnPropertyChanged);

                // Enabled on the panel turns the activation-state combo and its time field on and
                // off together.
                pnlOutputBoardEvents1.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnableOutputBoardEvents1", true, DataSourceUpdateMode.OnPropertyChanged);
                pnlOutputBoardEvents2.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnableOutputBoardEvents2", true, DataSourceUpdateMode.OnPropertyChanged);
                pnlOutputBoardEvents3.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnableOutputBoardEvents3", true, DataSourceUpdateMode.OnPropertyChanged);
                pnlOutputBoardEvents4.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnableOutputBoardEvents4", true, DataSourceUpdateMode.OnPropertyChanged); 

                //output board activation time
                cmbStateActivationTime1.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "StateActivationTime1", true, DataSourceUpdateMode.OnPropertyChanged);
                // Each board output gets a pair: the activation-time combo and its numeric field.
                // The field's Enabled follows its own source flag, separate from the panel flag
                // above, so the field can be edited only while both are true.
                nudOutputBoardActivationTime1.DataBindings.Add("Value", _propertiesSetupBindingSource, "OutputBoardActivationTime1", true, DataSourceUpdateMode.OnPropertyChanged);
                // A control may carry several bindings on different properties. Here Value and
                // Enabled come from separate source properties.
                nudOutputBoardActivationTime1.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnabledOutputBoardActivationTime1", true, DataSourceUpdateMode.OnPropertyChanged);

                cmbStateActivationTime2.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "StateActivationTime2", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime2.DataBindings.Add("Value", _propertiesSetupBindingSource, "OutputBoardActivationTime2", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime2.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnabledOutputBoardActivationTime2", true, DataSourceUpdateMode.OnPropertyChanged);

                cmbStateActivationTime3.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "StateActivationTime3", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime3.DataBindings.Add("Value", _propertiesSetupBindingSource, "OutputBoardActivationTime3", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime3.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnabledOutputBoardActivationTime3", true, DataSourceUpdateMode.OnPropertyChanged);

                cmbStateActivationTime4.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "StateActivationTime4", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime4.DataBindings.Add("Value", _propertiesSetupBindingSource, "OutputBoardActivationTime4", true, DataSourceUpdateMode.OnPropertyChanged);
                nudOutputBoardActivationTime4.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "EnabledOutputBoardActivationTime4", true, DataSourceUpdateMode.OnPropertyChanged);

                //output board NA NC
                rbBoardOutputNA1.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNA1", true, DataSourceUpdateMode.OnPropertyChanged);
                // Each board output has an NA and an NC radio, each bound to its own flag.
                // Failures through these bindings get no special case in
                // _propertiesBindingSource_BindingComplete, so they are cancelled and passed to
                // OnDataError.
                rbBoardOutputNA2.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNA2", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNA3.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNA3", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNA4.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNA4", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNC1.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNC1", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNC2.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNC2", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNC3.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNC3", true, DataSourceUpdateMode.OnPropertyChanged);
                rbBoardOutputNC4.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardOutputNC4", true, DataSourceUpdateMode.OnPropertyChanged);

                //Power Management
                nudMDvrShutDownTime.DataBindings.Add("Value", _propertiesSetupBindingSource, "MDvrShutDownTime", true, DataSourceUpdateMode.OnPropertyChanged);
                // Failures on the two timer Value bindings are re-read silently in
                // _propertiesBindingSource_BindingComplete, unlike most properties on this page.
                nudMDvrLowLevelTime.DataBindings.Add("Value", _propertiesSetupBindingSource, "MDvrLowLevelTime", true, DataSourceUpdateMode.OnPropertyChanged);

                // Enabled and the Disable check box are separate source properties, and the timer
                // ranges are 0 to 65535.
                nudMDvrShutDownTime.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "MDvrShutDownTimeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
                nudMDvrLowLevelTime.DataBindings.Add("Enabled", _propertiesSetupBindingSource, "MDvrLowLevelTimeEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

                cbMDvrShutDownTimeDisable.DataBindings.Add("Checked", _propertiesSetupBindingSource, "MDvrShutDownTimeDisable", true, DataSourceUpdateMode.OnPropertyChanged);
                cbMDvrLowLevelTimeDisable.DataBindings.Add("Checked", _propertiesSetupBindingSource, "MDvrLowLevelTimeDisable", true, DataSourceUpdateMode.OnPropertyChanged);

                //board inputs
                cmbInputBoardEvents1.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "InputBoardEvents1", true, DataSourceUpdateMode.OnPropertyChanged);
                // Bound here but filled later in LoadData by SetBoardInputEventCombo, which gives
                // these combos the command list rather than the event list.
                cmbInputBoardEvents2.DataBindings.Add("SelectedData", _propertiesSetupBindingSource, "InputBoardEvents2", true, DataSourceUpdateMode.OnPropertyChanged);
                                
                //input board balanced
                rbInputBoardEvents1Balanced.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput1Balanced", true, DataSourceUpdateMode.OnPropertyChanged);
                // The three mode radios per board input have no grouped re-read on failure. Only
                // the river radios get that, so errors here take the default cancel-and-report
                // path.
                rbInputBoardEvents1NA.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput1NA", true, DataSourceUpdateMode.OnPropertyChanged);
                rbInputBoardEvents1NC.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput1NC", true, DataSourceUpdateMode.OnPropertyChanged);
                rbInputBoardEvents2Balanced.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput2Balanced", true, DataSourceUpdateMode.OnPropertyChanged);
                rbInputBoardEvents2NA.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput2NA", true, DataSourceUpdateMode.OnPropertyChanged);
                rbInputBoardEvents2NC.DataBindings.Add("Checked", _propertiesSetupBindingSource, "BoardInput2NC", true, DataSourceUpdateMode.OnPropertyChanged);
                    

            }

            // This order matches BindingMDvr485SetupProperties_ChannelNumberChanged. Board-input
            // combos take the command list and board-output combos take the event list, the
            // opposite of the panel grids' Event columns.
            SetPanelInputEventColumnCombo();
            // Builds the Output column from Module as it is right now. If Module is assigned after
            // Setup, the column keeps the previous range until the next LoadData or channel
            // change.
            SetPanelOutputColumnCombo();
            SetPanelOutputEventColumnCombo();
            // By this point each board combo has its SelectedData binding. The ReadValue inside
            // restores the selection that clearing the items removed, on the first pass and on
            // every later one.
            SetBoardInputEventCombo();
            SetBoardOutputEventCombo();
            

        }

        #region Properties

        /// <summary>
        /// These casts are valid only after LoadData has created the matching binding source.
        /// </summary>
        private MDvr485SetupProperties BindingMDvr485SetupProperties
        {
            get
            {
                // Throws NullReferenceException if reached before the first LoadData, since the
                // source field is still null then. EnableOutputEventsControls and the river and
                // channel handlers all read through here.
                return (MDvr485SetupProperties)_propertiesSetupBindingSource.DataSource;
            }
        }

        private MDvr485SetupZoneList BindingMDvr485SetupZones
        {
            get
            {
                // While DirectConnection is true this field is null, so this getter throws.
                // ZonesNames depends on it, and so does anything else that needs zone rows.
                return (MDvr485SetupZoneList)_zoneBindingSource.DataSource;
            }
        }

        private MDvr485SetupOutputList BindingMDvr485SetupOutputs
        {
            get
            {
                // Rows of this list expose Output, which EnableOutputEventsControls compares with
                // 0xffff. The list object also raises OutputPropertyChanged.
                return (MDvr485SetupOutputList)_outputBindingSource.DataSource;
            }
        }

        /// <summary>
        /// Assigning the same instance returns early, with no reload and no event. LoadData runs
        /// before SetupChanged is raised, so subscribers see the rebuilt lists. A null Setup
        /// reloads the unfiltered lists.
        /// </summary>
        public Device485Setup.MDvr485Setup Setup
        {

            get { return _setup; }
            set
            {
                // The != test is by reference unless the setup type overloads ==. Reassigning the
                // same object returns here, so the lists are not refreshed even if that object's
                // recorder type changed in the meantime.
                if (_setup == value)
                    return;

                _setup = value;
                // LoadData needs _setup already updated, because every list builder reads Setup to
                // choose its compatibility map.
                LoadData();

                // A subscriber runs after the rebuild, so it sees Setup already set and every
                // combo already refilled for the new recorder type.
                if (setupChanged != null)
                    setupChanged(this, new EventArgs());

            }
        }

        /// <summary>
        /// Setup must be assigned before this is set, for either value, because the message is
        /// rebuilt from Setup.MDDVR485Address each time.
        /// </summary>
        public bool InstallingAddress
        {
            set
            {
                // The panel's visibility follows the value directly. The message text below is
                // rebuilt whether the value is true or false.
                pnlInstallAddess.Visible = value;
                // The localized prefix is joined with the address value. Here the unqualified
                // StringManager is used, not the BSLocalization singleton used by most of this
                // page.
                lblMessagge.Text = StringManager.GetString("LEDA_message1") + Setup.MDDVR485Address.Value;
            }
        }

        /// <summary>
        /// Hides the address panel, the river group and the panel input/output tabs. Tabs are
        /// matched by reference. Add appends them at the end, so once restored they follow the
        /// board and power tabs rather than their designer position. The hint label is refreshed
        /// because the selected tab may have changed.
        /// </summary>
        public bool DirectConnection
        {
            get { return _directConnection; }
            set
            {
                // The early return stops tab pages from being removed or added a second time, and
                // skips the label refresh when nothing changes.
                if (_directConnection == value)
                    return;
                _directConnection = value;
                // Only visibility changes. The bindings on the address fields and river radios
                // stay attached, and their values stay in the properties object.
                pnlAddress.Visible = !value;
                gbRiverType.Visible = !value;
                if (value)
                {
                    // The Contains checks keep Remove from being called on a tab that is already
                    // gone. TabPages.Remove does not dispose the page, so the same instance can be
                    // added back later.
                    if (tabControl1.TabPages.Contains(tbPanelInputs))
                        tabControl1.TabPages.Remove(tbPanelInputs);
                    if (tabControl1.TabPages.Contains(tbPanelOutputs))
                        tabControl1.TabPages.Remove(tbPanelOutputs);
                }
                else
                {
                    // The pages are re-added in a fixed order, inputs before outputs, after
                    // whatever pages remain.
                    if (!tabControl1.TabPages.Contains(tbPanelInputs))
                        tabControl1.TabPages.Add(tbPanelInputs);
                    if (!tabControl1.TabPages.Contains(tbPanelOutputs))
                        tabControl1.TabPages.Add(tbPanelOutputs);

                }
                // Called on every real change because the selected page may differ. The tab
                // control's own handler covers only changes that raise SelectedIndexChanged.
                SetToolTipForTabControl();

            }
        }

        /// <summary>
        /// This is kept apart from the module passed to the constructor, which only goes to the
        /// base class. Until it is set, ZonesNames returns null and the output list offers 1024
        /// entries.
        /// </summary>
        public BrowserModule Module
        {
            get { return _module; }
            set
            {
                // No reload happens here, so the Output column keeps the range from the last
                // refresh until LoadData or a channel change rebuilds it.
                _module = value;

            }
        }

        /// <summary>
        /// Returns null when there is no module or it has no zone names. Otherwise it returns the
        /// module's names for the zones before the first serial zone, followed by the names in this
        /// page's zone grid. Example: GetFirstSerialZoneIndex 9 gives module names 0..7, then one
        /// name per grid row. This needs the zone binding source, which is not created in direct
        /// connection.
        /// </summary>
        public List<string> ZonesNames
        {
            get
            {
                // Each of the three early exits returns null rather than an empty list, so callers
                // must handle null.
                if (Module == null)
                    return null;
                if (Module.ZonesNames == null)
                    return null;
                if (Module.ZonesNames.Count == 0)
                    return null;

                List<string> retValues = new List<string>();
                // The bound stops one short of GetFirstSerialZoneIndex, so module names are taken
                // for every zone before the first serial one. With a value of 1 none are taken.
                // Module.ZonesNames must hold at least that many entries, or indexing past its end
                // throws.
                for (int i = 0; i < Module.GetFirstSerialZoneIndex() - 1; i++)
                {
                    retValues.Add(Module.ZonesNames[i]);
                }

                // The grid rows continue where the module names stop, so an item's position in the
                // result lines up with its zone position. The zone binding source must exist here.
                for (int i = 0; i < BindingMDvr485SetupZones.Count; i++)
                    retValues.Add(BindingMDvr485SetupZones[i].InputName);

                // A new list is returned on each call, so changing it does not touch the module's
                // names or the grid rows.
                return retValues;
            }
        }

        #endregion

        #region DataGridModule

        /// <summary>
        /// Other methods look columns up by these names, and both grids have a column named
        /// "Event". Input names are capped at 16 characters in the grid.
        /// </summary>
        private void AddColumns()
        {
            DataGridViewColumn column = null;

            // The columns are created by hand before any DataSource is set in LoadData.
            // DataPropertyName ties each one to a property of the row objects, and Name is the key
            // used by the Columns[...] lookups elsewhere.
            column = dataGridInputEvents.AddTextBoxColumn("MD485_Inputs");
            column.DataPropertyName = "InputName";
            column.Name = "InputName";
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 16;

            // Filled from Setup as it stands, which is still null when the constructor calls this,
            // so the first fill is the full event list. SetPanelInputEventColumnCombo replaces it
            // on each LoadData.
            column = dataGridInputEvents.AddComboBoxColumn("MD485_Event");
            column.DataPropertyName = "Event";
            column.Name = "Event";
            ((DataGridViewComboBoxColumn)column).Items.AddRange(GetMDvr485AllEventItems());

            // One item per zone from the first serial zone on, plus the no-output item. With no
            // Module yet, this is the 1024-entry default range.
            column = dataGridOutputEvents.AddComboBoxColumn("MD485_Output");
            column.DataPropertyName = "Output";
            column.Name = "Output";
            ((DataGridViewComboBoxColumn)column).Items.AddRange(GetMDvr485OuputItems());
            ((DataGridViewComboBoxColumn)column).Sorted = true;

            // Both grids name a column Event. This one is filled from MDvr485CommandItems, so its
            // items carry command values, not events.
            column = dataGridOutputEvents.AddComboBoxColumn("MD485_Event");
            column.DataPropertyName = "Event";
            column.Name = "Event";
            ((DataGridViewComboBoxColumn)column).Items.AddRange(GetMDvr485OuputEventItems());

        }

        /// <summary>
        /// ReadOnly is set per column, so the lock applies to every row. That is why it is
        /// recomputed on selection change, output change, river change and tab change. With no
        /// river emulated, both columns are locked. Otherwise Event is locked only when the current
        /// row has no output (0xffff). When there is no current row, Event keeps its previous
        /// state.
        /// </summary>
        private void EnableOutputEventsControls()
        {
            // With no river, both columns are locked whatever the current row holds, so rows that
            // already have an output cannot be edited either.
            if (BindingMDvr485SetupProperties.RiverNoneSelected)
            {
                dataGridOutputEvents.Columns["Output"].ReadOnly = true;
                dataGridOutputEvents.Columns["Event"].ReadOnly = true;
            }
            else
            {
                dataGridOutputEvents.Columns["Output"].ReadOnly = false;
                // Null and negative indexes are both ruled out before the row index is used to
                // read the bound list.
                if (dataGridOutputEvents.CurrentRow != null && dataGridOutputEvents.CurrentRow.Index >= 0)
                {
                    int idx = dataGridOutputEvents.CurrentRow.Index;
                    // The grid row index is used directly as the list index, so row order must
                    // match list order. Example: if current row 3 holds Output 0xffff, Event
                    // becomes read-only for every row, including rows that already have an output.
                    if (BindingMDvr485SetupOutputs[idx].Output == 0xffff)
                        dataGridOutputEvents.Columns["Event"].ReadOnly = true;
                    else
                        dataGridOutputEvents.Columns["Event"].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// When Setup is null, every event is offered. Otherwise each event is kept only if the
        /// compatibility map for the recorder type in Setup.DvrIngressiVideo allows it. The map
        /// must hold an entry for every enum value in MDvr485EventItems, because a Dictionary
        /// indexer throws KeyNotFoundException on a missing key.
        /// </summary>
        private StringItem[] GetMDvr485AllEventItems()
        {
            // Builds a new list on each call, but the StringItem objects in it are the same ones
            // held by MDvr485EventItems and every other combo filled from it.
            List<StringItem> retValues = new List<StringItem>();
            for (int i = 0; i < MDvr485EventItems.Length; i++)
            {
                // With Setup null, the result is the whole array in its original order, EV_NONE
                // first.
                if (Setup == null)
                    retValues.Add(MDvr485EventItems[i]);
                else
                {
                    // The map is looked up again for every item. DvrIngressiVideo.Value is cast to
                    // the channel enum, so its number must match one of the map's keys or the
                    // Dictionary indexer throws KeyNotFoundException.
                    Dictionary<Device485Setup.MDvr485EventListEnum, bool> m = Device485Setup.MDvrMaps.ChannelEventCompabilityMap[(Device485Setup.MDvr485DvrChannelEnum)Setup.DvrIngressiVideo.Value];
                    // Only the map decides membership, and the order of the result follows
                    // MDvr485EventItems. Example: if the map gives true for EV_NONE and false for
                    // EV_MOTION_17, the first is kept and the second is dropped.
                    if (m[(Device485Setup.MDvr485EventListEnum)MDvr485EventItems[i].Data])
                        retValues.Add(MDvr485EventItems[i]);
                }

            }
            // If the map allows nothing, the result is an empty array, and the combo is left with
            // no items, not even EV_NONE.
            return retValues.ToArray();
        }

        /// <summary>
        /// Builds the command list for the panel-output Event column and for the board-input
        /// combos. It relies on the fixed positions in MDvr485CommandItems: indices 1 to 34 are the
        /// alarm, shutdown and reboot commands, and index 0 (CMD_NONE) is appended last. If an item
        /// is added to that array, the loop bound must move with it.
        /// </summary>
        private StringItem[] GetMDvr485OuputEventItems()
        {

            List<StringItem> retValues = new List<StringItem>();
            // Example: with Setup null the result is CMD_ALARM_1 through CMD_REBOOT, 34 items,
            // followed by CMD_NONE, 35 in total.
            for (int i = 1; i <= 34; i++)
            {
                if (Setup == null)
                    retValues.Add(MDvr485CommandItems[i]);
                else
                {
                    // Same pattern as GetMDvr485AllEventItems but with the command map, keyed by
                    // the same channel cast. Every command at indices 1 to 34 needs a key in that
                    // map.
                    Dictionary<Device485Setup.MDvr485CommandListEnum, bool> m = Device485Setup.MDvrMaps.ChannelCommandCompabilityMap[(Device485Setup.MDvr485DvrChannelEnum)Setup.DvrIngressiVideo.Value];
                    if (m[(Device485Setup.MDvr485CommandListEnum)MDvr485CommandItems[i].Data])
                        retValues.Add(MDvr485CommandItems[i]);
                }
            }
            // CMD_NONE is appended unconditionally and never passes through the map, so every
            // recorder type can offer "none", always as the last item.
            retValues.Add(MDvr485CommandItems[0]);
            return retValues.ToArray();
        }

        /// <summary>
        /// Item values count from zero at the first serial zone, while labels show the absolute
        /// one-based zone number. Example: with GetFirstSerialZoneIndex 9 and GetZoneCount 16,
        /// startIndex is 8, the labels are "Output 0009" to "Output 0016", and the values are 0 to
        /// 7. With no Module the range is 0..1023, labelled 0001 to 1024. If the zone count does
        /// not exceed startIndex, only the no-output item is returned.
        /// </summary>
        private StringItem[] GetMDvr485OuputItems()
        {
            List<StringItem> retValues = new List<StringItem>();


            // GetFirstSerialZoneIndex is treated as one-based here, so subtracting 1 gives the
            // zero-based start of the range.
            int startIndex = (Module != null ? (int)Module.GetFirstSerialZoneIndex() - 1 : 0);
            // GetZoneCount is used as an exclusive end, so the last label equals the zone count.
            int endIndex = (Module != null ? (int)Module.GetZoneCount() : (int)1024);

            for (int i = startIndex; i < endIndex; i++)
            {
                // The four-digit zero padding keeps the Sorted output column in numeric order.
                // Without it, "Output 10" would sort before "Output 9".
                retValues.Add(new StringItem(BSLocalization.getInstance().StringManager.GetString("MD485_Output") + " " + (i + 1).ToString("0000"), (ushort)(i - startIndex)));
            }
            // 0xffff is the "no output" value. EnableOutputEventsControls compares against this
            // same number to lock the Event column, so both places must agree.
            retValues.Add(new StringItem(BSLocalization.getInstance().StringManager .GetString( "MD485_NoOutput"), (ushort)0xffff));
            // The no-output item is added last, but the Output column is Sorted. Where it appears
            // on screen depends on how its text compares with the "Output nnnn" labels.
            return retValues.ToArray();
        }

        /// <summary>
        /// Clearing and refilling drops any stored cell value that is not in the new list. That
        /// cell then raises DataError when displayed. The input grid's handler is empty, while the
        /// output grid's handler shows a message.
        /// </summary>
        private void SetPanelInputEventColumnCombo()
        {
            // The column is found by the Name that AddColumns gave it, so AddColumns must already
            // have run before any refresh.
            DataGridViewComboBoxColumn cboColumn = (DataGridViewComboBoxColumn)dataGridInputEvents.Columns["Event"];
            cboColumn.Items.Clear();
            // Rows whose stored event is still in the new list keep showing it. Others raise
            // DataError, which this grid ignores.
            cboColumn.Items.AddRange(GetMDvr485AllEventItems());
        }

        /// <summary>
        /// Rebuilds the Output column from the module's zone range. It does not read Setup, but it
        /// is refreshed together with the event lists, so a Module set in between takes effect.
        /// </summary>
        private void SetPanelOutputColumnCombo()
        {
            DataGridViewComboBoxColumn cboColumn = (DataGridViewComboBoxColumn)dataGridOutputEvents.Columns["Output"];
            cboColumn.Items.Clear();
            cboColumn.Items.AddRange(GetMDvr485OuputItems());
        }

        /// <summary>
        /// Refills the output grid's Event column with the command list filtered for the current
        /// recorder type. Rows holding a command that is no longer allowed reach
        /// dataGridOutputEvents_DataError, which shows a message.
        /// </summary>
        private void SetPanelOutputEventColumnCombo()
        {
            DataGridViewComboBoxColumn cboColumn = (DataGridViewComboBoxColumn)dataGridOutputEvents.Columns["Event"];
            cboColumn.Items.Clear();
            cboColumn.Items.AddRange(GetMDvr485OuputEventItems());
        }

        /// <summary>
        /// Clearing Items also clears the selection. ReadValue pushes the bound value back into the
        /// combo. DataBindings[0] is the SelectedData binding, the only one added to these combos.
        /// The Count check covers a combo that has no binding yet.
        /// </summary>
        private void SetBoardInputEventCombo()
        {
            // Clearing the items drops the selection. Without the ReadValue below, the combo would
            // show nothing until the bound value changes.
            cmbInputBoardEvents1.Items.Clear();
            cmbInputBoardEvents1.Items.AddRange(GetMDvr485OuputEventItems());
            // ReadValue pulls InputBoardEvents1 from the source again and selects the matching
            // item in the newly filled list.
            if (cmbInputBoardEvents1.DataBindings != null && cmbInputBoardEvents1.DataBindings.Count > 0)
                cmbInputBoardEvents1.DataBindings[0].ReadValue();


            // Each combo gets its own call to GetMDvr485OuputEventItems, so the map filter runs
            // once per combo.
            cmbInputBoardEvents2.Items.Clear();
            cmbInputBoardEvents2.Items.AddRange(GetMDvr485OuputEventItems());
            if (cmbInputBoardEvents2.DataBindings != null && cmbInputBoardEvents2.DataBindings.Count > 0)
                cmbInputBoardEvents2.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// This follows the same refill-then-ReadValue rule as the board-input combos, using the
        /// filtered event list.
        /// </summary>
        private void SetBoardOutputEventCombo()
        {
            // The board-output combos take the filtered event list, the same one the input grid's
            // Event column uses.
            cmbOutputBoardEvents1.Items.Clear();
            cmbOutputBoardEvents1.Items.AddRange(GetMDvr485AllEventItems());
            if (cmbOutputBoardEvents1.DataBindings != null && cmbOutputBoardEvents1.DataBindings.Count > 0)
                cmbOutputBoardEvents1.DataBindings[0].ReadValue();


            cmbOutputBoardEvents2.Items.Clear();
            cmbOutputBoardEvents2.Items.AddRange(GetMDvr485AllEventItems());
            if (cmbOutputBoardEvents2.DataBindings != null && cmbOutputBoardEvents2.DataBindings.Count > 0)
                cmbOutputBoardEvents2.DataBindings[0].ReadValue();

            cmbOutputBoardEvents3.Items.Clear();
            cmbOutputBoardEvents3.Items.AddRange(GetMDvr485AllEventItems());
            if (cmbOutputBoardEvents3.DataBindings != null && cmbOutputBoardEvents3.DataBindings.Count > 0)
                cmbOutputBoardEvents3.DataBindings[0].ReadValue();


            cmbOutputBoardEvents4.Items.Clear();
            cmbOutputBoardEvents4.Items.AddRange(GetMDvr485AllEventItems());
            if (cmbOutputBoardEvents4.DataBindings != null && cmbOutputBoardEvents4.DataBindings.Count > 0)
                cmbOutputBoardEvents4.DataBindings[0].ReadValue();
        }

        #endregion

        /// <summary>
        /// Tabs are matched by reference, not index, because DirectConnection removes and re-adds
        /// the panel tabs, which shifts their indices. With no tab selected, the index is -1 and
        /// the label keeps its text.
        /// </summary>
        private void SetToolTipForTabControl()
        {

            if (tabControl1.SelectedIndex < 0)
                return;
            int tabIndex = tabControl1.SelectedIndex;

            // TabPage does not override Equals, so this is a reference match against the
            // designer's page instance.
            if (tabControl1.TabPages[tabIndex].Equals(tbPanelInputs))
            {
                label1.Text = BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_PANELINPUTS");
            }
            else if (tabControl1.TabPages[tabIndex].Equals(tbPanelOutputs))
            {
                label1.Text = BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_PANELOUTPUTS");
            }
            else if (tabControl1.TabPages[tabIndex].Equals(tbBoardInputs))
            {
                label1.Text = BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_BOARDINPUTS");
            }
            else if (tabControl1.TabPages[tabIndex].Equals(tbBoardOutputs))
            {
                label1.Text = BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_BOARDOUTPUTS");
            }
            else if (tabControl1.TabPages[tabIndex].Equals(tbPowerManagement))
            {
                // Any page not listed here leaves label1 with its previous text.
                label1.Text = BSLocalization.getInstance().StringManager.GetString("MDDVR485_TOOLTIP_POWERMANAGEMENT");
            }

        }

        private void BindingMDvr485SetupOutputs_OutputPropertyChanged(object sender, EventArgs e)
        {
            // Runs whenever a row's Output changes in the bound list. If the current row is set to
            // 0xffff, Event is locked at once.
            EnableOutputEventsControls();

        }

        /// <summary>
        /// A new recorder type changes which events and commands are allowed, so every list is
        /// rebuilt.
        /// </summary>
        private void BindingMDvr485SetupProperties_ChannelNumberChanged(object sender, EventArgs e)
        {
            // Every list builder reads Setup.DvrIngressiVideo. That value must already hold the
            // new recorder type when ChannelNumberChanged is raised, or the filters use the old
            // one.
            SetPanelInputEventColumnCombo();
            SetPanelOutputColumnCombo();
            SetPanelOutputEventColumnCombo();
            SetBoardInputEventCombo();
            SetBoardOutputEventCombo();
        }

        private void BindingMDvr485SetupProperties_RiverTypeChanged(object sender, EventArgs e)
        {
            // The input grid needs no call here because its ReadOnly is bound directly to
            // RiverNoneSelected.
            EnableOutputEventsControls();
        }

        /// <summary>
        /// This asks for confirmation only while a river type is selected and events are
        /// configured. Setting e.Cancel keeps the current river type.
        /// </summary>
        private void BindingMDvr485SetupProperties_RiverTypeNoneChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // The prompt appears only when a river is selected and ConfiguratedEvents returns
            // true. Otherwise the change goes ahead without asking.
            if (!BindingMDvr485SetupProperties.RiverNoneSelected && BindingMDvr485SetupProperties.ConfiguratedEvents())
                if ((MessageBox.Show(StringManager.GetString("MD485_RiverChangedWarning"),
                       Application.ProductName,
                       MessageBoxButtons.OKCancel,
                       MessageBoxIcon.Question)) != DialogResult.OK)
                {
                    // On OK, Cancel is left untouched and the change proceeds. The Cancel button
                    // or closing the box sets it.
                    e.Cancel = true;
                }

        }

        /// <summary>
        /// An empty handler suppresses the default DataGridView error dialog, for example when a
        /// stored event is missing from the filtered list.
        /// </summary>
        private void dataGridInputEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// This commits a combo choice into the bound row as soon as it is picked, but only once
        /// the drop-down is closed. That way, moving through an open list does not write each item
        /// it passes. With EditOnEnter, a combo cell in focus is already in edit mode, so
        /// EditingControl is its ComboBox.
        /// </summary>
        void dataGridInputEvents_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // IsInstanceOfType also matches subclasses of DataGridViewComboBoxCell. Text cells
            // such as InputName fall through and commit only when the grid ends the edit in its
            // usual way.
            if (dataGridInputEvents.CurrentCell != null
                && typeof(DataGridViewComboBoxCell).IsInstanceOfType(dataGridInputEvents.CurrentCell))
            {
                // DataGridViewComboBoxCell edits through a DataGridViewComboBoxEditingControl,
                // which derives from ComboBox, so this cast gives the open editor.
                ComboBox cboBox = dataGridInputEvents.EditingControl as ComboBox;
                if (cboBox.DroppedDown == false)
                {
                    // EndEdit writes the chosen event into the bound zone row right away, instead
                    // of when the user leaves the cell.
                    dataGridInputEvents.EndEdit();
                }
            }
        }

        private void dataGridOutputEvents_SelectionChanged(object sender, EventArgs e)
        {
            // Moving the selection also changes CurrentRow, and CurrentRow decides the Event lock.
            EnableOutputEventsControls();
        }

        /// <summary>
        /// This shows a message for every error, including cells whose stored value is missing
        /// after a list refresh.
        /// </summary>
        private void dataGridOutputEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The exception and context in e are not inspected, so every kind of error shows the
            // same message with the product name as caption.
            System.Windows.Forms.MessageBox.Show(StringManager.GetString("MD485_OuputError"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
        }

        /// <summary>
        /// This mirrors the input grid's handler. Committing at once lets OutputPropertyChanged
        /// update the Event lock as soon as an output is chosen.
        /// </summary>
        void dataGridOuputEvents_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same test as the input grid: only combo cells commit as soon as they are picked.
            if (dataGridOutputEvents.CurrentCell != null
                && typeof(DataGridViewComboBoxCell).IsInstanceOfType(dataGridOutputEvents.CurrentCell))
            {
                ComboBox cboBox = dataGridOutputEvents.EditingControl as ComboBox;
                if (cboBox.DroppedDown == false)
                {
                    dataGridOutputEvents.EndEdit();
                }
            }
        }

        /// <summary>
        /// On a failed binding update, the control re-reads the stored value, the change is
        /// cancelled, and the error goes to OnDataError.
        /// </summary>
        private void _zoneBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only BindingCompleteState.Exception is acted on. Success and DataError completions
            // return without any action.
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                // ReadValue restores the control from the row object before the cancel, so the
                // grid shows the stored value and not the rejected one.
                e.Binding.ReadValue();
                e.Cancel = true;
                // The exception is passed to OnDataError unchanged, after the control has been
                // restored.
                OnDataError(e.Exception);
            }
        }
        /// <summary>
        /// The output grid follows the same rule as the zone grid: re-read, cancel, report.
        /// </summary>
        private void _outputBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Binding.ReadValue();
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }
        /// <summary>
        /// On a conversion or validation failure, the value is restored differently per control.
        /// The channel-type combo re-reads the stored type and shows its own message. The river
        /// radios re-read all four together so exactly one shows as checked again. The two power
        /// timers re-read silently. Every other property is cancelled and reported through
        /// OnDataError without a re-read.
        /// </summary>
        private void _propertiesBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // As in the grid handlers, only the Exception state is handled here. The three special
            // cases below each return before the shared cancel and report at the end.
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {

                // Equals on the control is a reference match against the control that owns the
                // failing binding.
                if (e.Binding.Control.Equals(cmbDVRChannelNumber))
                {
                    // BeginInvoke shows the message box after the binding event has returned, so
                    // the modal dialog does not run inside the binding update.
                    this.BeginInvoke(new MethodInvoker(ShowChannelNumberError));
                    // The stored type is re-read at once, while the message waits for BeginInvoke,
                    // so the combo already shows the old type when the message appears.
                    e.Binding.ReadValue();
                    // Returning skips e.Cancel and OnDataError for this control, so
                    // ShowChannelNumberError is the only report.
                    return;
                }
                else if (e.Binding.Control.Equals(rbRiverNone))
                {
                    // All four radios are re-read, not just the one that failed, because checking
                    // one radio button unchecks its siblings in the group box.
                    rbRiverNone.DataBindings[0].ReadValue();
                    rbRiver8.DataBindings[0].ReadValue();
                    rbRiver4.DataBindings[0].ReadValue();
                    rbRiver2.DataBindings[0].ReadValue();
                    // Only a failure on rbRiverNone's binding takes this branch. Failures on
                    // rbRiver8, rbRiver4 or rbRiver2 fall through to the shared cancel and
                    // OnDataError.
                    return;
                }

                else if (e.Binding.Control.Equals(nudMDvrShutDownTime) || e.Binding.Control.Equals(nudMDvrLowLevelTime))
                {
                    // Either timer is restored from the source with no message, so a rejected
                    // number simply snaps back.
                    e.Binding.ReadValue();
                    return;
                }

                // Every other control ends here, including the address fields, the board combos
                // and the NA, NC and balanced radios.
                e.Cancel = true;
                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Reached through BeginInvoke, so it runs on the UI thread after the binding handler has
        /// returned. BeginInvoke needs the page's window handle to exist.
        /// </summary>
        private void ShowChannelNumberError()
        {
            // Uses the unqualified StringManager for the text and Application.ProductName for the
            // caption, like the other message boxes on this page.
            System.Windows.Forms.MessageBox.Show(StringManager.GetString("MD485_ChannelNumberError"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
        }

        /// <summary>
        /// The output lock is recomputed here too, because the current row of the output grid may
        /// differ when its tab is shown again.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The hint is updated first. The lock recomputed below depends on the output grid's
            // current row, which may differ once its tab is shown.
            SetToolTipForTabControl();
            EnableOutputEventsControls();
        }


    }



}
