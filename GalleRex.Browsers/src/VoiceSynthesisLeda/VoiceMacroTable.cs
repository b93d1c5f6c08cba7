#region Using directives

using System.Collections.Generic;
using System.Text;
using GalleRex.Localization;
using MultiDRX;

#endregion

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    /// <summary>
    /// Rappresenta la tabella delle macro di tipo VoiceMacro.
    /// Il numero di macro per impostazione predefinita è 12
    /// </summary>
    public class VoiceMacroTable
    {
        #region Constants

        /// <summary>
        /// Numero di voice macro di default
        /// </summary>
        public const int VOICE_MACRO_DEFAULT_NUMBER = 3;

        #endregion

        #region Fields

        /// <summary>
        /// Incremented only by AddVM for each macro it accepts; RemoveAt does not change it.
        /// </summary>
        private            int                _counter;
        /// <summary>
        /// Slot positions never shift: AddVM appends, while SetItem and RemoveAt replace entries in
        /// place and never remove them.
        /// </summary>
        private readonly   List<VoiceMacro>   _vm = new List<VoiceMacro>();

        #endregion

        #region Constructors

        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public VoiceMacroTable()
        {
        }

        #endregion 

        #region Properties

        /// <summary>
        /// Ottiene la StringManager corrispondente ad un'istanza di StringManager dell'assembly corrente
        /// </summary>
        public StringManager       StringManager
        {
            // Fetched from the BSLocalization instance on every access, so CreateDefault takes its
            // names and texts in the language that is current when it runs.
            get { return BSLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Ottiene il numero di VoiceMacro nella tabella
        /// </summary>
        public int                Count 
        { 
            get { return _vm.Count; } 
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ottiene una voice macro specificando la posizione dentro la tabella
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public VoiceMacro        GetItem (int index)
        {
            // An index outside 0..Count-1 returns null instead of throwing, so callers must check
            // the result.
            try
            {
                return _vm[index];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Imposta una voice macro nella tabella alla posizione specificata
        /// </summary>
        /// <param name="index">Indice dell'elemento</param>
        /// <param name="vMacro">Voce macro di tipo VoiceMacro da inserire</param>
        public void               SetItem (int index, VoiceMacro vMacro)
        {
            // A null macro is ignored, but an out-of-range index still throws from the list
            // indexer.
            if (vMacro == null) return;

            _vm[index] = vMacro;
        }

        /// <summary>
        /// Aggiunge una voce alle tabelle di tipo VoiceMacro
        /// </summary>
        /// <param name="vMacro">voice macro</param>
        public void             AddVM(VoiceMacro vMacro)
        {
            // Null is skipped and is not counted.
            if (vMacro == null) return;
            _vm.Add(vMacro);
            _counter++;
        }

        /// <summary>
        /// Rimuove una voce all'indice specificato
        /// </summary>
        /// <param name="index">Posizione</param>
        public bool             RemoveAt(int index)
        {
            // Clearing puts a new empty macro in the slot, so Count and the indexes of later
            // macros stay the same. Returns true only when the slot held a non-empty macro. An
            // out-of-range index throws.
            VoiceMacro empty = new VoiceMacro();
            bool result = !this._vm[index].IsEmpty;
            this._vm[index] = empty;
            return result;
        }

        /// <summary>
        /// Crea la configurazione di default
        /// </summary>
        public void             CreateDefault()
        {
            // Builds twelve slots: three named macros, each a text command followed by a silence,
            // then nine empty ones. Entries are appended, so this gives indexes 0 to 11 only when
            // the table starts empty.
            VoiceMacro vm = new VoiceMacro();
            VoiceMacroCommandPlay commandPlay = new VoiceMacroCommandPlay(0);
            commandPlay.Text = StringManager.GetString("SYNT_GALLEREX5");
            VoiceMacroCommandSilence commandSilence = new VoiceMacroCommandSilence(960);
            vm.AddCmd(commandPlay);
            vm.AddCmd(commandSilence);

            VoiceMacro vm_1 = new VoiceMacro();
            VoiceMacroCommandLoop commandLoop = new VoiceMacroCommandLoop(0, 8);
            commandLoop.Text = StringManager.GetString("SYNT_GALLEREX5");
            VoiceMacroCommandSilence commandSilence_1 = new VoiceMacroCommandSilence(608);
            vm_1.AddCmd(commandLoop);
            vm_1.AddCmd(commandSilence_1);

            VoiceMacro vm_2 = new VoiceMacro();
            VoiceMacroCommandPlay commandPlay_2 = new VoiceMacroCommandPlay(0);
            commandPlay_2.Text = StringManager.GetString("SYNT_GALLEREX5");
            VoiceMacroCommandSilence commandSilence_2 = new VoiceMacroCommandSilence(448);
            vm_2.AddCmd(commandPlay_2);
            vm_2.AddCmd(commandSilence_2);

            vm.Name = StringManager.GetString("SYNT_VOICEMACRO3");
            AddVM(vm);
            vm_1.Name = StringManager.GetString("SYNT_VOICEMACRO4");
            AddVM(vm_1);
            vm_2.Name = StringManager.GetString("SYNT_VOICEMACRO5");
            AddVM(vm_2);

            // The empty slots give SetItem fixed positions to overwrite, because SetItem cannot
            // append.
            VoiceMacro vm_3 = new VoiceMacro();
            AddVM(vm_3);
            VoiceMacro vm_4 = new VoiceMacro();
            AddVM(vm_4);
            VoiceMacro vm_5 = new VoiceMacro();
            AddVM(vm_5);
            VoiceMacro vm_6 = new VoiceMacro();
            AddVM(vm_6);
            VoiceMacro vm_7 = new VoiceMacro();
            AddVM(vm_7);
            VoiceMacro vm_8 = new VoiceMacro();
            AddVM(vm_8);
            VoiceMacro vm_9 = new VoiceMacro();
            AddVM(vm_9);
            VoiceMacro vm_10 = new VoiceMacro();
            AddVM(vm_10);
            VoiceMacro vm_11 = new VoiceMacro();
            AddVM(vm_11);
        }

        /// <summary>
        /// Restituisce l'elenco di nomi delle varie macro
        /// </summary>
        /// <returns>Elenco di nomi</returns>
        public string[]     GetNames()
        {
            List<string> names = new List<string>();
            // Produces one entry per slot, with an empty string for a macro without a valid name,
            // so an array index matches a table index.
            for (int i = 0; i < _vm.Count; i++)
                if (_vm[i].IsValidName)
                    names.Add(_vm[i].Name);
                else
                    names.Add(string.Empty);

            return names.ToArray();
        }

        #endregion

        #region Subproperties

        /// <summary>
        /// Ottiene un valore intero indicante la lunghezza della macro-tabella, rappresentata dalla sommatoria delle lunghezze di tutti i comandi presenti in tutte le Voice Macro
        /// </summary>
        public int  Length
        {
            get
            {
                int length = 0;
                // Every slot is summed, including the empty placeholders. GetItem cannot return
                // null here because i stays below Count.
                for (int i = 0; i < Count; i++)
                {
                    VoiceMacro vm = this.GetItem(i);
                    length += vm.Length;
                }
                return length;
            }
        }

        #endregion
    }
}
