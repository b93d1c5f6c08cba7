/*
 * Holds the setup data together with one section object per device category, and builds the INI
 * sections that describe the clock and the CEI parameters. The constructor stores the setup data,
 * creates the INI manager, and then fills every section property. Most sections come from virtual
 * Initialize methods that return empty sections here, so a subclass sizes them by overriding those
 * methods. The two static builders need no instance; each returns a new FileIniSection whose items
 * are added in a fixed order.
 */
using System;

using GalleRex.Utilities;

using GalleRex.Browsers;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Supervisor.Sections;

namespace GalleRex.Browsers.Supervisor
{
   public class SupervisorManager
    {
       /// <summary>
       /// Section name and keys that GetTimeSection writes the hour and the date under.
       /// </summary>
       public const string TIME_SECTION = "TIME";
       public const string TIME_HOUR_KEY = "ORA";
       public const string TIME_DATE_KEY = "DATA";

       /// <summary>
       /// Section name and keys for GetCeiSection; each key is written only when its argument has a
       /// value.
       /// </summary>
       public const string CEI_SECTION = "CEI79_5_6";
       public const string CEI_LEVEL2_ADDR_KEY = "IDX_LIV2";
       public const string CEI_LEVEL2_TOUT_KEY = "TIMEOUT_LIV2";
       public const string CEI_MASTERKEY_KEY = "MASTERKEY";
       public const string CEI_BAUD_KEY = "BAUD";
       public const string CEI_PROTOCOL_KEY = "PROTOCOL";
       public const string CEI_PROTECTION_KEY = "LIV_PROTEZIONE";
       public const string CEI_LEVEL4_ORIG_ADDR_KEY = "IDX_ORIGINE_LIV4";
       public const string CEI_LEVEL4_DEST_ADDR_KEY = "IDX_DESTIN_LIV4";
       public const string CEI_LEVEL4_TOUT_KEY = "TIMEOUT_LIV4";
       

       /// <summary>
       /// Backing fields for the section properties; they are only reassigned through protected
       /// setters.
       /// </summary>
       private CeiAbiSection _ceiAbiSection;
       private UnitSection _unitSection;
       private ZoneSection _zoneSection;
       private AreaSection _areaSection;
       private KeypadSection _keypadSection;
       private OutputSection _outputSection;
       private UserSection _userSection;
       private CardSection _cardSection;
       private MftSection _mftSection;
       private SirenSection _sirenSection;
       private ActuatorSection _actuatorSection;
       private CustomSmsSection _customSmsSection;
       private IdTeckSection _idTeckSection;

       private VirtualNirvaSection _virtualNirvaSection;
       private VirtualInputTransponderSection _virtualInputTransponderSection;
       private VirtualOutputTransponderSection _virtualOutputTransponderSection;



       private IniForSupervisorManager _iniManager;


       private ByteArrayWithMagic _setupdata;

       /// <summary>
       /// The steps run in a fixed order: setup data first, then the INI manager, then the
       /// sections.
       /// </summary>
       public SupervisorManager(ByteArrayWithMagic setupdata)
        {
            SetupData = setupdata;
            // The INI manager receives this while every section property is still null, so it
            // cannot read a section while it is being built.
            IniManager = new IniForSupervisorManager(this);

            // CeiAbi and Unit are always built directly, so a subclass cannot replace them through
            // an Initialize override.
            CeiAbi = new CeiAbiSection();
            Unit = new UnitSection();
            // These virtual calls run from the base constructor, so an override executes before
            // the body of any derived constructor and cannot rely on fields that body sets.
            Zone = InitializeZone();
            Area = InitializeArea();
            Keypad = InitializeKeypad();
            Output = InitializeOutput();
            User = InitializeUser();
            Card = InitializeCard();
            Mft = InitializeMft();
            Siren = InitializeSiren();
            Actuator = InitializeActuator();
            CustomSms = InitializeCustomSms();
            IdTeck = InitializeIdTeck();
            VirtualNirva = InitializeVirtualNirva();
            VirtualInputTransponder = InitializeVirtualInputTransponder();
            VirtualOutputTransponder = InitializeVirtualOutputTransponder();


             
            
        }

