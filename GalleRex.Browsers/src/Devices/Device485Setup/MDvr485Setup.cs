using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
   /// <summary>
   /// Binary image of the MDVR485 setup. Each section takes the next bytes in the order it is
   /// constructed, so the order in the constructor is the byte layout and has to follow the
   /// firmware structure.
   /// </summary>
   public class MDvr485Setup : ByteArray
   {
      /// La struttura del setup dovrebbe essere una copia di quella del firmware
      /// usata per registrare, in caso cambi, cambiarla anche qua.
      public const uint DVR_MAX_INGRESSI_VIDEO = 32;
      public const uint MAX_INGRESSI_CENTRALE = 1024;
      public const uint MAX_RIVER8 = 128;
      public const uint MAX_RIVER4 = 254;
      public const uint MAX_RIVER2 = 254;
      public const uint MAX_STATUS_RELAY = 4;
      public const uint MAX_USCITE_CMD = 34; // outputs to send to PC (inputs of centralina)
      public const uint USCITE_CMD_NO_OUTPUT = 0xffff;

      /// <summary>
      /// Total size of the image. Both checks in the constructor depend on this value.
      /// </summary>
      public static uint SETUP_SIZE = 1300;

      private ByteElement _MDDVR485Address; // Indirizzo nella rete 485
      private ByteElement _DvrManagerId; // Indica se il firmware č il manager dei DVR
      private ByteElement _DvrId; // L'id del DVR nella rete
      private ByteElement _DvrIngressiVideo; // Il numero di ingressi video riconosciuti
      private BitmapSection _VideolossBmp; // Bitmap di abilitazione segnalazione di videoloss DI OGNI DVR
      private BitmapSection _TriggerBmp; // Bitmap che indica per quali ingressi č richiesta la segnalazione di trigger
      private BitmapSection _MotionBmp; // Bitmap che indica per quali ingressi č richiesta la segnalazione di motion detection
      private BitmapSection _TamperingBmp; // Bitmap che indica per quali ingressi č richiesta la segnalazione di video tampering
      private BitmapSection _POEBmp; // Bitmap che indica per quali ingressi č richiesta la segnalazione di peristente out of environment
      private ByteElement _RiverType; // Type of river
      private BitmapSection _River8Bmp; // Bitmap di abilitazione segnalazione/comando delle RIVER-8
      private BitmapSection _River4Bmp; // Bitmap di abilitazione segnalazione/comando delle RIVER-4
      private BitmapSection _River2Bmp; // Bitmap di abilitazione segnalazione/comando delle RIVER-2
      private MDvrStatusRelayCollection _statusRelay; // I 4 percorsi di programmazione degli status relay
      private ByteIndexedSection _EventToInputCentrale; // gli output dei moduli River con numero di uscite
      // della ccentrale da gestire
      private ByteElement _CmdToLocalInput1; // Input da comandare (uno a testa) qualora sia da segnalare la perdita di comunicazione
      private ByteElement _CmdToLocalInput2; // Input da comandare (uno a testa) qualora sia da segnalare la perdita di comunicazione
      private MDvrOut2CmdMapCollection _OutToCmd; // Output from the alarm panel to change the river status
      private MDvrAlimentazione _alimentazione; // Opzioni per gestire l'alimentazione dell'MDVR485
      private ByteElement _flags; // Tipi di gestione del firmware MDVR485

      public MDvr485Setup(byte[] data)
         : base(data)
      {
         // Multi-byte fields such as the UInt16 elements are read low byte first.
         Endianess = Endianess.LittleEndian;
         // Buffers of any other length are rejected before any section is laid out.
         if (Length != SETUP_SIZE)
            throw new Exception("MDvrSetup size is not valid: expected " + SETUP_SIZE + " bytes, found " + Length + " bytes.");

         _MDDVR485Address = new ByteElement(this, "_MDDVR485Address"); // Indirizzo nella rete 485
         _DvrManagerId = new ByteElement(this, "_DvrManagerId"); // Indica se il firmware č il manager dei DVR
         _DvrId = new ByteElement(this, "_DvrId"); // L'id del DVR nella rete
         _DvrIngressiVideo = new ByteElement(this, "_DvrIngressiVideo"); // Il numero di ingressi video riconosciuti
         // Each video bitmap has one bit per video input, so it takes 32 / 8 = 4 bytes.
         _VideolossBmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO / 8, "_VideolossBmp"); // Bitmap di abilitazione segnalazione di videoloss DI OGNI DVR
         _TriggerBmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO / 8, "_TriggerBmp"); // Bitmap che indica per quali ingressi č richiesta la segnalazione di trigger
         _MotionBmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO / 8, "_MotionBmp"); // Bitmap che indica per quali ingressi č richiesta la segnalazione di motion detection
         _TamperingBmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO / 8, "_TamperingBmp"); // Bitmap che indica per quali ingressi č richiesta la segnalazione di video tampering
         _POEBmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO / 8, "_POEBmp"); // Bitmap che indica per quali ingressi č richiesta la segnalazione di peristente out of environment
         _RiverType = new ByteElement(this, "_RiverType"); // RIVER-8 mode or RIVER-4 mode
         // One bit per RIVER-8 module, 128 / 8 = 16 bytes.
         _River8Bmp = new BitmapSection(this, MAX_RIVER8 / 8, "_River8Bmp"); // Bitmap di abilitazione segnalazione/comando delle RIVER-8
         _River4Bmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO, "_River4Bmp"); // Bitmap di abilitazione segnalazione/comando delle RIVER-4
         _River2Bmp = new BitmapSection(this, DVR_MAX_INGRESSI_VIDEO, "_River2Bmp"); // Bitmap di abilitazione segnalazione/comando delle RIVER-2
         _statusRelay = new MDvrStatusRelayCollection(this, MAX_STATUS_RELAY, "_statusRelay"); // "I 4 percorsi di programmazione degli status relay
         // One byte per alarm-panel input, 1024 bytes in all. A value of 255 in a slot means no
         // event is assigned.
         _EventToInputCentrale = new ByteIndexedSection(this, MAX_INGRESSI_CENTRALE, "_EventToInputCentrale"); // gli output dei moduli River
         _CmdToLocalInput1  = new ByteElement(this,"_CmdToLocalInput1"); // Input da comandare (uno a testa) qualora sia da segnalare la perdita di comunicazione
         _CmdToLocalInput2 = new ByteElement(this,"_CmdToLocalInput2"); // Input da comandare (uno a testa) qualora sia da segnalare la perdita di comunicazione
         _OutToCmd = new MDvrOut2CmdMapCollection(this,MAX_USCITE_CMD,"_OutToCmd");
         _alimentazione = new MDvrAlimentazione(this,"_alimentazione");
         _flags = new ByteElement(this,"_flags");

         // Dummy sinc 
         new ByteIndexedSection(this, 11, "dummy"); // Ridondanza (maledetti!)
         // The 11 padding bytes bring the total to 1300. The tally is 4 single bytes, 5 video
         // bitmaps of 4, the type byte, 16 + 32 + 32 river bitmap bytes, 4 relays of 4, 1024 event
         // slots, 2 input bytes, 34 maps of 4, 5 power bytes and the flags byte. This check fails
         // if any section's size changes without the padding being adjusted.
         if (Length != GetNextSectionOffset())
            throw new Exception("Internal error: MDvrSetup size is " + Length + " bytes, readed " + GetNextSectionOffset() + " bytes.");
      }

      public ByteElement MDDVR485Address { get { return _MDDVR485Address; } }
      public ByteElement DvrManagerId { get { return _DvrManagerId; } }
      public ByteElement DvrId { get { return _DvrId; } }
      public ByteElement DvrIngressiVideo { get { return _DvrIngressiVideo; } }
      public BitmapSection VideolossBmp { get { return _VideolossBmp; } }
      public BitmapSection TriggerBmp { get { return _TriggerBmp; } }
      public BitmapSection MotionBmp { get { return _MotionBmp; } }
      public BitmapSection TamperingBmp { get { return _TamperingBmp; } }
      public BitmapSection POEBmp { get { return _POEBmp; } }
      public MDvrStatusRelayCollection StatusRelay { get { return _statusRelay; } }
      public ByteIndexedSection EventToInputCentrale { get { return _EventToInputCentrale; } }
      public ByteElement CmdToLocalInput1 { get { return _CmdToLocalInput1; } }
      public ByteElement CmdToLocalInput2 { get { return _CmdToLocalInput2; } }
      public MDvrOut2CmdMapCollection OutToCmd { get { return _OutToCmd; } }
      public MDvrAlimentazione Alimentazione { get { return _alimentazione; } }
      public ByteElement Flags { get { return _flags; } }

      public ByteElement RiverType { get { return _RiverType; } }
      public BitmapSection River8Bmp { get { return _River8Bmp; } }
      public BitmapSection River4Bmp { get { return _River4Bmp; } }
      public BitmapSection River2Bmp { get { return _River2Bmp; } }

      /// <summary>
      /// Counts the event slots in use for the module that owns inputIndex. Modules of one type
      /// hold consecutive groups of 2, 4 or 8 slots. For example, River4 with inputIndex 9 checks
      /// slots 8 to 11. Returns 0 for None.
      /// </summary>
      public int RiverEventsNumber(MDvr485Type mDvr485Type, int inputIndex)
      {
         int riverIndex = 0;
         int eventNumber = 0;

         switch (mDvr485Type)
         {
            case MDvr485Type.River2:
               riverIndex = inputIndex / 2;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 2; i++)
               {
                  // 255 marks an empty slot.
                  if (EventToInputCentrale[riverIndex * 2 + i] != 255)
                     eventNumber++;
               }
               break;
            case MDvr485Type.River4:
               riverIndex = inputIndex / 4;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 4; i++)
               {
                  if (EventToInputCentrale[riverIndex * 4 + i] != 255)
                     eventNumber++;
               }
               break;
            case MDvr485Type.River8:
               riverIndex = inputIndex / 8;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 8; i++)
               {
                  if (EventToInputCentrale[riverIndex * 8 + i] != 255)
                     eventNumber++;
               }
               break;
            case MDvr485Type.None:
               break;
         }

         return eventNumber;
      }

      /// <summary>
      /// Uses the same grouping as RiverEventsNumber. Each output in the group counts when a
      /// command map targets it with an event other than 255.
      /// </summary>
      public int RiverCommandsNumber(MDvr485Type mDvr485Type, int outputIndex)
      {
         int riverIndex = 0;
         int cmdNumber = 0;

         switch (mDvr485Type)
         {
            case MDvr485Type.River2:
               riverIndex = outputIndex / 2;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 2; i++)
               {
                  int currRiverOutputIndex = riverIndex * 2 + i;

                  if (HasOutToCmdEvent(currRiverOutputIndex))
                     cmdNumber++;
               }
               break;
            case MDvr485Type.River4:
               riverIndex = outputIndex / 4;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 4; i++)
               {
                  int currRiverOutputIndex = riverIndex * 4 + i;

                  if (HasOutToCmdEvent(currRiverOutputIndex))
                     cmdNumber++;
               }
               break;
            case MDvr485Type.River8:
               riverIndex = outputIndex / 8;
               // verifica che non sia "all bits on".
               for (int i = 0; i < 8; i++)
               {
                  int currRiverOutputIndex = riverIndex * 8 + i;

                  if (HasOutToCmdEvent(currRiverOutputIndex))
                     cmdNumber++;
               }
               break;
            case MDvr485Type.None:
               break;
         }

         return cmdNumber;
      }

      /// <summary>
      /// Scans all 34 maps. If more than one map targets the same output, the last one decides.
      /// Returns false when no map targets the output.
      /// </summary>
      private bool HasOutToCmdEvent(int outputIndex)
      {
         MDvrOut2CmdMap outputFound = null;

         for (int i = 0; i < MAX_USCITE_CMD; i++)
         {
            if (OutToCmd[i].NumeroUscitaCentrale.Value == outputIndex)
               outputFound = OutToCmd[i];
         }

         if (outputFound == null)
            return false;

         //verifica che non sia "all bits on".
         if (outputFound.Evento.Value != 255)
            return true;
         else
            return false;
      }

      /// <summary>
      /// Reset dei bitmap relativi all'action at timeout
      /// </summary>
      /// <param name="index"></param>
      public void ResetRiverBmp(int index)
      {
         // A module's enable bit is cleared only when its group holds exactly one event or command
         // in total. With two or more the bit stays set. Each module type is checked on its own:
         // index 13 touches RIVER-2 module 6, RIVER-4 module 3 and RIVER-8 module 1.
         if(index < MAX_RIVER2 * 2)
            if (RiverEventsNumber(MDvr485Type.River2, index) + RiverCommandsNumber(MDvr485Type.River2, index) == 1)
               River2Bmp[index / 2] = false;

         // For RIVER-4, only indexes below 254 * 4 = 1016 are checked.
         if (index < MAX_RIVER4 * 4)
         if (RiverEventsNumber(MDvr485Type.River4, index) + RiverCommandsNumber(MDvr485Type.River4, index) == 1)
            River4Bmp[index / 4] = false;

         if(index < MAX_RIVER8 * 8)
         if (RiverEventsNumber(MDvr485Type.River8, index) + RiverCommandsNumber(MDvr485Type.River8, index) == 1)
            River8Bmp[index / 8] = false;
      }
   }
}
