/*
 * Base user control for one page of a BrowserModule. It holds the page's key, which becomes a
 * localized title through the module's StringManager or the global one when there is no module,
 * along with its image, its permission state and the control that last took the focus. Viewable
 * and Editable combine the per-user flags UserCanView and UserCanEdit with the module's
 * Permissions for PermissionToView and PermissionToEdit. A change to either flag, or to the
 * module's permissions, raises the matching events. InitPage hooks focus on the page's named
 * controls so that a focus change sets ModificationSource, and GetPrintData first shows every tab
 * page of each TabControl on the page.
 */
namespace GalleRex.Browsers.Modules
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using GalleRex.Browsers.Printing;
    using GalleRex.Localization;
    using GalleRex.Browsers.PlantManagement.Users;

    public class ModulePage : UserControl, IStringManaged
    {
        /// <summary>
        /// Key used when none is given; Title then looks this key up in the StringManager.
        /// </summary>
        public const string UNKNOWN_PAGEKEY = "GEN_UnknownPage";

        #region Events

        public event EventHandler ModificationSourceChanged;
        public event EventHandler UserCanViewChanged;
        public event EventHandler UserCanEditChanged;

        public event EventHandler EditableChanged;
        public event EventHandler ViewableChanged;

        #endregion
        #region Constructors

        /// <summary>
        /// Builds a page with no module: StringManager falls back to the global localization, and
        /// Viewable and Editable depend only on the user flags.
        /// </summary>
        protected ModulePage()
            : this(null, ModulePage.UNKNOWN_PAGEKEY, null)
        {
        }

        protected ModulePage(BrowserModule module, string key, Image image)
        {
            this.Module = module;
            this.Key = key;
            this.Image = image;

            InitializeComponent();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Only the constructor sets this. Subscribing here makes each later permission change in
        /// the module raise the page's viewable and editable events.
        /// </summary>
        public BrowserModule Module
        {
            get { return _module; }
            private set
            {
                _module = value;
                if (Module != null)
                    Module.PermissionsChanged += Module_PermissionsChanged;
           }
        }

        public virtual String Key
        {
            get { return _key; }
            private set { _key = value; }
        }

        public virtual Image Image
        {
            get => _image;
            set => _image = value;
        }

        public virtual StringManager StringManager
        {
            get
            {
                if(Module != null)
                    return Module.StringManager;

                return BSLocalization.getInstance().StringManager;
            }
        }

        /// <summary>
        /// SetModificationSource and ResetModificationSource set this, and each set raises
        /// ModificationSourceChanged even when the value is unchanged.
        /// </summary>
        public virtual ModuleEditSource ModificationSource
        {
            get { return _modificationSource; }
            protected set
            {
                _modificationSource = value;
                OnModificationSourceChanged();
            }
        }

        #endregion
        #region Print Management

        /// <summary>
        /// Every tab page is shown before the data is built. The returned data carries only the
        /// title, and subclasses add their sections to it.
        /// </summary>
        public virtual ModulePagePrintData GetPrintData()
        {
            ShowAllTabPages();

            return new ModulePagePrintData(Title);
        }

        public void ShowAllTabPages()
        {
            ShowAllTabPages(this);
        }

        /// <summary>
        /// The cast in the loop picks the TabControl overload at compile time. That overload does
        /// not walk the children of the tab pages, so a TabControl nested inside a tab page is left
        /// unchanged.
        /// </summary>
        protected void ShowAllTabPages(Control source)
        {
            foreach(Control c in source.Controls)
            {
                if(typeof(TabControl).IsInstanceOfType(c))
                    ShowAllTabPages((TabControl)c); 
                else
                    ShowAllTabPages(c);
            }            
        }

        protected void ShowAllTabPages(TabControl control)
        {
            // With one page or none there is nothing to cycle, and the selection stays untouched.
            if (control.TabPages.Count <= 1)
                return;

            TabPage selected = control.SelectedTab;

            // Selecting and showing each page in turn makes every page visible at least once. The
            // loop ends on the last page, so the original selection is restored afterwards.
            foreach(TabPage page in control.TabPages)
            {
                control.SelectTab(page);
                page.Show();
            }

            control.SelectedTab = selected;
            selected.Show();
            // Mono's TabControl hides only the page it deselects, and none while it has no handle,
            // so the pages shown above are hidden again, as .NET's selection leaves them.
            foreach (TabPage page in control.TabPages)
            {
                if (page != selected)
                    page.Hide();
            }
        }

        #endregion
        #region Page Graphics

        public virtual String Title
        {
            get 
            {
                return this.StringManager.GetString(Key);
            }
        }

        /// <summary>
        /// Subclasses override this to become printable; UserCanPrint also requires Viewable.
        /// </summary>
        public virtual Boolean IsPrintable { get { return false; } }
        public Boolean UserCanPrint { get { return IsPrintable && Viewable; } }

        public Color HighlightColor
        {
            get { return highlightBaseColor; }
            // Setting the base color recomputes the dark shade so the two stay paired; writing the
            // protected fields directly skips that step.
            set
            {
                highlightBaseColor = value;
                highlightDarkColor = GetHighlightDarkColor(value);
            }
        }

        #endregion
        #region Page Interface

        /// <summary>
        /// Overrides should call this once their controls are in place, because the focus hooks are
        /// added by a single walk over the controls present at that moment.
        /// </summary>
        public virtual void InitPage()
        {
            AddModificationSources();
        }

        public virtual void LoadData()
        {
        }

        public virtual void RefreshData()
        {            
        }
        
        #endregion
        #region Exposed Image Manipulation

        private const float DARK_COLOR_FACTOR = 0.9f;

        /// <summary>
        /// Scales R, G and B by 0.9 and truncates while keeping alpha; for example, Orange
        /// (255,165,0) becomes (229,148,0).
        /// </summary>
        public static Color GetHighlightDarkColor(Color baseColor)
        {
            Color dark = Color.FromArgb(
                baseColor.A,
                (int)(baseColor.R * DARK_COLOR_FACTOR),
                (int)(baseColor.G * DARK_COLOR_FACTOR),
                (int)(baseColor.B * DARK_COLOR_FACTOR)
                );

            return dark;
        }

        public static void InvalidOperationBeep()
        {
            System.Media.SystemSounds.Beep.Play();
        }
        
        #endregion
        #region Page Data management

        /// <summary>
        /// The checks run in order: the user flag first, then a page with no module counts as
        /// viewable, and otherwise the module's permission for PermissionToView decides.
        /// </summary>
        public Boolean Viewable
        {
            get
            {
                if (!UserCanView)
                    return false;

                if (Module == null)
                    return true;

                return Module.Permissions[PermissionToView];
            }
        }

        /// <summary>
        /// Editable also requires Viewable, so turning off viewing turns off editing too.
        /// </summary>
        public Boolean Editable
        {
            get
            {
                if (!UserCanEdit)
                    return false;

                if(!Viewable)
                    return false;

                if (Module == null)
                    return true;

                return Module.Permissions[PermissionToEdit];
            }
        }

        /// <summary>
        /// Both permissions default to None; subclasses name the permission the module must grant.
        /// </summary>
        public virtual Permission PermissionToView
        {
            get { return Permission.None; }
        }

        public virtual Permission PermissionToEdit
        {
            get { return Permission.None; }
        }
        
        public Boolean UserCanEdit
        {
            get { return _editable; }
            // The change events are raised on every set, even when the value is the same.
            set
            {
                _editable = value;
                OnUserCanEditChanged();
            }
        }

        public Boolean UserCanView
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnUserCanViewChanged();
            }
        }

        protected virtual void OnEditableChanged()
        {
            if (EditableChanged != null)
                EditableChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Editable depends on Viewable, so every viewable change also raises the editable
        /// notification.
        /// </summary>
        protected virtual void OnViewableChanged()
        {
            if (ViewableChanged != null)
                ViewableChanged(this, EventArgs.Empty);

            OnEditableChanged();
        }
        
        #endregion
        #region Page Data modification management

        protected virtual void AddModificationSources()
        {
            AddModificationSource(this.Controls);
        }

        protected virtual void AddModificationSource(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
                AddModificationSource(control);
        }

        protected virtual void AddModificationSource(Control control)
        {
            // Only named controls get the focus hook, but unnamed ones are still walked for their
            // children. Each call adds another handler, and controls added later are not tracked.
            // Mono raises no GotFocus for a combo box clicked open, only Enter, which .NET raises
            // with it.
            if (!String.IsNullOrEmpty(control.Name))
            {
                control.GotFocus += control_GotFocus;
                control.Enter += control_GotFocus;
            }

            AddModificationSource(control.Controls);
        }

        /// <summary>
        /// This handler is attached to both GotFocus and Enter, so one focus change can set the
        /// source twice.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            if (IsPageShown)
                SetModificationSource((Control)sender);
        }

        /// <summary>
        /// Whether this is the module's page shown (or a page of no module). An edit is made on the
        /// page shown; Mono also moves the focus into, and enters the cells of, pages not shown
        /// when they are bound again at a load.
        /// </summary>
        protected bool IsPageShown
        {
            get { return Module == null || Module.Pages.CurrentIndex == Module.Pages.IndexOf(this); }
        }

        /// <summary>
        /// ListModulePage overrides this to record the grid along with the source.
        /// </summary>
        protected virtual void SetModificationSource(Control sender)
        {
            ModificationSource = new ModuleEditSource(this, sender);
        }

        protected void ResetModificationSource()
        {
            ModificationSource = null;
        }

        #endregion
        #region Page Event Handlers

        protected virtual void OnDataError(Exception ex)
        {
            ShowException(ex);
        }

        /// <summary>
        /// ViewableChanged and EditableChanged are raised before UserCanViewChanged.
        /// </summary>
        public virtual void OnUserCanViewChanged()
        {
            OnViewableChanged();
                                        
            if (UserCanViewChanged != null)
                UserCanViewChanged(this, EventArgs.Empty);
        }

        public virtual void OnUserCanEditChanged()
        {
            OnEditableChanged();

            if (UserCanEditChanged != null)
                UserCanEditChanged(this, EventArgs.Empty);
        }

        protected virtual void OnModificationSourceChanged()
        {
            if (ModificationSourceChanged != null)
                ModificationSourceChanged(this, EventArgs.Empty);
        }

        #endregion
        #region Exception Management

        protected virtual void ShowException(Exception ex)
        {
            ShowError(ex.Message);
        }

        /// <summary>
        /// The caption always comes from the global localization, not from the module's
        /// StringManager.
        /// </summary>
        protected virtual void ShowError(String message)
        {
            MessageBox.Show(
                message,
                BSLocalization.getInstance().StringManager.GetString("GNR_ERROR"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
                );
        }

        #endregion
        #region Focus management

        public Control FindFocusedControl()
        {
            return FindFocusedControl(this);
        }

        /// <summary>
        /// Descends only through children whose ContainsFocus is true, and returns null when the
        /// focus is outside this control.
        /// </summary>
        private Control FindFocusedControl(Control control)
        {
            if (control.Focused)
                return control;

            if (!control.ContainsFocus)
                return null;

            foreach (Control childControl in control.Controls)
            {
                if (childControl.Focused)
                    return childControl;

                if (childControl.ContainsFocus)
                    return FindFocusedControl(childControl);
            }

            return null;
        }

        #endregion
        #region Other event handlers

        /// <summary>
        /// OnViewableChanged also calls OnEditableChanged, so one permission change raises
        /// EditableChanged twice.
        /// </summary>
        private void Module_PermissionsChanged(Object sender, EventArgs e)
        {
            OnEditableChanged();
            OnViewableChanged();
        }

        #endregion
        #region Members

        private String _key = ModulePage.UNKNOWN_PAGEKEY;

        private BrowserModule _module;

        protected Color highlightBaseColor = Color.Orange;
        /// <summary>
        /// Matches the default base color, as the HighlightColor setter would compute it.
        /// </summary>
        protected Color highlightDarkColor = GetHighlightDarkColor(Color.Orange);

        private Image _image;
        private ModuleEditSource _modificationSource;

        /// <summary>
        /// Both flags start true, so a new page is viewable and editable unless the module's
        /// permissions deny it.
        /// </summary>
        private Boolean _editable = true;
        private Boolean _visible = true;

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ModulePage
            // 
            this.Name = "ModulePage";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
