using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalleRex.Browsers.VoiceSynthesis;
using static GalleRex.Browsers.VoiceSynthesis.EP3;
using System.Resources;
using System.Collections;
using System.Reflection;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    /// <summary>
    /// Builds the voice chip memory image. The EP3 library compresses the tracks and writes its own
    /// mem file. This class then replaces that file's first 4096 bytes with its own header, address
    /// table, VP data and macros. It also reads names and the build time back from a project dat.
    /// </summary>
    public class ISDManager
    {
        /// <summary>
        /// WriteDat writes this at offset 0 of the dat and puts the build time right after it. The
        /// readers expect the time at 0x70 and the names at 0xB0 and 0x1D0, which holds only while
        /// this text is 112 bytes. GetNames and GetSyntTimestamp also test the byte at 0x11, which
        /// lies inside this text.
        /// </summary>
        public const string ISD_VERSION = "GALLEREX ISD PROJECTv2.1            NUM_VP_GALLEREX=5   NUM_VM_GALLEREX=3   TOTAL_VP=13     TOTAL_VM=12     ----------------";

        /// <summary>
        /// Width of every name slot in the dat. WriteDat uses the same 32 as a literal, so both
        /// must change together.
        /// </summary>
        private const int TRACKNAME_MAXDIMENSION = 32;

        public const int VM_OFFSET = 2;
        public const int VP_OFFSET = 15;
        // numero massimo di track audio di cui è possibile impostare il nome
        public const int VP_MAX_USER_TRACK = 8;
        // il 5 il numero di default di tracce audio in ISD
        public const int VP_MAX_DEFAULT_TRACK = 5;
        // numero massimo di macro di cui si può settare l'indirizzo
        public const int VM_MAX_USER_MACRO = 9;
        // Il numero di default di macro di cui si può settare l'indirizzo
        public const int VM_MAX_DEFAULT_MACRO = 3;

        // indirizzo di partenza del dat
        public const int DAT_PROJECT_START_ADDR = 135168;
        // indirizzo di fine del dat
        public const int DAT_PROJECT_END_ADDR = 135920;
        // indirizzi delle sezioni di messaggi
        public const int RM_1_ADDR = 139264;
        /// <summary>
        /// Sections sit 0x1000 apart, starting at RM_1_ADDR (0x22000). CreateFileMem maps a section
        /// to its track slot by (address - RM_1_ADDR) / 0x1000, so RM_1..RM_8 pair with
        /// _sourceList[0..7].
        /// </summary>
        public const int RM_2_ADDR = 143360;
        public const int RM_3_ADDR = 147456;
        public const int RM_4_ADDR = 151552;
        public const int RM_5_ADDR = 155648;
        public const int RM_6_ADDR = 159744;
        public const int RM_7_ADDR = 163840;
        public const int RM_8_ADDR = 167936;

        /// <summary>
        /// Final image that CreateFileMem writes into WorkingFolder; an existing file is
        /// overwritten.
        /// </summary>
        public const string MEM_FILE_NAME = "Leda.mem";

        /// <summary>
        /// File produced by the EP3 library (AppConfig.MemFileName). CreateFileMem keeps its bytes
        /// from 0x1000 onward.
        /// </summary>
        public const string ISD_FILE_NAME = "MemFileISD.mem";

        private const int MT_DAT = 0x04;
        private const int MT_MSG = 0x40;
        private const int MT_WAV = 0x20;
        
        private const string RELATIVE_WORKING_DIR = "Mem";

        private const string RESOURCES_TONEFILE = "tono1000hz";

        private const int SAMPLE_RATE = 0x03;

        private string _workingFolder = String.Empty;

        /// <summary>
        /// One entry per user track. String.Empty marks an empty slot, and an empty slot still gets
        /// an entry in the image.
        /// </summary>
        private string[] _sourceList; // fisso di 8
        private List<ISDVoiceMacro> _vmTable; // lista delle macro impostate

        /// <summary>
        /// These delegates must match the EP3.dll exports, which use cdecl.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr CreateEP3();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void DestroyEP3(IntPtr ptr);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int EP3Init(IntPtr ptr, ref AppConfig pAppCfg);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int EP3CompressVoice(string WavFile, StringBuilder BinName, StringBuilder CompName, ref UInt32 Size, int SRCode, int CompType);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int EP3CreateDownloadFile2(Int32 NumOfVP,
                                                    [MarshalAs(UnmanagedType.LPArray)]
                                                    AppVPEntry[] AVPtable,
                                                    Int32 NumOfRM,
                                                    [MarshalAs(UnmanagedType.LPArray)]
                                                    AppVPEntry[] ARMtable,
                                                    Int32 NumOfVM,
                                                    [MarshalAs(UnmanagedType.LPArray)]
                                                    AppVMEntry[] AVMtable);

        #region Constructor

        /// <summary>
        /// Manager di scrittura di files mem su DSP Leda ISD
        /// </summary>
        /// <param name="workingFolder">Cartella dove gli input e output file verranno serializzati</param>
        public ISDManager(string workingFolder)
        {
            // Assigned through the property so that the Mem folder and its subfolders exist before
            // any file is written.
            this.WorkingFolder = Path.Combine(workingFolder, RELATIVE_WORKING_DIR);

            // slot massimi di tracce audio
            this._sourceList = new string[8];
        }

        #endregion

        public string WorkingFolder
        {
            get
            {
                return _workingFolder;
            }
            set
            {
                // CreateDirectory does nothing for folders that already exist, so setting the same
                // path again leaves them as they are.
                Directory.CreateDirectory(value);
                Directory.CreateDirectory(Path.Combine(value, "bin"));
                Directory.CreateDirectory(Path.Combine(value, "wav"));
                Directory.CreateDirectory(Path.Combine(value, "src"));
                Directory.CreateDirectory(Path.Combine(value, "dat"));

                this._workingFolder = value;
            }
        }
        
        /// <summary>
        /// Aggiunge una track da file al dictionary.
        /// </summary>
        /// <param name="trackList">Tracklist di cui occorre impostare il suo valore. Lo slot iniziale è 1.</param>
        /// <exception cref="InvalidDataException">Se non esiste il file selezionato</exception>
        public void SetWaveFileSource(string[] trackList)
        {
            // trackList holds the 5 default slots first and then the user ones, so it needs at
            // least 13 entries; a shorter array throws IndexOutOfRangeException. Empty slots must
            // be String.Empty, because a null entry fails File.Exists and throws
            // InvalidDataException.
            if (trackList == null)
            {
                throw new ArgumentNullException("Track list vuota");
            }

            // ciclo la track list saltando le tracce di default e inserendo
            // le sole tracce audio di tipo user
            for (int i = 0; i < this._sourceList.Length; i++)
            {
                // User slot i comes from trackList[i + 5], so the first 5 entries are skipped.
                this._sourceList[i] = trackList[i + ISDManager.VP_MAX_DEFAULT_TRACK];

                // sollevo un'eccezione se il file non dovrebbe esistere
                if (this._sourceList[i] != String.Empty)
                {
                    if (!File.Exists(this._sourceList[i]))
                    {
                        throw new InvalidDataException("Il file " + this._sourceList[i] + " non esiste");
                    }
                }
            }
        }

        /// <summary>
        /// Sorgente sulle macro da scrivere nel file mem
        /// </summary>
        /// <param name="VMtable"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void SetVoiceMacroTable(List<ISDVoiceMacro> VMtable)
        {
            // An empty list passes here, but CreateFileMem reads _vmTable[0], so building an image
            // needs at least one macro.
            if (VMtable == null)
            {
                throw new ArgumentNullException("La tabella delle macro può essere vuota ma non null.");
            }

            // Stored by reference, so later changes to the caller's list reach CreateFileMem.
            this._vmTable = VMtable;
        }

        /// <summary>
        /// Crea un file mem contenente le tracce audio, il dat di progetto e le macro di sintesi.
        /// </summary>
        /// <exception cref="ArgumentNullException">Se la lista delle tracce o la tabella delle macro sono nulle</exception>
        /// <returns>restituisce il nome del file caricabile in cella output, null in caso di errore</returns>
        public string CreateFileMem()
        {
            // The steps below run in this order: native init, tone and track compression, dat
            // creation, download-file build, managed rewrite of the first 4096 bytes, then the
            // section fix-up.
            if (this._sourceList == null)
            {
                throw new ArgumentNullException("Lista audio vuota.");
            }

            if (this._vmTable == null)
            {
                throw new ArgumentNullException("La tabella delle macro può essere vuota ma non null.");
            }

            // resituisce il nome del file mem creato
            string binNameOutput = String.Empty;

            // risultato dell'operazione andata a buon fine o no
            int result = -1;

            // Recupero i puntatori alle librerie e alle funzioni
            IntPtr dll = NativeMethods.LoadLibrary(Path.Combine(Application.StartupPath, "EP3.dll"));
            IntPtr createPtr = NativeMethods.GetProcAddress(dll, "CreateEP3");
            ISDManager.CreateEP3 create = (CreateEP3)Marshal.GetDelegateForFunctionPointer(createPtr, typeof(CreateEP3));        
            IntPtr killPtr = NativeMethods.GetProcAddress(dll, "DestroyEP3");
            ISDManager.DestroyEP3 kill = (DestroyEP3)Marshal.GetDelegateForFunctionPointer(killPtr, typeof(DestroyEP3));        
            IntPtr initPtr = NativeMethods.GetProcAddress(dll, "EP3Init");
            ISDManager.EP3Init amrInit = (EP3Init)Marshal.GetDelegateForFunctionPointer(initPtr, typeof(EP3Init));
            IntPtr compressPtr = NativeMethods.GetProcAddress(dll, "EP3CompressVoice");
            ISDManager.EP3CompressVoice amrSintonia = (EP3CompressVoice)Marshal.GetDelegateForFunctionPointer(compressPtr, typeof(EP3CompressVoice));
            IntPtr createDownloadFile2 = NativeMethods.GetProcAddress(dll, "EP3CreateDownloadFile2");
            ISDManager.EP3CreateDownloadFile2 createDownload = (EP3CreateDownloadFile2)Marshal.GetDelegateForFunctionPointer(createDownloadFile2, typeof(EP3CreateDownloadFile2));
            // On both the normal and the catch path, the handle is released with DestroyEP3 before
            // FreeLibrary. The delegates point into the loaded library and cannot be called once
            // it is freed.
            IntPtr ptr = create();

            AppConfig app = new AppConfig();
            
            // configurazione inizializzazione
            // queste directory vengono lette come parametro nella creazione del file mem
            int strucSize = Marshal.SizeOf(app);
            // The library reads these folders and writes its mem file to MemFileName, which is
            // read back further down.
            app.ProjectDir = this.WorkingFolder;
            app.ResampleDir = this.WorkingFolder + @"\wav";
            app.BinDir = this.WorkingFolder + @"\bin";
            app.MemFileName = this.WorkingFolder + @"\" + ISD_FILE_NAME;
            app.ClkCfg = '"';
            // 2.048 * 1000 * 1000 = 2,048,000, and 8 * 1000 = 8000.
            app.Fclk = 2.048 * 1000 * 1000;
            app.Fs = 8 * 1000;
            app.IntMem = MT_MSG;

            strucSize = Marshal.SizeOf(app);
            amrInit(ptr, ref app);

            // inserite il primo messaggio di sistema, che deve sempre avere
            // il path base (0 dello slot degli rm nel sistema) al file "tono1000hz.bin"
            GetResource("tono1000hz", Path.Combine(this.WorkingFolder, @"src\tono1000hz.wav"));

            // The tone wav extracted just above must exist in src before EP3CompressVoice reads
            // it. This entry (Num 0) is the only one in messageEntryList.
            List<AppVPEntry> messageEntryList = new List<AppVPEntry>();
            AppVPEntry firstPath = new AppVPEntry();
            firstPath.Num = 0;
            firstPath.WavFile = Path.Combine(this.WorkingFolder, @"src\tono1000hz.wav");
            firstPath.Size = 0;
            firstPath.SRCode = SAMPLE_RATE;
            firstPath.CompType = 24;

            // 256-character buffers for the names the library writes back. compName is preloaded
            // with the target .bin path.
            StringBuilder wavout = new StringBuilder(256);
            StringBuilder compName = new StringBuilder(256);
            compName.Insert(0, Path.Combine(this.WorkingFolder, @"bin\tono1000hz.bin"));
            UInt32 size = 0;
            // size receives the compressed length from the library.
            amrSintonia(firstPath.WavFile, wavout, compName, ref size, firstPath.SRCode, firstPath.CompType);
            firstPath.WavOut = wavout.ToString();
            firstPath.CompName = compName.ToString();
            firstPath.Size = size;
            firstPath.MessageType = MT_WAV;
            // messageEntryList is passed as the first table of EP3CreateDownloadFile2
            // (NumOfVP/AVPtable), and vpEntryList as the second (NumOfRM/ARMtable).
            messageEntryList.Add(firstPath);

            // inserisco qui i primi 13 slot di messaggi
            // rm(0) slot 5+8 corrispondenti alle stelle nelle tracce

            // create DAT file project
            List<AppVPEntry> vpEntryList = new List<AppVPEntry>();
            // WriteDat reads _sourceList and _vmTable, so both must be set before this. It writes
            // the track names that GetMessageNames later reads.
            WriteDat(Path.Combine(this.WorkingFolder, @"dat\file.dat"));

            // preparazione del dat
            AppVPEntry dat = new AppVPEntry();
            dat.Num = 0;
            dat.WavFile = Path.Combine(this.WorkingFolder, @"dat\file.dat");
            dat.CompName = Path.Combine(this.WorkingFolder, @"bin\file.bin");
            // 4096 matches the 0x1000-byte buffer that WriteDat writes.
            dat.Size = 4096;
            dat.SRCode = SAMPLE_RATE;
            dat.CompType = MT_DAT;
            dat.MessageType = MT_DAT;
            // The dat takes Num 0, so user tracks use Num 1 to 8.
            vpEntryList.Add(dat);

            // imposto i nomi delle tracce audio da DSP
            // considerano anche quelle da default
            for (int j = 0; j < _sourceList.Length; j++)
            {
                // Empty slots still get an entry, so vpEntryList always holds 9 entries: the dat
                // plus 8 slots.
                if (_sourceList[j] == String.Empty)
                {
                    // imposto slot vuoto se non ho track audio user
                    AppVPEntry emptyEntry = new AppVPEntry();
                    emptyEntry.Num = j + 1;
                    emptyEntry.WavFile = "";
                    // Named after the slot index, e.g. bin\3.bin for slot 3.
                    emptyEntry.CompName = this.WorkingFolder + @"\bin\" + j + ".bin";
                    emptyEntry.Size = 4096;
                    emptyEntry.SRCode = SAMPLE_RATE;
                    emptyEntry.CompType = MT_DAT;
                    emptyEntry.MessageType = MT_MSG;
                    vpEntryList.Add(emptyEntry);
                }
                else
                {
                    AppVPEntry entry = new AppVPEntry();
                    entry.Num = j + 1;

                    // sorgente file audio
                    entry.WavFile = _sourceList[j];
                    entry.Size = 0;
                    entry.SRCode = SAMPLE_RATE;
                    entry.CompType = MT_DAT;
                    wavout = new StringBuilder(256);
                    compName = new StringBuilder(256);
                    // The .bin name comes from the source file name without extension. Two sources
                    // with the same name in different folders therefore write the same .bin.
                    compName.Insert(0, Path.Combine(this.WorkingFolder, @"bin\" + Path.GetFileNameWithoutExtension(_sourceList[j]) + ".bin"));
                    size = 0;
                    // carica ogni file in slot e calcola la sua durata
                    amrSintonia(entry.WavFile, wavout, compName, ref size, entry.SRCode, entry.CompType);
                    entry.WavOut = wavout.ToString();
                    entry.CompName = compName.ToString();
                    entry.Size = size;
                    entry.MessageType = MT_WAV;
                    vpEntryList.Add(entry);
                }
            }

            // risultato normale se è uguale a 0
            try
            {
                // Macros are not passed to the library (count 0, null); they are appended to the
                // managed data section below. A result of 0 is normal. A negative result is turned
                // into an exception only after Leda.mem has been written.
                result = createDownload(messageEntryList.Count, messageEntryList.ToArray(),
                                     vpEntryList.Count, vpEntryList.ToArray(),
                                     0, null);
            }
            catch
            {
                // If the native call throws, the library is freed and null is returned, with no
                // mem file written.
                kill(ptr);
                NativeMethods.FreeLibrary(dll);
                return null;
            }
            
            kill(ptr);
            NativeMethods.FreeLibrary(dll);

            // calcolo dimensione del nuovo file
            if (!File.Exists(this.WorkingFolder + @"\" + ISD_FILE_NAME))
                return null;

            // A missing or empty library output means the build failed, so null is returned.
            FileInfo fi2 = new FileInfo(this.WorkingFolder + @"\" + ISD_FILE_NAME);
            if (fi2.Length == 0)
                return null;

            // recupera le info vp
            // estra solo le due sezioni relative a EP3 e PRO3
            MemVPSection mvps = MemUtilities.GetMemVPSection(GetResourceMem(), 7, 12);

            // lunghezze
            List<MemAddress> len = new List<MemAddress>();
            // The VP data and address ranges come from the embedded "Leda" resource, not from the
            // file just built. Here the range list is copied as MemAddress values.
            for (int i = 0, c = mvps.MemAddressList.Count; i < c; i++)
            {
                len.Add(new MemAddress((uint)mvps.MemAddressList[i].StartAddr, (uint)mvps.MemAddressList[i].EndAddr));
            }

            // calcolo lunghezze delle voice macro
            List<MemAddress> vm_len = new List<MemAddress>();

            // get lunghezza voice macro
            int vm_count = _vmTable.Count;
            // Macros are laid out back to back right after the last VP range. E.g. a last EndAddr
            // of 0x1FFF and macro lengths 10 and 6 give 0x2000-0x2009 and 0x200A-0x200F. Both len
            // and _vmTable must be non-empty.
            int precBound = len[len.Count - 1].EndAddr + 1;
            vm_len.Add(new MemAddress((uint)precBound, (uint)(precBound + _vmTable[0].VoiceMacroEntry.Length - 1)));
            for (int i = 1; i < vm_count; i++)
            {
                int lastIndex = vm_len.Count - 1;
                vm_len.Add(new MemAddress((uint)(vm_len[lastIndex].EndAddr + 1), (uint)(vm_len[lastIndex].EndAddr + 1 + _vmTable[i].VoiceMacroEntry.Length - 1)));
            }

            // scrivi header
            byte[] header = MemUtilities.GetHeader();

            List<byte> dataSection = new List<byte>();

            // scrivi indirizzi puntatori in offset 1 - iscrivi le lunghezze
            List<byte> addrMemVpStruc = new List<byte>();
            // Address table order: all macro ranges first, then the VP ranges, each written as
            // start bytes followed by end bytes.
            for (int i = 0; i < vm_len.Count; i++)
            {
                addrMemVpStruc.AddRange(vm_len[i].StartAddrByte);
                addrMemVpStruc.AddRange(vm_len[i].EndAddrByte);
            }

            for (int i = 0; i < len.Count; i++)
			{
                addrMemVpStruc.AddRange(len[i].StartAddrByte);
                addrMemVpStruc.AddRange(len[i].EndAddrByte);
			}

            // scrivo i pezzi del file

            // avvicendo il padding di 255
            dataSection.AddRange(addrMemVpStruc);

            byte[] padfirstvp = { 0, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0 };
            dataSection.AddRange(padfirstvp);

            // scrivo VP
            dataSection.AddRange(mvps.MemVP);

            // scrivo VM
            for (int i = 0; i < _vmTable.Count; i++)
            {
                // Same order as vm_len, so each macro sits at the address written for it.
                dataSection.AddRange(_vmTable[i].VoiceMacroEntry);
            }

            // scrivo label version
            // iscrivi VER e DATE FW
            string dateVER = DateTime.Now.ToString("MM/dd/yyyy");
            // versione fija a 151
            string concat = "ISD-VPE Ver 151.0023 " + dateVER + " ";
            byte[] asByteArray = Encoding.UTF8.GetBytes(concat);
            // The label is the last content. The loop after it adds 0xFF until dataSection.Count +
            // 17 is a multiple of 4096; e.g. 1000 bytes get 3079 more. header[1] is then set to 34
            // + vpEntryList.Count - 1, which is 42 with the 9 entries built above.
            dataSection.AddRange(asByteArray);

            // messa a 255 dei byte rimanenti                
            while ((dataSection.Count + 17) % 4096 != 0)
            {
                dataSection.Add(0xff);
            }

            // aggiorna header
            // offset tail
            header[1] = (byte)(34 + vpEntryList.Count - 1);

            //
            // inietta la parte con le iscrizioni del path di programma
            //            
            byte[] ep3File = null;
            
            try
            {
                ep3File = File.ReadAllBytes(app.MemFileName);
            }
            catch(System.IO.IOException)
            {
                FileInfo fi = new FileInfo(app.MemFileName);
                // ReadAllBytes fails while another handle has the file open for writing. Opening
                // with FileShare.ReadWrite lets this read succeed in that case.
                using (FileStream fs = File.Open(app.MemFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        ep3File = br.ReadBytes((int)fi.Length);
                    }
                }
            }
            catch
            {
                return null;
            }
            
            // la prima Lfase è di 4096
            List<byte> tail = new List<byte>();
            // The library's first 0x1000 bytes are dropped; the header plus dataSection take their
            // place.
            for (int i = 0; i < ep3File.Length; i++)
            {
                if (i >= 0x1000)
                {
                    tail.Add(ep3File[i]);
                }
            }

            // Output is the header, the data section, then the library bytes from 0x1000 on. More
            // than 0x200000 (2,097,152) bytes throws.
            List<byte> output = new List<byte>();
            output.AddRange(header);
            output.AddRange(dataSection);
            output.AddRange(tail.ToArray());

            // Check sulla lunghezza del file
            if (output.Count > 0x200000)
            {
                throw new Exception("File mem risultante troppo grande.");
            }

            // fix adressing del settore di invio messaggi
            // sommare a ogni inizio di messaggio 32 + WAVHEAD
            for (int i = 0; i < output.Count; i++)
            {
                // From RM_1_ADDR on, the 16-bit little-endian value at +3/+4 of every 0x1000
                // boundary is raised by 32. RM_1..RM_8 are changed only when their track slot is
                // filled; later boundaries always are. E.g. bytes 0x10, 0x02 (0x0210) become 0x30,
                // 0x02 (0x0230). A value above 0xFFDF wraps, because only the low 16 bits are
                // stored.
                if (i >= RM_1_ADDR)
                {

                    switch (i)
                    {
                        case RM_1_ADDR:
                        case RM_2_ADDR:
                        case RM_3_ADDR:
                        case RM_4_ADDR:
                        case RM_5_ADDR:
                        case RM_6_ADDR:
                        case RM_7_ADDR:
                        case RM_8_ADDR:
                            // incremento header tutte le tracce che non sono vuote
                            if (this._sourceList[(i - RM_1_ADDR) / 0x1000] != string.Empty)                            
                            {
                                int n = (output[i + 4] << 8) + output[i + 3];
                                //Faccio il conto pari in offset dato dal wav head per la formattazione
                                n += 32;
                                output[i + 3] = (byte)(n & 0x000000ff);
                                output[i + 4] = (byte)((n & 0x0000ff00) >> 8);
                            }
                            break;

                        default:
                            if (i % 0x1000 == 0)
                            {
                                int n = (output[i + 4] << 8) + output[i + 3];
                                //Faccio il conto pari in offset dato dal wav head per la formattazione
                                n += 32;
                                output[i + 3] = (byte)(n & 0x000000ff);
                                output[i + 4] = (byte)((n & 0x0000ff00) >> 8);
                            }
                            break;
                    }
                }
            }

            // output[0] is header[0] from MemUtilities.GetHeader, so this rejects a header that
            // does not start with 0xCF.
            if (output[0] != 0xcf)
            {
                throw new FormatException("il file mem deve avere primo byte sempre a 0xCF");
            }

            binNameOutput = Path.Combine(this.WorkingFolder, MEM_FILE_NAME);
            try
            {
                File.WriteAllBytes(binNameOutput, output.ToArray());
            }
            catch
            {
                return null;
            }

            if (result < 0)
            {
                throw new Exception("Problema di libreria EP3.");
            }

            return binNameOutput;
        }

        /// <summary>
        /// Estrae la risorsa e la salva come file se il nome della risorsa corrisponde al nome passato.
        /// </summary>
        public static void GetResource(string resourceName, string outputResourceName)
        {
            // Every resource named resourceName is written out. If none matches, nothing is
            // written and the target file keeps its previous state. The matching resource must be
            // stored as a stream, since its value is cast to Stream.
            Assembly assembly = Assembly.GetExecutingAssembly();

            Stream resourceFile = assembly.GetManifestResourceStream("GalleRex.Browsers.Properties.Resources.resources");

            // Get an IResourceReader to read the assembly's resources.
            IResourceReader rr = new ResourceReader(resourceFile);

            // Enumerate the resources.
            foreach (DictionaryEntry d in rr)
            {
                if ((string)d.Key == resourceName)
                {
                    Stream s1 = (Stream)d.Value;
                    Stream s2 = File.Create(outputResourceName);
                    EP3Manager.CopyStream(s1, s2);
                    s1.Close();
                    s1.Dispose();
                    s2.Close();
                    s2.Dispose();
                }
            }
        }

        /// <summary>
        /// Recupero il file mem da resource
        /// </summary>
        /// <returns>byte[] se trovato. null se non esiste</returns>
        private static byte[] GetResourceMem()
        {
            // Returns the "Leda" resource only if it is stored as a byte array; otherwise returns
            // null.
            Assembly assembly = Assembly.GetExecutingAssembly();

            Stream resourceFile = assembly.GetManifestResourceStream("GalleRex.Browsers.Properties.Resources.resources");

            // Get an IResourceReader to read the assembly's resources.
            IResourceReader rr = new ResourceReader(resourceFile);

            // Enumerate the resources.
            foreach (DictionaryEntry d in rr)
            {
                if ((string)d.Key == "Leda")
                {
                    if (d.Value is byte[])
                    {
                        return (byte[])d.Value;
                    }
                }
            }

            return null;
        }

        private static void CreateEmptyFile(string filename)
        {
            File.Create(filename).Dispose();
        }

        /// <summary>
        /// Layout of the 4096-byte dat, with 32-byte slots: version text at 0 (112 bytes), build
        /// time at 112, dashes at 144, 8 track names at 176 (0xB0), dashes at 432, user macro names
        /// at 464 (0x1D0). Bytes below version.Length + 640 = 752 are zero and the rest are 0xFF.
        /// 752 equals DAT_PROJECT_END_ADDR - DAT_PROJECT_START_ADDR.
        /// </summary>
        private void WriteDat(string datFile)
        {
            byte[] datamem = new byte[0x1000];

            byte[] version = Encoding.ASCII.GetBytes(ISD_VERSION);
            
            for (int i = 0; i < datamem.Length; i++)
            {
                if (i < version.Length + 640)
                {
                    datamem[i] =0; 
                }
                else
                    datamem[i] = 255;
            }
           
            //faccio proseguire il file dopo i byte che formano i caratteri
            for (int i = 0; i < version.Length; i++)
            {
                datamem[i] = version[i];
            }

            //scrivo la data di creazione dopo la versione
            int c = version.Length;
            byte[] b;
            string date;
            // GetSyntTimestamp reads this back at fixed offsets (year 0x70, month 0x75, and so
            // on), so the field widths must stay as in this format. The hour is HH, so the AM/PM
            // text is never read.
            date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss tt");
            b = Encoding.ASCII.GetBytes(date);
            Buffer.BlockCopy(b, 0, datamem, c, b.Length);

            //C = 144
            c += 32;
            //scrivo -- dopo 32
            date = DateTime.Now.ToString("--------------------------------");
            // A custom format made only of '-' returns those characters unchanged, so this writes
            // 32 dashes.
            b = Encoding.ASCII.GetBytes(date);
            Buffer.BlockCopy(b, 0, datamem, c, b.Length);
            c += 32;

            //TRACK NAME
            for (int i = 0; i < _sourceList.Length; ++i)
            {
                // An empty slot gives an empty name and leaves 32 zero bytes, which GetNames reads
                // back as "". Names are cut to 32 bytes, so a longer one stays in its own slot.
                // Characters outside ASCII are written as '?'.
                date = Path.GetFileNameWithoutExtension(_sourceList[i]);
                b = Encoding.ASCII.GetBytes(date);
                Buffer.BlockCopy(b, 0, datamem, c, Math.Min(b.Length, TRACKNAME_MAXDIMENSION));
                c += 32; //metto 32 di distanza
            }

            //scrivo -- dopo i track name
            date = DateTime.Now.ToString("--------------------------------");
            b = Encoding.ASCII.GetBytes(date);
            Buffer.BlockCopy(b, 0, datamem, c, b.Length);
            c += 32;

            //voice macro name
            for (int i = 0; i < _vmTable.Count; i++)
            {
                // The first 3 macros are defaults and get no name slot; GetMacroNames returns ""
                // for them.
                if (i >= ISDManager.VM_MAX_DEFAULT_MACRO)
                {
                    date = Path.GetFileNameWithoutExtension(_vmTable[i].Tag);
                    // A "[ nd ]" tag leaves its slot zeroed. The slot is still consumed, so later
                    // names keep their offsets.
                    if (date != "[ nd ]")
                    {
                        b = Encoding.ASCII.GetBytes(date);
                        Buffer.BlockCopy(b, 0, datamem, c, b.Length);
                    }

                    c += 32;
                }
            }

            File.WriteAllBytes(datFile, datamem);
        }

        /// <summary>
        /// Recupera i nomi dei slot di messaggi caricati nel DSP dal file
        /// dat.
        /// </summary>
        /// <param name="datfile">Array di bytes in cui c'è il dat file già caricato</param>
        /// <returns>Null in caso di errore. la lista con i nomi delle messaggi in senso dello slot.</returns>
        public static string[] GetMessageNames(byte[] datfile)
        {
            // 0xB0 = 176, i.e. version (112) + time (32) + dashes (32). The result has 5 empty
            // default names, then 8 names read from the dat.
            return GetNames(datfile, 0xB0, ISDManager.VP_MAX_DEFAULT_TRACK, ISDManager.VP_MAX_USER_TRACK);
        }

        /// <summary>
        /// Recupera i nomi degli slot di macro di sintesi nel DSP dal dat
        /// </summary>
        /// <param name="datfile">Array di bytes in cui c'è il dat file già caricato</param>
        /// <returns>Null in caso di errore. la lista dei nomi delle macro in senso dello slot</returns>
        public static string[] GetMacroNames(byte[] datfile)
        {
            // stesso concetto di GetMessageNames
            return GetNames(datfile, 0x1D0, ISDManager.VM_MAX_DEFAULT_MACRO, ISDManager.VM_MAX_USER_MACRO);
        }

        /// <summary>
        /// Returns the build time written by WriteDat as "dd/MM/yyyy HH:mm:ss". Returns " ? " when
        /// the byte at 0x11 is 0xFF. Returns null for a short file, a byte below 50 at 0x11, or
        /// fields that don't parse to a valid date. The separators between fields are skipped, so
        /// any separator character is accepted.
        /// </summary>
        public static string GetSyntTimestamp(byte[] datfile)
        {
            if (datfile == null)
                // il file deve esistere!
                return null;

            if (datfile.Length == 0)
                // il file ha lunghezza 0
                return null;

            if (datfile.Length < ISDManager.DAT_PROJECT_END_ADDR - ISDManager.DAT_PROJECT_START_ADDR)
                // il file non è IDS
                return null;

            byte vercount = datfile[0x11];
            byte testcount = datfile[0x13];

            if (vercount < 50)
                return null;
            if (vercount == 0xff)
                return " ? ";

            try
            {
                // nel caso ci sia un eccezione butto già sul try.
                int year = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x70, 4)));
                int month = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x75, 2)));
                int day = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x78, 2)));
                int hour = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x7B, 2)));
                int minute = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x7E, 2)));
                int second = int.Parse(Encoding.UTF8.GetString(MemUtilities.SubArray(datfile, 0x81, 2)));

                DateTime date = new DateTime(year, month, day, hour, minute, second);                
                return date.ToString("dd/MM/yyyy HH:mm:ss");
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Recupera i nomi delle tracce o delle macro in base all'indirizzo di partenza dentro il file dat.
        /// </summary>
        /// <param name="datfile">File di progetto dat</param>
        /// <param name="startAddr">Indirizzo di partenza</param>
        /// <param name="countDefault">Numero di elementi default</param>
        /// <param name="countUser">Numero di elementi utente</param>
        /// <returns>null in caso di eccezione di lettura vuota o non valida. array con la lista</returns>
        private static string[] GetNames(byte[] datfile, int startAddr, int countDefault, int countUser)
        {
            // Returns countDefault empty strings followed by countUser names read from consecutive
            // 32-byte slots, e.g. 3 + 9 = 12 entries for macros.
            if (datfile == null)
                // il file deve esistere!
                return null;

            if (datfile.Length == 0)
                // il file ha lunghezza 0
                return null;

            // 752 bytes cover the furthest read, 0x1D0 + 9 * 32 = 752.
            if (datfile.Length < ISDManager.DAT_PROJECT_END_ADDR - ISDManager.DAT_PROJECT_START_ADDR)
                // il file non è IDS
                return null;

            byte vercount = datfile[0x11];

            // se file ver = 0xff oppure inferiore a 50 il file non è valido
            if (vercount < 50)
                return null;
            else if (vercount == 0xff)
                return null;

            List<string> vpNameList = new List<string>();
            // inserisco un nome vuoto per ciascun elemento di default
            for (int i = 0; i < countDefault; i++)
            {
                vpNameList.Add("");
            }

            // Carico i nomi dei messaggi dal dat
            int nameAddr = startAddr;

            for (int i = 0; i < countUser; i++)
            {
                byte[] bname = MemUtilities.SubArray(datfile, nameAddr, ISDManager.TRACKNAME_MAXDIMENSION);

                string name = Encoding.UTF8.GetString(bname);
                // The zero padding is stripped, so a short name comes back without trailing nulls.
                name = name.Replace("\0", "");

                vpNameList.Add(name);

                // prossimo nome della traccia di dimensioni 32
                nameAddr += ISDManager.TRACKNAME_MAXDIMENSION;
            }

            return vpNameList.ToArray();
        }
    }

}
