/*
 * Keeps a keyed list of AdditionalInfo entries, each holding a string or a byte-array value, and
 * turns each add, remove or value change into an undo step and an element-modified notification.
 * Set calls look the key up and either change the existing entry or add a new one. Changes to
 * entries already in the list arrive through their ValueChanged event, which the collection
 * subscribes to when an entry is added. InfoUndoAction stores the key, the old and new value, and
 * the modified flag before and after the change. It replays them through SetString or SetArray
 * with the undo flag set, so a replay records no further undo step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using GalleRex.Undo;

namespace GalleRex.Browsers.Devices {
    public class AdditionalInfoCollection : IEnumerable, IUndoable, IEditable {
        public event CreateUndoStep OnCreateUndoStep;
        public event CollectionElementModifiedHandler OnElementModified;
        public event EventHandler IsModifiedChanged;

        /// <summary>
        /// Entries are kept in insertion order; Add does not check for duplicate keys, and Find
        /// returns the first match.
        /// </summary>
        private List<AdditionalInfo> _list = new List<AdditionalInfo>();
        private bool _isModified;
        /// <summary>
        /// info_ValueChanged reads this to decide whether to record a change; each SetString or
        /// SetArray call overwrites it with its own undoAction argument, and nothing resets it
        /// afterwards.
        /// </summary>
        private bool _undoAction;

        public bool UndoAction {
            get { return _undoAction; }
            protected set { _undoAction = value; }
        }

        #region IEnumerable Members

        public IEnumerator GetEnumerator() {
            // Enumerates through a read-only wrapper, so callers never get the list itself.
            return _list.AsReadOnly().GetEnumerator();
        }

        #endregion

        public string GetString(string key) {
            CheckIsValidKey(key);

            AdditionalInfo info = Find(key);

            // A missing key yields the shared empty value instead of null.
            if (info != null)
                return info.StringValue;

            return AdditionalInfo.EMPTY_STRING;
        }

        public void SetString(string key, string value) {
            SetString(key, value, false);
        }

        public void SetString(string key, string value, bool undoAction) {
            CheckIsValidKey(key);

            AdditionalInfo obj = Find(key);
            // Set before the assignment below so that info_ValueChanged, when the entry reports
            // the change, can tell whether this call is an undo replay.
            UndoAction = undoAction;

            if (obj == null) {
                Add(new AdditionalInfo(key, value), undoAction);
                return;
            }

            obj.StringValue = value;
        }

        public BytesInfo GetArray(string key) {
            CheckIsValidKey(key);

            AdditionalInfo info = Find(key);

            if (info != null)
                return info.ArrayValue;

            return AdditionalInfo.EMPTY_ARRAY;
        }

        public void SetArray(string key, byte[] value) {
            // Wraps the raw bytes in a BytesInfo and records an undo step like any other change.
            SetArray(key, new BytesInfo(value));
        }

        public void SetArray(string key, BytesInfo value) {
            SetArray(key, value, false);
        }

        public void SetArray(string key, BytesInfo value, bool undoAction) {
            CheckIsValidKey(key);

            AdditionalInfo obj = Find(key);
            UndoAction = undoAction;

            if (obj == null) {
                Add(new AdditionalInfo(key, value), undoAction);
                return;
            }

            obj.ArrayValue = value;
        }

        public void Add(AdditionalInfo info) {
            Add(info, false);
        }

        protected void Add(AdditionalInfo info, bool undoAction) {
            // Subscribing here means later value changes to this entry are recorded and reported
            // by info_ValueChanged.
            _list.Add(info);
            info.ValueChanged += new EventHandler<ValueEventArgs>(info_ValueChanged);

            if (!undoAction) {
                // The flag is read before it is set, so the undo step can restore it; e.g. adding
                // to an unmodified collection records oldFlag false, and the step's constructor
                // then reads true as its new flag.
                bool oldFlag = IsModified;
                IsModified = true;

                if (OnCreateUndoStep != null)
                    OnCreateUndoStep(new InfoUndoAction(this, info.Key, null, info.Value, oldFlag));
            }

            // Listeners are notified even during undo replays, which skip only the undo step.
            if (OnElementModified != null)
                OnElementModified(info.Key);
        }

        protected virtual void info_ValueChanged(object sender, ValueEventArgs e) {
            string key = ((AdditionalInfo)sender).Key;

            if (!UndoAction) {
                bool oldFlag = IsModified;
                IsModified = true;

                if (OnCreateUndoStep != null)
                    OnCreateUndoStep(new InfoUndoAction(this, key, e.OldValue, e.NewValue, oldFlag));
            }

            if (OnElementModified != null)
                OnElementModified(key);
        }

        public void Remove(AdditionalInfo info) {
            Remove(info, false);
        }

        protected void Remove(AdditionalInfo info, bool undoAction) {
            _list.Remove(info);

            if (!undoAction) {
                bool oldFlag = IsModified;
                IsModified = true;

                if (OnCreateUndoStep != null)
                    OnCreateUndoStep(new InfoUndoAction(this, info.Key, info.Value, null, oldFlag));
            }

            if (OnElementModified != null)
                OnElementModified(info.Key);
        }

        public bool IsModified {
            get { return _isModified; }
            set {
                // Assigning the current value does nothing, so IsModifiedChanged fires only when
                // the flag actually flips.
                if (IsModified.Equals(value))
                    return;

                _isModified = value;
                OnIsModifiedChanged();
            }
        }

        private void CheckIsValidKey(string key) {
            if (String.IsNullOrEmpty(key))
                throw new ArgumentException("La chiave della stringa di informazione addizionale non può essere nulla o vuota");
        }
        
        private AdditionalInfo Find(string key) {
            // Linear scan with ordinal, case-sensitive key comparison.
            foreach (AdditionalInfo item in _list)
                if (item.Key.Equals(key))
                    return item;

            return null;
        }

        protected virtual void OnIsModifiedChanged() {
            if (IsModifiedChanged != null)
                IsModifiedChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// One reversible change to a single key of an AdditionalInfoCollection. An add is stored with
    /// a null old value and a remove with a null new value. Undo and Redo write the stored value
    /// back with the undo flag set, and then restore the modified flag the collection had at that
    /// moment.
    /// </summary>
    public class InfoUndoAction : IUndoAction, IEditable {
        protected AdditionalInfoCollection _collection;
        protected string _key;
        protected object _oldValue;
        protected object _newValue;
        protected bool _oldFlag;
        protected bool _newFlag;
        
        public InfoUndoAction(AdditionalInfoCollection collection, string key, object oldValue, object newValue, bool oldFlag) {
            if (collection == null)
                throw new ArgumentNullException("La collezione non può essere nulla");

            if (String.IsNullOrEmpty(key))
                throw new ArgumentNullException("La chiave non può essere nulla o vuota");
            
            // At least one side must be present, since the null side is how an add or a remove is
            // told apart.
            if (oldValue == null && newValue==null)
                throw new ArgumentNullException("Non possono essere nulli sia il vecchio che il nuovo valore");

            _collection = collection;
            _key = key;
            _oldValue = oldValue;
            _newValue = newValue;
            _oldFlag = oldFlag;
            // Taken at construction, after the collection has already set IsModified to true, so
            // Redo restores the flag that followed the change.
            _newFlag = collection.IsModified;
        }

        #region IUndoAction Members

        public void Undo() {
            // The key alone decides whether the value is replayed as a string or as a BytesInfo; a
            // null old value (the change was an add) becomes the empty value, so undoing an add
            // leaves the key present with an empty value.
            if (AdditionalInfo.IsStringKey(_key))
                _collection.SetString(_key, (_oldValue==null) ? AdditionalInfo.EMPTY_STRING : (string)_oldValue, true);
            else
                _collection.SetArray(_key, (_oldValue==null) ? AdditionalInfo.EMPTY_ARRAY : (BytesInfo)_oldValue, true);
            // Restored last, so the collection ends with the flag it had before the change.
            _collection.IsModified = OldModified;
        }

        public void Redo() {
            if (AdditionalInfo.IsStringKey(_key))
                _collection.SetString(_key, (_newValue==null) ? AdditionalInfo.EMPTY_STRING : (string)_newValue, true);
            else
                _collection.SetArray(_key, (_newValue==null) ? AdditionalInfo.EMPTY_ARRAY : (BytesInfo)_newValue, true);
            // Redo of a remove likewise writes the empty value rather than removing the key.
            _collection.IsModified = IsModified;
        }
        
        public bool IsModified {
            get { return _newFlag; }
            set { _newFlag = value; }
        }

        public bool OldModified {
            get { return _oldFlag; }
            set { _oldFlag = value; }
        }
        #endregion
    }
}
