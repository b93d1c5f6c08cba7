/*
 * Keeps an ordered list of ModulePage controls hosted in a BrowserModule, with a top-docked
 * ToolStrip holding one ModuleToolStripButton per page for switching between them. Add subscribes
 * to the page's events, initialises it, adds its button and places it below the toolstrip; the
 * first page added becomes current. Every selection change goes through the CurrentIndex setter,
 * which brings the page to front, checks its button, focuses it and raises SelectedPageChanged.
 * Removing a page or changing its Viewable flag calls FixCurrentIndex, which moves the selection
 * to the lowest viewable page or throws PagesCollectionInvalidException when none is left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Browsers.Modules {
    /// <summary>
    /// PreviousPageIndex is -1 when the very first page gets selected.
    /// </summary>
    public class SelectedPageChangedEventArgs : EventArgs {
        private int _currentPageIndex;
        private int _oldPageIndex;

        public SelectedPageChangedEventArgs(int oldPageIndex, int currentPageIndex) {
            this._oldPageIndex = oldPageIndex;
            this._currentPageIndex = currentPageIndex;
        }
        public int CurrentPageIndex {
            get { return _currentPageIndex; }
        }

        public int PreviousPageIndex {
            get { return _oldPageIndex; }
        }
    }
    public class PagesCollection : IList<ModulePage> {
        private List<ModulePage> _pagesList = new List<ModulePage>();

        /// <summary>
        /// -1 means nothing is selected yet; Current throws while it holds that value.
        /// </summary>
        private int _curPageIndex = -1;

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        private ToolStrip _pageToolstrip = new ToolStrip();
        /// <summary>
        /// Module must be assigned before InitializeToolstrip, which adds the toolstrip to
        /// Module.Controls.
        /// </summary>
        public PagesCollection(BrowserModule module) {
            Module = module;
            Module.Resize += new EventHandler(OnModuleResize);
            InitializeToolstrip();
        }

        #region IList<ModulePage> Members

        public int IndexOf(ModulePage item) {
            return _pagesList.IndexOf(item);
        }

        public void Insert(int index, ModulePage item) {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RemoveAt(int index) {
            Remove(this[index]);
        }

        public ModulePage this[int index] {
            get {
                return _pagesList[index];
            }
            set {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        #region ICollection<ModulePage> Members

        /// <summary>
        /// The page goes into the list before AddPageToClient so that selecting index 0 passes
        /// validation; if that first page is not Viewable, the CurrentIndex setter throws
        /// ArgumentException.
        /// </summary>
        public void Add(ModulePage page) {
            _pagesList.Add(page);
            page.ModificationSourceChanged += new EventHandler(this.PageModificationSourceChanged);
            page.ViewableChanged += new EventHandler(PageViewableChanged);
            page.InitPage();
            AddPageToToolstrip(page);
            AddPageToClient(page);
        }

        public void Clear() {
            // Iterates over a copy because Remove changes the list.
            foreach (ModulePage i in _pagesList.ToArray()) {
                Remove(i);
            }
        }

        public bool Contains(ModulePage item) {
            return _pagesList.Contains(item);
        }

        public void CopyTo(ModulePage[] array, int arrayIndex) {
            _pagesList.CopyTo(array, arrayIndex);
        }

        public int Count {
            get { return _pagesList.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public bool Remove(ModulePage item) {
            // The index is taken before removal so the selection can follow its page: with current
            // 3, removing index 1 leaves current at 2. If the current page itself is removed, the
            // next page slides into its slot and, when viewable, stays current without
            // SelectedPageChanged being raised.
            int index = _pagesList.IndexOf(item);
            bool result = _pagesList.Remove(item);
            if (result) {
                if (index < _curPageIndex) _curPageIndex--;
                RemovePageFromToolstrip(item);
                RemovePageFromClient(item);
                FixCurrentIndex();
            }
            return result;
        }

        #endregion

        #region IEnumerable<ModulePage> Members

        public IEnumerator<ModulePage> GetEnumerator() {
            return (IEnumerator<ModulePage>)_pagesList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return (System.Collections.IEnumerator)_pagesList.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Setting a page that isn't in the collection gives IndexOf -1, which the CurrentIndex
        /// setter rejects.
        /// </summary>
        public virtual ModulePage Current {
            get {
                return _pagesList[CurrentIndex];
            }
            set {
                CurrentIndex = IndexOf(value);
            }
        }
        public int CurrentIndex {
            get {
                return _curPageIndex;
            }
            set {
                if (!GetIndexIsValid(value)) {
                    throw new ArgumentException("La pagina con indice " + value + " non può essere selezionata");
                }
                // Built before the field is overwritten so it captures the old index.
                SelectedPageChangedEventArgs e = new SelectedPageChangedEventArgs(_curPageIndex, value);
                _curPageIndex = value;
                Current.BringToFront();
                
                // Items that are not ModuleToolStripButton are skipped; exactly the button whose
                // page is current ends up checked.
                foreach (ToolStripItem item in _pageToolstrip.Items) {
                    ModuleToolStripButton btn = item as ModuleToolStripButton;
                    if(btn != null) btn.Checked = btn.Page == Current;
                }
                Current.Focus();
                OnSelectedPageChanged(e);
            }
        }

        /// <summary>
        /// A page is selectable only when it's in range and Viewable; its button's enabled state is
        /// not considered here.
        /// </summary>
        private bool GetIndexIsValid(int index) {
            if (index < 0) {
                return false;
            }
            return (index < Count) && this[index].Viewable;
        }


        public virtual void RefreshAll() {
            foreach (ModulePage i in _pagesList) {
                i.RefreshData();
            }
        }

        /// <summary>
        /// If the disabled page is current, selection moves to the lowest other page that is
        /// viewable and enabled; with none, the disabled page stays current.
        /// </summary>
        public void DisablePage(ModulePage page) {
            ModuleToolStripButton btn = FindButton(page);
            btn.Enabled = false;
            if (Current == page) {
                int pos = IndexOf(page);
                for (int i = 0; i < Count; i++) {
                    if ((i != pos) && GetIndexIsValid(i) && IsPageEnabled(this[i])) {
                        CurrentIndex = i;
                        break;
                    }
                }
            }
        }

        public void EnablePage(ModulePage page) {
            ModuleToolStripButton btn = FindButton(page);
            btn.Enabled = true;
        }

        public bool IsPageEnabled(ModulePage page) {
            ModuleToolStripButton btn = FindButton(page);
            return btn.Enabled;
        }

        protected virtual void OnSelectedPageChanged(SelectedPageChangedEventArgs e) {
            if (SelectedPageChanged != null) {
                SelectedPageChanged(this, e);
            }
        }

        private void OnPageToolstrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                // ValidateChildren runs on the current page when any toolstrip item is clicked,
                // then focus moves to the toolstrip; a NullReferenceException is swallowed.
                this._pagesList[_curPageIndex].ValidateChildren();
                _pageToolstrip.Focus();
            }
            catch (NullReferenceException) {
            }
        }

        /// <summary>
        /// Keeps every page directly under the toolstrip when its height changes.
        /// </summary>
        private void OnPageToolstrip_Resize(object sender, EventArgs e) {
            Point loc = new Point(0, _pageToolstrip.Height);
            foreach (ModulePage page in _pagesList) {
                page.Location = loc;
            }
        }

        private void OnToolstripButton_Click(object sender, EventArgs e) {
            Current = ((ModuleToolStripButton)sender).Page;
        }

        private void PageModificationSourceChanged(object sender, EventArgs e) {
            // The module's ModificationSource mirrors whichever page last reported a change to its
            // own.
            Module.ModificationSource = ((ModulePage)sender).ModificationSource;
        }

        /// <summary>
        /// The button is hidden or shown to match, then FixCurrentIndex replaces the current page
        /// if it just became hidden.
        /// </summary>
        private void PageViewableChanged(object sender, EventArgs e) {
            ModulePage p = (ModulePage)sender;
            ShowPageInToolstrip(p, p.Viewable);
        }

        private void OnModuleResize(object sender, EventArgs e) {
            foreach (ModulePage page in _pagesList) {
                SetPageSize(page);
            }
        }

        protected BrowserModule Module {
            get { return _module; }
            set { _module = value; }
        }
        
        #region helper methods

        private BrowserModule _module;
        
        private void InitializeToolstrip() {
            _pageToolstrip.Dock = DockStyle.Top;
            _pageToolstrip.GripStyle = ToolStripGripStyle.Hidden;
            _pageToolstrip.ItemClicked += new ToolStripItemClickedEventHandler(OnPageToolstrip_ItemClicked);
            _pageToolstrip.Resize += new EventHandler(OnPageToolstrip_Resize);
            Module.Controls.Add(_pageToolstrip);
            Module.StringManager.SetControlText(_pageToolstrip);

        }

        /// <summary>
        /// Fills the module below the toolstrip: a 600x400 module with a 25-pixel toolstrip gives a
        /// page at (0,25) sized 600x375.
        /// </summary>
        private void SetPageSize(ModulePage page) {
            page.Location = new Point(0, _pageToolstrip.Height);
            page.Size = new Size(Module.Size.Width, Module.Size.Height - _pageToolstrip.Height);
        }

        /// <summary>
        /// Returns null when no button belongs to the page.
        /// </summary>
        private ModuleToolStripButton FindButton(ModulePage page) {
            foreach (ToolStripItem item in _pageToolstrip.Items) {
                ModuleToolStripButton btn = item as ModuleToolStripButton;
                if (btn != null && btn.Page == page) return btn;
            }
            return null;
        }

        private void AddPageToToolstrip(ModulePage page) {
            ModuleToolStripButton btn = new ModuleToolStripButton(page);
            btn.Click += this.OnToolstripButton_Click;
            btn.Visible = page.Viewable;
            _pageToolstrip.Items.Add(btn);
        }

        private void RemovePageFromToolstrip(ModulePage page) {
            ModuleToolStripButton btn = FindButton(page);
            if (btn == null) return;
            _pageToolstrip.Items.Remove(btn);
        }

        private void ShowPageInToolstrip(ModulePage page, bool show) {
            ModuleToolStripButton btn = FindButton(page);
            if (btn == null) return;
            btn.Visible = show;
            FixCurrentIndex();
        }
        

        private void AddPageToClient(ModulePage page) {
            SetPageSize(page);
            Module.StringManager.SetControlText(page);
            Module.Controls.Add(page);
            // Only the first page added triggers a selection; later additions leave the current
            // page alone.
            if (CurrentIndex < 0) {
                CurrentIndex = 0;
            }
        }

        private void RemovePageFromClient(ModulePage page) {
            Module.Controls.Remove(page);
            FixCurrentIndex();
        }

        /// <summary>
        /// Leaves a valid selection untouched, otherwise picks the lowest viewable index. With
        /// pages 0 and 1 hidden and 2 viewable, index 2 is selected; with no viewable page it
        /// throws.
        /// </summary>
        private void FixCurrentIndex() {
            if (GetIndexIsValid(CurrentIndex)) return;

            if (Count < 0) return;
            for (int i = 0; i < Count; i++) {
                if (this.GetIndexIsValid(i)) {
                    CurrentIndex = i;
                    return;
                }
            }
            throw new PagesCollectionInvalidException();
        }
        #endregion
    }

    /// <summary>
    /// Thrown by FixCurrentIndex when no viewable page is left to select.
    /// </summary>
    [Serializable()]
    public class PagesCollectionInvalidException : Exception {

        public PagesCollectionInvalidException() : base("Non è possibile rimuovere tutti gli elementi selezionabili da una PagesCollection") { }
        protected PagesCollectionInvalidException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