       /// <summary>
       /// Reads the local clock once, so the hour and the date come from the same instant. In .NET
       /// format strings ":" and "/" are the current culture's separators, so the written text can
       /// vary with culture.
       /// </summary>
       public static FileIniSection GetTimeSection()
       {
           FileIniSection section = new FileIniSection(TIME_SECTION);


           DateTime currentTime = DateTime.Now;
           
           // "HH" is a 24-hour clock, so a quarter past two in the afternoon, five seconds,
           // becomes "14:15:05".
           section.Add(new FileIniItem(TIME_HOUR_KEY, currentTime.ToString("HH:mm:ss")));
           section.Add(new FileIniItem(TIME_DATE_KEY, currentTime.ToString("dd/MM/yy")));
           return section;
       }



       /// <summary>
       /// Every argument is optional: a null argument leaves its key out entirely rather than
       /// writing an empty value. Items appear in parameter order, so a call with only baud and
       /// protection set gives a section holding just those two keys.
       /// </summary>
       public static FileIniSection GetCeiSection( ushort? level2Addr, 
                                                   ushort? level2Tout, 
                                                   Byte[] masterKey,
                                                   ushort? baud, 
                                                   ushort? protocol, 
                                                   ushort? protection, 
                                                   ushort? level4Orig, 
                                                   ushort? level4Dest,
                                                   ushort? level4Tout)
       {
           FileIniSection section = new FileIniSection(CEI_SECTION);


           // A nullable with a value prints only its digits, so a value of 300 is written as
           // "300".
           if (level2Addr != null)
           {
               section.Add(new FileIniItem(CEI_LEVEL2_ADDR_KEY, level2Addr.ToString()));
           }


           if (level2Tout != null)
           {
               section.Add(new FileIniItem(CEI_LEVEL2_TOUT_KEY, level2Tout.ToString()));
           }


           if (masterKey != null)
           {
               // The master key bytes are written as a hexadecimal string by HexConvert rather
               // than as raw text.
               section.Add(new FileIniItem(CEI_MASTERKEY_KEY, HexConvert.ArrayToHexString(masterKey)));
           }


           if (baud != null)
           {
               section.Add(new FileIniItem(CEI_BAUD_KEY, baud.ToString()));
           }


           if (protocol != null)
           {
               // Only the codes 0, 1 and 2 are accepted, and each is written as a label string
               // rather than a number.
               switch (protocol)
               {
                   case 0:
                       section.Add(new FileIniItem(CEI_PROTOCOL_KEY,"CRC 2"));
                       break;
                   case 1:
                       section.Add(new FileIniItem(CEI_PROTOCOL_KEY,"CRC 16"));
                       break;
                   case 2:
                       section.Add(new FileIniItem(CEI_PROTOCOL_KEY,"Nessun CRC"));
                       break;
                   default:
                       // Any other code throws, and the partly filled section is discarded along
                       // with the exception.
                       throw new ApplicationException("Tipo di protocollo non valido: " + protocol.ToString());
               }
           }


           if (protection != null)
           {
               section.Add(new FileIniItem(CEI_PROTECTION_KEY,protection.ToString()));
           }


           if (level4Orig != null)
           {
               section.Add(new FileIniItem(CEI_LEVEL4_ORIG_ADDR_KEY,level4Orig.ToString()));
           }

           if (level4Dest != null)
           {
               section.Add(new FileIniItem(CEI_LEVEL4_DEST_ADDR_KEY,level4Dest.ToString()));
           }



           if (level4Tout != null)
           {
               section.Add(new FileIniItem(CEI_LEVEL4_TOUT_KEY, level4Tout.ToString()));
           }

           return section;
       }




       /// <summary>
       /// Empty in the base class; subclasses can override it to react to a device setup and
       /// version string.
       /// </summary>
       public virtual void UpdateSupervisorInformation(DeviceSetup setup, String version)
       { 
       }

        /// <summary>
        /// The default factories return empty sections; the constructor calls them, and a subclass
        /// overrides them to give real sizes.
        /// </summary>
        public virtual ZoneSection InitializeZone()
       {
           return new ZoneSection(0, 0);
       }

       public virtual AreaSection InitializeArea()
       {
           return new AreaSection(0, 0);
       }

