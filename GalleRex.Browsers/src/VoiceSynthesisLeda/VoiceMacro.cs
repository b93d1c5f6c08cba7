using System;
using System.Collections.Generic;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Forms.Wizard;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    /// <summary>
    /// Contiene una lista di comandi VM in formato ISD4002
    /// </summary>
    public class VoiceMacro
    {
        public const string DEFAULT_NAME = "[ nd ]";

        private string _name = DEFAULT_NAME;

        /// <summary>
        /// Command order is the play order and takes part in Equals.
        /// </summary>
        private List<IVoiceMacroCommand> _vm = new List<IVoiceMacroCommand>();

        public VoiceMacro()
        {
            Name = DEFAULT_NAME;
        }

        /// <summary>
        /// Clone di un oggetto
        /// </summary>
        public VoiceMacro Clone()
        {
            VoiceMacro newVoiceMacro = new VoiceMacro();
            newVoiceMacro.Name = this.Name;
            
            for (int i = 0; i < this.Count; i++)
            {
                // Each command is cloned, so editing the copy leaves this macro unchanged.
                newVoiceMacro.AddCmd(this.GetItem(i).Clone());
            }

            return newVoiceMacro;
        }

        /// <summary>
        /// Tutti i valori vuoti o solo spazi vengono sostituiti dal valore di default
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Empty or whitespace-only names are stored as DEFAULT_NAME, so Name is never
                // blank after a set.
                if (value == string.Empty)
                    _name = DEFAULT_NAME;
                else if (value.Trim() == string.Empty)
                    _name = DEFAULT_NAME;
                else
                    _name = value;
            }
        }

        /// <summary>
        /// Se il nome è di default non è valido
        /// </summary>
        public bool IsValidName
        {
            get
            {
                // A name equal to DEFAULT_NAME is invalid, including one typed literally as "[ nd
                // ]".
                if (_name == DEFAULT_NAME)
                    return false;
                if (_name.Trim() == string.Empty)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Numero di elementi della lista
        /// </summary>
        public int Count
        {
            get { return _vm.Count; }
        }

        /// <summary>
        /// Indica se la lista ha nessun elemento
        /// </summary>
        public bool IsEmpty
        {
            get { return (Count == 0); }
        }

        /// <summary>
        /// Recupera l'elemento richiesto. Se l'elemento non esiste restituisce null
        /// </summary>
        public IVoiceMacroCommand GetItem(int index)
        {
            try
            {
                // An index out of range returns null instead of throwing.
                return _vm[index];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Recupera la stringa dell'elemento richiesto. Se l'elemento non esiste restituisce null
        /// </summary>
        public string GetItemString(int index)
        {
            try
            {
                return _vm[index].ToString();
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Aggiunge il comando alla fine della lista
        /// </summary>
        public void AddCmd(IVoiceMacroCommand cmd)
        {
            _vm.Add(cmd);
        }

        /// <summary>
        /// Inverte l'ordine degli item fra due posizioni, se sono 
        /// nella lista e non sono uguali
        /// </summary>
        public void Swap(int indexA, int indexB)
        {
            // Invalid or equal indexes leave the list unchanged without error.
            if (_vm.Count < 2)
                return;
            if (indexA == indexB)
                return;
            if ((indexA < 0) || (indexB < 0))
                return;
            if ((indexA >= _vm.Count) || (indexB >= _vm.Count))
                return;

            IVoiceMacroCommand aux;
            aux = _vm[indexA];
            _vm[indexA] = _vm[indexB];
            _vm[indexB] = aux;
        }
        
        /// <summary>
        /// Rimozione dell'item specificato
        /// </summary>
        public void RemoveAt(int index)
        {
            // Unlike GetItem, this throws on an index out of range.
            _vm.RemoveAt(index);
        }


        public override bool Equals(object obj)
        {
            if (!(obj is VoiceMacro))
                return false;

            // Equal macros need the same name and the same commands in the same order.
            if (((VoiceMacro)obj).Name != this.Name)
                return false;

            if (((VoiceMacro)obj).Count != this.Count)
                return false;

            for(int i=0; i<this.Count; i++)
            {
                if (!this.GetItem(i).Equals(((VoiceMacro)obj).GetItem(i)))
                    return false;
            }

            return true;

        }

		/// <summary>
		/// Restituisce la lunghezza in byte della macro.
		/// </summary>
		public int Length {
			get {
				// Sum of command lengths plus one for the closing 0xff. A play and a silence give
				// 3 + 3 + 1 = 7; an empty macro gives 1.
				int tot = 0;
				for(int i = 0; i < Count; i++) {
					IVoiceMacroCommand ivmc = GetItem(i);
					tot += ivmc.Length;
				}
				//sommo uno per il byte finale
				tot += 1;
				return tot;
			}
		}
    }
}
