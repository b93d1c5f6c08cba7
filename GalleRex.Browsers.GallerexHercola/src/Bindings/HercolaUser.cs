/*
 * Exposes one user slot of a HercolaSetupV8 as bindable properties: name, keypad and proximity
 * codes, flag bits and per-area sector groups, all read and written at the index passed to the
 * constructor. Every property reads or writes the setup data directly, so changes are visible to
 * any other object built over the same setup. The area setters keep the groups consistent. Turning
 * a proposed sector on also turns its permitted sector on, and turning a permitted sector off
 * clears it from the proposed group and all four remote-action groups. The remote-action setters
 * reject any sector that is not permitted. A second instance built over the default setup lets
 * IsBaseOperationModeCompatible compare this user's values with the defaults, or restore them.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using System;

    using GalleRex.Browsers.Devices.ByteArraySections;
    using GalleRex.Localization;

    /// <summary>
    /// No per-user state is kept in the class beyond the default mirror and the combo items;
    /// everything else lives in the setup passed to the base constructor together with the index,
    /// which the members use as SetupData and Index.
    /// </summary>
    internal class HercolaUser : Bindings.HercolaBindingItem
    {
        /// <summary>
        /// Dati di default del prodotto
        /// Utilizzati per le verifiche di compatibilità del modo di funzionamento base.
        /// </summary>
        private HercolaUser _default;
        /// <summary>
        /// Voci della combo contenenti il tipo di codice utente
        /// </summary>
        public StringItem[] UserCodeTypeItems =
            new StringItem[]
            {
                new StringItem(HercolaLocalization.getInstance().StringManager, "lblUserNotAcquired", PitCodeTypes.NotAcquired), 
                new StringItem(HercolaLocalization.getInstance().StringManager, "lblUserPit", PitCodeTypes.Pit), 
                new StringItem(HercolaLocalization.getInstance().StringManager, "lblUserKeypad", PitCodeTypes.Keypad)
            };

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="data">Dati di setup corrente del prodotto</param>
        /// <param name="index">Indice all'interno della lista</param>
        public HercolaUser(HercolaSetupV8 data, int index)
            : this(data, null, index)
        {
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="data">Dati di setup corrente del prodotto</param>
        /// <param name="defaultData">Dati di default del prodotto</param>
        /// <param name="index">Indice all'interno della lista</param>
        public HercolaUser(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index)
            : base(data, index)
        {
            // Only the three-argument constructor with non-null default data builds a mirror;
            // otherwise _default stays null, and IsBaseOperationModeCompatible, which reads it in
            // both accessors, needs an instance that has one.
            if (defaultData != null)
            {
                // The mirror is built with the two-argument constructor, so it gets no mirror of
                // its own and construction does not recurse; it uses the same index, so it reads
                // the same user slot from the default setup.
                _default = new HercolaUser(defaultData, index);
            }
        }

        /// <summary>
        /// Indica se i valori di questo utente hanno metodo di funzionamento base
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            // Returns true only when the six behaviour flags and the area 2 to 4 permitted,
            // proposed, remote and partial-remote arrays all equal the default user's. The area 1
            // arrays, name, codes, BasicMaintenance, NoSMS and the button selections are not
            // compared. The checks run in order and stop at the first difference.
            get
            {
                // The flags are compared first, so a mismatch there returns before any area array
                // is built.
                if (this.EnablePartialization != this._default.EnablePartialization) return false;
                if (this.EnableUserAuthManagement != this._default.EnableUserAuthManagement) return false;
                if (this.DenyArmAuth != this._default.DenyArmAuth) return false;
                if (this.DenyDisarmAuth != this._default.DenyDisarmAuth) return false;
                if (this.SimplyArmFor6ButtonKeypad != this._default.SimplyArmFor6ButtonKeypad) return false;
                if (this.EnableMaxSecurity != this._default.EnableMaxSecurity) return false;

                // Each array getter builds a fresh array of SectorPerAreaValue elements, so the
                // length check fails only when the two setups report different sector counts per
                // area. Example: with 8 sectors per area, PermittedArea2 reads flat indices 8 to
                // 15, while PermittedArea3 and PermittedArea4 are always all false, so their
                // comparisons pass when both setups use 8.
                if (this.PermittedArea2.Length != this._default.PermittedArea2.Length) return false;
                // Element-wise comparison over the sectors of the area, using the default's array
                // at the same position.
                for (int j = 0; j < this.PermittedArea2.Length; j++)
                {
                    if (this.PermittedArea2[j] != this._default.PermittedArea2[j]) return false;
                }

                if (this.ProposedArea2.Length != this._default.ProposedArea2.Length) return false;
                for (int j = 0; j < this.ProposedArea2.Length; j++)
                {
                    if (this.ProposedArea2[j] != this._default.ProposedArea2[j]) return false;
                }

                if (this.PermittedArea3.Length != this._default.PermittedArea3.Length) return false;
                for (int j = 0; j < this.PermittedArea3.Length; j++)
                {
                    if (this.PermittedArea3[j] != this._default.PermittedArea3[j]) return false;
                }

                if (this.ProposedArea3.Length != this._default.ProposedArea3.Length) return false;
                for (int j = 0; j < this.ProposedArea3.Length; j++)
                {
                    if (this.ProposedArea3[j] != this._default.ProposedArea3[j]) return false;
                }

                if (this.PermittedArea4.Length != this._default.PermittedArea4.Length) return false;
                for (int j = 0; j < this.PermittedArea4.Length; j++)
                {
                    if (this.PermittedArea4[j] != this._default.PermittedArea4[j]) return false;
                }

                if (this.ProposedArea4.Length != this._default.ProposedArea4.Length) return false;
                for (int j = 0; j < this.ProposedArea4.Length; j++)
                {
                    if (this.ProposedArea4[j] != this._default.ProposedArea4[j]) return false;
                }

                // The remote-action arrays for button groups 1 and 2 follow, then the
                // partial-arming groups, each for the second to fourth area properties.
                if (this.Remote1Area2.Length != this._default.Remote1Area2.Length) return false;
                for (int j = 0; j < this.Remote1Area2.Length; j++)
                {
                    if (this.Remote1Area2[j] != this._default.Remote1Area2[j]) return false;
                }

                if (this.Remote1Area3.Length != this._default.Remote1Area3.Length) return false;
                for (int j = 0; j < this.Remote1Area3.Length; j++)
                {
                    if (this.Remote1Area3[j] != this._default.Remote1Area3[j]) return false;
                }

                if (this.Remote1Area4.Length != this._default.Remote1Area4.Length) return false;
                for (int j = 0; j < this.Remote1Area4.Length; j++)
                {
                    if (this.Remote1Area4[j] != this._default.Remote1Area4[j]) return false;
                }

                if (this.Remote2Area2.Length != this._default.Remote2Area2.Length) return false;
                for (int j = 0; j < this.Remote2Area2.Length; j++)
                {
                    if (this.Remote2Area2[j] != this._default.Remote2Area2[j]) return false;
                }

                if (this.Remote2Area3.Length != this._default.Remote2Area3.Length) return false;
                for (int j = 0; j < this.Remote2Area3.Length; j++)
                {
                    if (this.Remote2Area3[j] != this._default.Remote2Area3[j]) return false;
                }

                if (this.Remote2Area4.Length != this._default.Remote2Area4.Length) return false;
                for (int j = 0; j < this.Remote2Area4.Length; j++)
                {
                    if (this.Remote2Area4[j] != this._default.Remote2Area4[j]) return false;
                }

                if (this.RemotePartial1Area2.Length != this._default.RemotePartial1Area2.Length) return false;
                for (int j = 0; j < this.RemotePartial1Area2.Length; j++)
                {
                    if (this.RemotePartial1Area2[j] != this._default.RemotePartial1Area2[j]) return false;
                }

                if (this.RemotePartial1Area3.Length != this._default.RemotePartial1Area3.Length) return false;
                for (int j = 0; j < this.RemotePartial1Area3.Length; j++)
                {
                    if (this.RemotePartial1Area3[j] != this._default.RemotePartial1Area3[j]) return false;
                }

                if (this.RemotePartial1Area4.Length != this._default.RemotePartial1Area4.Length) return false;
                for (int j = 0; j < this.RemotePartial1Area4.Length; j++)
                {
                    if (this.RemotePartial1Area4[j] != this._default.RemotePartial1Area4[j]) return false;
                }

                if (this.RemotePartial2Area2.Length != this._default.RemotePartial2Area2.Length) return false;
                for (int j = 0; j < this.RemotePartial2Area2.Length; j++)
                {
                    if (this.RemotePartial2Area2[j] != this._default.RemotePartial2Area2[j]) return false;
                }

                if (this.RemotePartial2Area3.Length != this._default.RemotePartial2Area3.Length) return false;
                for (int j = 0; j < this.RemotePartial2Area3.Length; j++)
                {
                    if (this.RemotePartial2Area3[j] != this._default.RemotePartial2Area3[j]) return false;
                }

                if (this.RemotePartial2Area4.Length != this._default.RemotePartial2Area4.Length) return false;
                for (int j = 0; j < this.RemotePartial2Area4.Length; j++)
                {
                    if (this.RemotePartial2Area4[j] != this._default.RemotePartial2Area4[j]) return false;
                }

                // Reached only when every compared flag and sector matches the default user.
                return true;
            }
            // Only assigning true has an effect: it copies the default user's six flags and area 2
            // to 4 arrays into this slot through the normal property setters, so their side
            // effects apply.
            set
            {
                // Assigning false returns at once, so a binding that unchecks the option changes
                // nothing.
                if (value == false)
                    return;

                // The flag setters each write a single bit and touch no area groups, so their
                // order among themselves does not matter.
                this.EnablePartialization = this._default.EnablePartialization;
                this.EnableUserAuthManagement = this._default.EnableUserAuthManagement;
                this.DenyArmAuth = this._default.DenyArmAuth;
                this.DenyDisarmAuth = this._default.DenyDisarmAuth;
                this.SimplyArmFor6ButtonKeypad = this._default.SimplyArmFor6ButtonKeypad;
                this.EnableMaxSecurity = this._default.EnableMaxSecurity;

                // Each area's permitted array is written before its proposed array, and all
                // permitted arrays before any remote array. This order matters. A permitted write
                // clears proposed and remote sectors that are now off, and a proposed write can
                // switch permitted sectors on. The remote setters throw on a requested sector that
                // is not permitted, so they need this slot's permissions in place first.
                this.PermittedArea2 = this._default.PermittedArea2;
                // Written after the permitted array, so the default's proposed sectors survive the
                // clearing done by the permitted write.
                this.ProposedArea2 = this._default.ProposedArea2;
                this.PermittedArea3 = this._default.PermittedArea3;
                this.ProposedArea3 = this._default.ProposedArea3;
                this.PermittedArea4 = this._default.PermittedArea4;
                this.ProposedArea4 = this._default.ProposedArea4;

                // Each remote setter checks the requested sectors against the permitted arrays
                // just restored, and throws on a sector that is requested but not permitted
                // without changing that group.
                this.Remote1Area2 = this._default.Remote1Area2;
                this.Remote1Area3 = this._default.Remote1Area3;
                this.Remote1Area4 = this._default.Remote1Area4;
                this.Remote2Area2 = this._default.Remote2Area2;
                this.Remote2Area3 = this._default.Remote2Area3;
                this.Remote2Area4 = this._default.Remote2Area4;

                // The partial-arming groups are restored last, under the same permitted-sector
                // check as the remote groups above.
                this.RemotePartial1Area2 = this._default.RemotePartial1Area2;
                this.RemotePartial1Area3 = this._default.RemotePartial1Area3;
                this.RemotePartial1Area4 = this._default.RemotePartial1Area4;
                this.RemotePartial2Area2 = this._default.RemotePartial2Area2;
                this.RemotePartial2Area3 = this._default.RemotePartial2Area3;
                this.RemotePartial2Area4 = this._default.RemotePartial2Area4;
            }
        }
        /// <summary>
        /// Nome dell'utente
        /// </summary>
        public string Name
        {
            // Reads and writes the Value of the name entry at this user's index; no length or
            // content check is done here.
            get { return this.SetupData.UserName[Index].Value; }
            set { this.SetupData.UserName[Index].Value = value; }
        }
        /// <summary>
        /// Codice utente in formato binario
        /// </summary>
        public byte[] UserCode
        {
            get { return this.SetupData.UserCode[Index]; }
            set
            {
                // A code that VerifyUnique rejects for this index is dropped silently: the setter
                // neither throws nor reports. Callers that need to tell the user should call
                // VerifyUniqueCode first.
                if (this.SetupData.UserCode.VerifyUnique(value, Index))
                {
                    this.SetupData.UserCode[Index] = value;
                }
            }
        }
        /// <summary>
        /// Controlla se esiste già
        /// </summary>
        /// <param name="code">Codice</param>
        /// <returns>True/False</returns>
        public bool VerifyUniqueCode(byte[] code)
        {
            // Uses the same VerifyUnique call as the UserCode setter with this user's index, so a
            // caller can test a code before assigning it.
            return this.SetupData.UserCode.VerifyUnique(code, Index);
        }
        /// <summary>
        /// Cancella il codice utente
        /// </summary>
        public void DeleteUserCode()
        {
            // The keyboard-code enable bit is cleared before the stored code is deleted; through
            // EnableCode this writes false whether or not a code exists.
            this.EnableCode = false;
            // After this, UserCodeExists reports whatever CodeExists returns for the emptied slot.
            this.SetupData.UserCode.DeleteCode(this.Index);
        }
        /// <summary>
        /// Indica se è stato impostato un codice utente
        /// </summary>
        public bool UserCodeExists
        {
            // Asked of the code collection on every read and never cached, so it follows deletions
            // and new codes at once.
            get { return this.SetupData.UserCode.CodeExists(this.Index); }
        }
        /// <summary>
        /// Indica se è stato impostato un codice utente, in formato stringa
        /// </summary>
        public string UserCodeExistsAsString
        {
            get
            {
                // Builds a fresh localized StringItem on each read and returns its text for the
                // yes or no key.
                if (this.UserCodeExists)
                    return new StringItem(HercolaLocalization.getInstance().StringManager, "GNR_Yes").Text;

                return new StringItem(HercolaLocalization.getInstance().StringManager, "GNR_No").Text;
            }
        }
        /// <summary>
        /// Indica se il codice utente impostato è attivo
        /// </summary>
        public bool EnableCode
        {
            // Backed by the KeyboardCodeOn bit of the slow user flags.
            get { return this.SetupData.UserFlagSlow.GetFlag(Index, UserFlagSlow.KeyboardCodeOn); }
            set
            {
                // The enable bit can be turned on only while a code exists. With no code the bit
                // is forced false whatever is assigned. Example: assigning true on an empty slot
                // stores false, and EnableCode then reads false.
                if (UserCodeExists)
                {
                    this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.KeyboardCodeOn, value);
                }
                else
                {
                    this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.KeyboardCodeOn, false);
                }
            }
        }
        /// <summary>
        /// Tipologia di codice, in formato stringa
        /// </summary>
        public string PitCodeTypeAsString
        {
            get
            {
                // Finds the combo entry whose Data equals the current PitCodeType, so the text
                // matches the item a combo over UserCodeTypeItems would select.
                foreach(StringItem si in this.UserCodeTypeItems)
                {
                    if (si.Data.Equals(this.PitCodeType))
                    {
                        si.UpdateText();
                        return si.Text;
                    }
                }

                // Returned when no entry's Data matches the current type.
                return String.Empty;
            }
        }
        /// <summary>
        /// Tipologia di codice "Prossimità/Tastiera/Non Acquisito"
        /// </summary>
        public PitCodeTypes PitCodeType
        {
            // Computed from two fast-flag bits and has no setter. With LearnedCodeFlag off the
            // result is NotAcquired, whatever CodeSelection holds. With it on, CodeSelection set
            // gives Pit and clear gives Keypad.
            get
            {
                if (this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.LearnedCodeFlag))
                {
                    if (this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.CodeSelection))
                        return PitCodeTypes.Pit;
                    else
                        return PitCodeTypes.Keypad;
                }
                else
                {
                    return PitCodeTypes.NotAcquired;
                }
            }
        }
        /// <summary>
        /// Codice di prossimità in formato binario
        /// </summary>
        public byte[] PitCode
        {
            // Raw proximity code bytes for this index; unlike UserCode, the setter writes without
            // a uniqueness check.
            get { return this.SetupData.PitCode[Index]; }
            set { this.SetupData.PitCode[Index] = value; }
        }
        /// <summary>
        /// Cancella il codice di prossimità
        /// </summary>
        public void DeletePitCode()
        {
            // The enable bit is cleared first, then the stored code is deleted, then the learned
            // flag is cleared.
            this.EnablePit = false;
            this.SetupData.PitCode.DeleteCode(this.Index);
            // Clearing LearnedCodeFlag makes PitCodeType read NotAcquired; CodeSelection is left
            // as it was, but it is ignored while this bit is off.
            this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.LearnedCodeFlag, false);
        }
        /// <summary>
        /// Indica se il codice di prossimità impostato è attivo
        /// </summary>
        public bool EnablePit
        {
            // A separate fast-flag bit from LearnedCodeFlag; DeletePitCode clears both.
            get { return this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.EnableLearnedCode); }
            set { this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.EnableLearnedCode, value); }
        }
        /// <summary>
        /// Inserimento negato per guardiano elettronico
        /// </summary>
        public bool DenyArmAuth
        {
            // DenyArmAuth, DenyDisarmAuth, SimplyArmFor6ButtonKeypad and EnableMaxSecurity are
            // each one fast-flag bit at this index, and all four take part in the base-mode
            // comparison and restore.
            get { return this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.DenyArmAuth); }
            set { this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.DenyArmAuth, value); }
        }
        /// <summary>
        /// Codice di disinserimento negato per guardiano elettronico
        /// </summary>
        public bool DenyDisarmAuth
        {
            get { return this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.DenyDisarmAuth); }
            set { this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.DenyDisarmAuth, value); }
        }
        /// <summary>
        /// Semplifica inserimento per tastiere a 6 tasti per guardiano elettronico
        /// </summary>
        public bool SimplyArmFor6ButtonKeypad
        {
            get { return this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.SimplyArmFor6ButtonKeypad); }
            set { this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.SimplyArmFor6ButtonKeypad, value); }
        }
        /// <summary>
        /// Abilita la massima sicurezza
        /// </summary>
        public bool EnableMaxSecurity
        {
            get { return this.SetupData.UserFlagFast.GetFlag(Index, UserFlagFast.EnableMaxSecurity); }
            set { this.SetupData.UserFlagFast.SetFlag(Index, UserFlagFast.EnableMaxSecurity, value); }
        }
        /// <summary>
        /// Manutenzione base
        /// </summary>
        public bool BasicMaintenance
        {
            // BasicMaintenance and NoSMS are slow-flag bits that the base-mode check neither
            // compares nor restores.
            get { return this.SetupData.UserFlagSlow.GetFlag(Index, UserFlagSlow.BasicMaintenance); }
            set { this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.BasicMaintenance, value); }
        }
        /// <summary>
        /// Non attiva notifiche SMS per questo utente
        /// </summary>
        public bool NoSMS
        {
            get { return this.SetupData.UserFlagSlow.GetFlag(Index, UserFlagSlow.NoSmsForArmAndDisarmEvent); }
            set { this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.NoSmsForArmAndDisarmEvent, value); }
        }
        /// <summary>
        /// Permesso utilizzo inserimento parziale per mezzo del prox
        /// </summary>
        public bool EnablePartialization
        {
            // EnablePartialization and EnableUserAuthManagement are slow-flag bits that are both
            // compared and restored by the base-mode check.
            get { return this.SetupData.UserFlagSlow.GetFlag(Index, UserFlagSlow.EnablePartialFromPit); }
            set { this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.EnablePartialFromPit, value); }
        }
        /// <summary>
        /// Permesso funzionalità gestione tabelle utenti
        /// </summary>
        public bool EnableUserAuthManagement
        {
            get { return this.SetupData.UserFlagSlow.GetFlag(Index, UserFlagSlow.EnableUserAuthManagement); }
            set { this.SetupData.UserFlagSlow.SetFlag(Index, UserFlagSlow.EnableUserAuthManagement, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (permesso)
        /// </summary>
        public bool[] PermittedArea1
        {
            // The number passed is the zero-based area, so PermittedArea1 to PermittedArea4 map to
            // areas 0 to 3; true selects the permission group.
            get { return this.GetAreaAsBool(0, true); }
            set { this.SetAreaFromBool(0, true, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (permesso)
        /// </summary>
        public bool[] PermittedArea2
        {
            get { return this.GetAreaAsBool(1, true); }
            set { this.SetAreaFromBool(1, true, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (permesso)
        /// </summary>
        public bool[] PermittedArea3
        {
            get { return this.GetAreaAsBool(2, true); }
            set { this.SetAreaFromBool(2, true, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (permesso)
        /// </summary>
        public bool[] PermittedArea4
        {
            get { return this.GetAreaAsBool(3, true); }
            set { this.SetAreaFromBool(3, true, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (proposto)
        /// </summary>
        public bool[] ProposedArea1
        {
            // Proposed counterparts of the permitted arrays for areas 0 to 3. Turning a proposed
            // sector on here also turns its permitted sector on.
            get { return this.GetAreaAsBool(0, false); }
            set { this.SetAreaFromBool(0, false, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (proposto)
        /// </summary>
        public bool[] ProposedArea2
        {
            get { return this.GetAreaAsBool(1, false); }
            set { this.SetAreaFromBool(1, false, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (proposto)
        /// </summary>
        public bool[] ProposedArea3
        {
            get { return this.GetAreaAsBool(2, false); }
            set { this.SetAreaFromBool(2, false, value); }
        }
        /// <summary>
        /// Associazione del codice utente alle aree (proposto)
        /// </summary>
        public bool[] ProposedArea4
        {
            get { return this.GetAreaAsBool(3, false); }
            set { this.SetAreaFromBool(3, false, value); }
        }
        /// <summary>
        /// Azione del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] Remote1Area1
        {
            // Remote1 reads and writes the button 1 group and Remote2 the button 2 group, for
            // areas 0 to 3. The setters throw if a requested sector is not permitted.
            get { return this.GetAreaRemoteActionAsBool(0, true); }
            set { this.SetAreaRemoteActionFromBool(0, true, value); }
        }
        /// <summary>
        /// Azione del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] Remote1Area2
        {
            get { return this.GetAreaRemoteActionAsBool(1, true); }
            set { this.SetAreaRemoteActionFromBool(1, true, value); }
        }
        /// <summary>
        /// Azione del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] Remote1Area3
        {
            get { return this.GetAreaRemoteActionAsBool(2, true); }
            set { this.SetAreaRemoteActionFromBool(2, true, value); }
        }
        /// <summary>
        /// Azione del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] Remote1Area4
        {
            get { return this.GetAreaRemoteActionAsBool(3, true); }
            set { this.SetAreaRemoteActionFromBool(3, true, value); }
        }
        /// <summary>
        /// Azione del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] Remote2Area1
        {
            get { return this.GetAreaRemoteActionAsBool(0, false); }
            set { this.SetAreaRemoteActionFromBool(0, false, value); }
        }
        /// <summary>
        /// Azione del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] Remote2Area2
        {
            get { return this.GetAreaRemoteActionAsBool(1, false); }
            set { this.SetAreaRemoteActionFromBool(1, false, value); }
        }
        /// <summary>
        /// Azione del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] Remote2Area3
        {
            get { return this.GetAreaRemoteActionAsBool(2, false); }
            set { this.SetAreaRemoteActionFromBool(2, false, value); }
        }
        /// <summary>
        /// Azione del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] Remote2Area4
        {
            get { return this.GetAreaRemoteActionAsBool(3, false); }
            set { this.SetAreaRemoteActionFromBool(3, false, value); }
        }
        /// <summary>
        /// Azione del telecomando 1-2 - Tasto 2
        /// </summary>
        public byte ActionButton1
        {
            // Stored as one bool per user and exposed as byte 1 for true and 0 for false.
            get { return this.SetupData.UserRemoteButton1Selection[Index] ? (byte)1 : (byte)0; }
            set
            {
                if (value == 1)
                {
                    this.SetupData.UserRemoteButton1Selection[Index] = true;
                }
                else if (value == 0)
                {
                    this.SetupData.UserRemoteButton1Selection[Index] = false;
                }
                else
                {
                    // Any value other than 0 or 1 throws and leaves the stored selection
                    // unchanged.
                    throw new ArgumentOutOfRangeException("Valore inaspettato per l'azione dei telecomandi utente");
                }
            }
        }
        /// <summary>
        /// Azione del telecomando 1-2 - Tasto 2
        /// </summary>
        public byte ActionButton2
        {
            // Same 0 or 1 mapping and range rule as ActionButton1, over the button 2 selection.
            get { return this.SetupData.UserRemoteButton2Selection[Index] ? (byte)1 : (byte)0; }
            set
            {
                if (value == 1)
                {
                    this.SetupData.UserRemoteButton2Selection[Index] = true;
                }
                else if (value == 0)
                {
                    this.SetupData.UserRemoteButton2Selection[Index] = false;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Valore inaspettato per l'azione dei telecomandi utente");
                }
            }
        }
        /// <summary>
        /// Azione parziale del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] RemotePartial1Area1
        {
            // Partial-arming counterparts of the Remote properties, backed by the partial button 1
            // and button 2 groups, with the same permitted-sector check on write.
            get { return this.GetAreaRemotePartialActionAsBool(0, true); }
            set { this.SetAreaRemotePartialActionFromBool(0, true, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] RemotePartial1Area2
        {
            get { return this.GetAreaRemotePartialActionAsBool(1, true); }
            set { this.SetAreaRemotePartialActionFromBool(1, true, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] RemotePartial1Area3
        {
            get { return this.GetAreaRemotePartialActionAsBool(2, true); }
            set { this.SetAreaRemotePartialActionFromBool(2, true, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 1 - Tasto 1
        /// </summary>
        public bool[] RemotePartial1Area4
        {
            get { return this.GetAreaRemotePartialActionAsBool(3, true); }
            set { this.SetAreaRemotePartialActionFromBool(3, true, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] RemotePartial2Area1
        {
            get { return this.GetAreaRemotePartialActionAsBool(0, false); }
            set { this.SetAreaRemotePartialActionFromBool(0, false, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] RemotePartial2Area2
        {
            get { return this.GetAreaRemotePartialActionAsBool(1, false); }
            set { this.SetAreaRemotePartialActionFromBool(1, false, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] RemotePartial2Area3
        {
            get { return this.GetAreaRemotePartialActionAsBool(2, false); }
            set { this.SetAreaRemotePartialActionFromBool(2, false, value); }
        }
        /// <summary>
        /// Azione parziale del telecomando 2 - Tasto 1
        /// </summary>
        public bool[] RemotePartial2Area4
        {
            get { return this.GetAreaRemotePartialActionAsBool(3, false); }
            set { this.SetAreaRemotePartialActionFromBool(3, false, value); }
        }
        /// <summary>
        /// Azione di inserimento parziale del telecomando 1-2 - Tasto 2
        /// </summary>
        public byte ActionPartialButton1
        {
            // Byte view of the partial button 1 selection, with the same 0 or 1 rule as
            // ActionButton1.
            get { return this.SetupData.UserRemotePartialButton1Selection[Index] ? (byte)1 : (byte)0; }
            set
            {
                if (value == 1)
                {
                    this.SetupData.UserRemotePartialButton1Selection[Index] = true;
                }
                else if (value == 0)
                {
                    this.SetupData.UserRemotePartialButton1Selection[Index] = false;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Valore inaspettato per l'azione dei telecomandi utente");
                }
            }
        }
        /// <summary>
        /// Azione di inserimento parziale del telecomando 1-2 - Tasto 2
        /// </summary>
        public byte ActionPartialButton2
        {
            // Byte view of the partial button 2 selection; any value other than 0 or 1 throws
            // without writing.
            get { return this.SetupData.UserRemotePartialButton2Selection[Index] ? (byte)1 : (byte)0; }
            set
            {
                if (value == 1)
                {
                    this.SetupData.UserRemotePartialButton2Selection[Index] = true;
                }
                else if (value == 0)
                {
                    this.SetupData.UserRemotePartialButton2Selection[Index] = false;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Valore inaspettato per l'azione dei telecomandi utente");
                }
            }
        }

        #region Gestione aree - Utilizzo generico

        /// <summary>
        /// Restituisce i valori della abilitazione delle aree come booleano
        /// </summary>
        private bool[] GetAreaAsBool(int area, bool permitted)
        {
            // The result always has SectorPerAreaValue elements, one per sector of the area, so
            // arrays from different setups can be compared by length and position.
            bool[] val = new bool[this.SetupData.SectorPerAreaValue];

            // The sector groups are addressed flat. With 8 sectors per area only areas 0 and 1
            // exist, and with 16 only area 0. A higher area returns the all-false array without
            // reading the setup. No other sector counts are filtered here.
            if (this.SetupData.SectorPerAreaValue == 8 && area > 1) return val;
            if (this.SetupData.SectorPerAreaValue == 16 && area > 0) return val;

            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                // Example: with 8 sectors per area, area 1, sector 3 gives flat index 1*8+3 = 11;
                // with 16 sectors, area 0, sector 15 gives 15.
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (permitted)
                {
                    // permitted chooses between this user's permission group and proposed group.
                    val[j] = this.SetupData.UserPermissionGroup[Index][(int)area_index];
                }
                else
                {
                    val[j] = this.SetupData.UserProposedGroup[Index][(int)area_index];
                }
            }

            return val;
        }

        /// <summary>
        /// Imposta i valori della abilitazione delle aree a partire da booleani
        /// </summary>
        private void SetAreaFromBool(int area, bool permitted, bool[] val)
        {
            // This starts as all false. An input of the wrong length, or one for an area that does
            // not exist at this sector count, is therefore written as false for every sector
            // rather than rejected. val must not be null, since its Length is read.
            bool[] original_val = new bool[this.SetupData.SectorPerAreaValue];

            if (val.Length == this.SetupData.SectorPerAreaValue)
            {
                if (this.SetupData.SectorPerAreaValue != 8 || area <= 1)
                {
                    if (this.SetupData.SectorPerAreaValue != 16 || area <= 0)
                    {
                        // The caller's array is used directly and not copied; it is only read
                        // below.
                        original_val = val;
                    }
                }
            }

            // Both groups are read once before any write, so the checks in the loop see the state
            // as it was before this call.
            bool[] permessi = this.GetAreaAsBool(area, true);
            bool[] proposti = this.GetAreaAsBool(area, false);

            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (permitted)
                {
                    // This keeps the proposed group and every remote-action group inside the
                    // permitted set. Turning a permitted sector off clears it elsewhere, while
                    // turning one on changes nothing else.
                    this.SetupData.UserPermissionGroup[Index][(int)area_index] = original_val[j];

                    if (original_val[j] == false && proposti[j])
                    {
                        // Disabilito in proposti se non è più abilitato anche nei permessi
                        this.SetupData.UserProposedGroup[Index][(int)area_index] = false;
                    }

                    // Example: area 0 is permitted set to all false while sector 2 was proposed
                    // and used by remote button 1. Permission bit 2 is written false, proposed bit
                    // 2 is cleared, and bit 2 is cleared in all four remote groups.
                    if (original_val[j] == false)
                    {
                        // Disabilito in tutte le azioni radio
                        this.SetupData.UserRemoteButton1Group[Index][(int)area_index] = false;
                        this.SetupData.UserRemoteButton2Group[Index][(int)area_index] = false;
                        this.SetupData.UserRemotePartialButton1Group[Index][(int)area_index] = false;
                        this.SetupData.UserRemotePartialButton2Group[Index][(int)area_index] = false;
                    }
                }
                else
                {
                    // Turning a proposed sector off leaves its permitted bit as it was; only
                    // turning one on can change the permission group.
                    this.SetupData.UserProposedGroup[Index][(int)area_index] = original_val[j];

                    // Example: sector 5 is not permitted and proposed is set to true. Proposed bit
                    // 5 is written true and permission bit 5 is switched on as well.
                    if (original_val[j] && permessi[j] == false)
                    {
                        // Abilito in permessi se è abilitato in proposti e non in permessi
                        this.SetupData.UserPermissionGroup[Index][(int)area_index] = true;
                    }
                }
            }
        }

        #endregion
        #region Gestione aree - Telecomando

        /// <summary>
        /// Restituisce i valori della abilitazione delle aree come booleano
        /// </summary>
        private bool[] GetAreaRemoteActionAsBool(int area, bool button1)
        {
            // Same length, area limits and flat indexing as GetAreaAsBool; button1 selects the
            // remote button 1 group, otherwise button 2.
            bool[] val = new bool[this.SetupData.SectorPerAreaValue];

            if (this.SetupData.SectorPerAreaValue == 8 && area > 1) return val;
            if (this.SetupData.SectorPerAreaValue == 16 && area > 0) return val;

            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (button1)
                {
                    val[j] = this.SetupData.UserRemoteButton1Group[Index][(int)area_index];
                }
                else
                {
                    val[j] = this.SetupData.UserRemoteButton2Group[Index][(int)area_index];
                }
            }

            return val;
        }

        /// <summary>
        /// Imposta i valori della abilitazione delle aree a partire da booleani
        /// </summary>
        private void SetAreaRemoteActionFromBool(int area, bool button1, bool[] val)
        {
            // Same normalisation as SetAreaFromBool. An input of the wrong length becomes all
            // false, which always passes the permission check below and clears the area in the
            // chosen group.
            bool[] original_val = new bool[this.SetupData.SectorPerAreaValue];

            if (val.Length == this.SetupData.SectorPerAreaValue)
            {
                if (this.SetupData.SectorPerAreaValue != 8 || area <= 1)
                {
                    if (this.SetupData.SectorPerAreaValue != 16 || area <= 0)
                    {
                        original_val = val;
                    }
                }
            }

            // Permissions are only read here. Unlike a proposed write, a remote write never
            // switches a permitted sector on.
            bool[] permessi = this.GetAreaAsBool(area, true);

            if (permessi.Length != original_val.Length)
                throw new Exception("Numero di settori per area incoerenti tra settori permessi e settori dell'azione telecomando");

            // Every sector is checked before anything is written, so a rejected call leaves the
            // group untouched. Example: only sector 0 of area 0 is permitted and val turns on
            // sectors 0 and 1. Sector 1 fails, the localized warning is thrown, and sector 0 is
            // not written either.
            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                if (original_val[j] && permessi[j] == false)
                    throw new Exception(HercolaLocalization.getInstance().StringManager.GetString("userRemoteWarningPermitted"));
            }
            

            // All sectors of the area are overwritten, false ones included, so the array replaces
            // the area's previous selection for that button.
            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (button1)
                {
                    this.SetupData.UserRemoteButton1Group[Index][(int)area_index] = original_val[j];
                }
                else
                {
                    this.SetupData.UserRemoteButton2Group[Index][(int)area_index] = original_val[j];
                }
            }
        }

        #endregion
        #region Gestione aree - Telecomando Inserimento parziale

        /// <summary>
        /// Restituisce i valori della abilitazione delle aree come booleano
        /// </summary>
        private bool[] GetAreaRemotePartialActionAsBool(int area, bool button1)
        {
            // Mirror of GetAreaRemoteActionAsBool over the partial-arming groups, with the same
            // area limits.
            bool[] val = new bool[this.SetupData.SectorPerAreaValue];

            if (this.SetupData.SectorPerAreaValue == 8 && area > 1) return val;
            if (this.SetupData.SectorPerAreaValue == 16 && area > 0) return val;

            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (button1)
                {
                    val[j] = this.SetupData.UserRemotePartialButton1Group[Index][(int)area_index];
                }
                else
                {
                    val[j] = this.SetupData.UserRemotePartialButton2Group[Index][(int)area_index];
                }
            }

            return val;
        }

        /// <summary>
        /// Imposta i valori della abilitazione delle aree a partire da booleani
        /// </summary>
        private void SetAreaRemotePartialActionFromBool(int area, bool button1, bool[] val)
        {
            // Same normalisation, permission check and all-or-nothing write as
            // SetAreaRemoteActionFromBool, aimed at the partial-arming groups.
            bool[] original_val = new bool[this.SetupData.SectorPerAreaValue];

            if (val.Length == this.SetupData.SectorPerAreaValue)
            {
                if (this.SetupData.SectorPerAreaValue != 8 || area <= 1)
                {
                    if (this.SetupData.SectorPerAreaValue != 16 || area <= 0)
                    {
                        original_val = val;
                    }
                }
            }

            bool[] permessi = this.GetAreaAsBool(area, true);

            if (permessi.Length != original_val.Length)
                throw new Exception("Numero di settori per area incoerenti tra settori permessi e settori dell'azione telecomando");

            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                if (original_val[j] && permessi[j] == false)
                    throw new Exception(HercolaLocalization.getInstance().StringManager.GetString("userRemoteWarningPermitted"));
            }

            // Reached only after every requested sector has passed the permission check, so either
            // the whole area is written or nothing is.
            for (int j = 0; j < this.SetupData.SectorPerAreaValue; j++)
            {
                byte area_index = (byte)(area * this.SetupData.SectorPerAreaValue + j);

                if (button1)
                {
                    this.SetupData.UserRemotePartialButton1Group[Index][(int)area_index] = original_val[j];
                }
                else
                {
                    this.SetupData.UserRemotePartialButton2Group[Index][(int)area_index] = original_val[j];
                }
            }
        }

        #endregion
    }
}