       public virtual KeypadSection InitializeKeypad()
       {
           return new KeypadSection(0);
       }

       public virtual OutputSection InitializeOutput()
       {
           return new OutputSection(0);
       }

       public virtual UserSection InitializeUser()
       {
           return new UserSection(0);
       }

       public virtual CardSection InitializeCard()
       {
           return new CardSection(0);
       }

       public virtual MftSection InitializeMft()
       {
           return new MftSection(0);
       }

       public virtual SirenSection InitializeSiren()
       {
           return new SirenSection(0);
       }

       public virtual ActuatorSection InitializeActuator()
       {
           return new ActuatorSection(0);
       }

       public virtual CustomSmsSection InitializeCustomSms()
       {
           return new CustomSmsSection(0);
       }

       public virtual IdTeckSection InitializeIdTeck()
       {
           return new IdTeckSection(0);
       }

       public virtual VirtualNirvaSection InitializeVirtualNirva()
       {
           return new VirtualNirvaSection(0);
       }

       public virtual VirtualInputTransponderSection InitializeVirtualInputTransponder()
       {
           return new VirtualInputTransponderSection(0);
       }

       public virtual VirtualOutputTransponderSection InitializeVirtualOutputTransponder()
       {
           return new VirtualOutputTransponderSection(0);
       }


       /// <summary>
       /// Only this class or a subclass can replace the setup data; it is set before anything else
       /// in the constructor.
       /// </summary>
       public ByteArrayWithMagic SetupData
       {
           get { return _setupdata; }
           protected set { _setupdata = value;  }
       }

       /// <summary>
       /// Unlike the sections, the INI manager has a public setter, so any caller can swap it after
       /// construction.
       /// </summary>
       public IniForSupervisorManager IniManager
       {
           get { return _iniManager; }
           set { _iniManager = value;  }
       }

       /// <summary>
       /// The section properties have protected setters, so outside code can read a section but
       /// only this class or a subclass can replace it.
       /// </summary>
       public CeiAbiSection CeiAbi
       {
           get { return _ceiAbiSection; }
           protected set { _ceiAbiSection = value; }
       }

       public UnitSection Unit
       {
           get { return _unitSection; }
           protected set { _unitSection = value; }
       }


       public ZoneSection Zone
       {
           get { return _zoneSection; }
           protected set { _zoneSection = value; }
       }


       public AreaSection Area
       {
           get { return _areaSection; }
           protected set { _areaSection = value; }
       }


       public KeypadSection Keypad
       {
           get { return _keypadSection; }
           protected set { _keypadSection = value; }
       }


       public OutputSection Output
       {
           get{return _outputSection;}
           protected set{_outputSection=value;}
       }

       public UserSection User
       {
           get { return _userSection; }
           protected set { _userSection = value; }
       }

       public CardSection Card
       {
           get { return _cardSection; }
           protected set { _cardSection = value; }
       }

       public MftSection Mft
       {
           get { return _mftSection; }
           protected set { _mftSection = value; }
       }


       public SirenSection Siren
       {
           get { return _sirenSection; }
           protected set { _sirenSection = value; }
       }

       public ActuatorSection Actuator
       {
           get { return _actuatorSection; }
           protected set { _actuatorSection = value; }
       }

       public CustomSmsSection CustomSms
       {
           get { return _customSmsSection; }
           protected set { _customSmsSection = value; }
       }

       public IdTeckSection IdTeck
       {
           get { return _idTeckSection; }
           protected set { _idTeckSection = value; }
       }

       /// <summary>
       /// The three virtual sections follow the same pattern and are built by their own overridable
       /// factories.
       /// </summary>
       public VirtualNirvaSection VirtualNirva
       {
           get { return _virtualNirvaSection; }
           protected set { _virtualNirvaSection = value; }
       }

       public VirtualInputTransponderSection VirtualInputTransponder
       {
           get { return _virtualInputTransponderSection; }
           protected set { _virtualInputTransponderSection = value; }
       }

       public VirtualOutputTransponderSection VirtualOutputTransponder
       {
           get { return _virtualOutputTransponderSection; }
           protected set { _virtualOutputTransponderSection = value; }
       } 
     
   }









}
