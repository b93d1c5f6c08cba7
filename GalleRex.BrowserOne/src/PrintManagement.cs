/*
 * Prepares and previews the printouts of the main form. Every document gets its title, info,
 * module name and file name here, and all documents share one PrinterSettings and one PageSettings
 * object, so choices made in page setup carry over to later previews. Landscape and margins start
 * from the saved settings and are saved again when page setup ends with OK. Each ShowPrint method
 * fills the document's DataSource with comparison results, one page, one tab or all pages of the
 * current module, then hands it to ShowPrintPreview. The comparison printouts first ask a yes/no
 * EM_UndoLost warning.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GalleRex.BrowserOne.Properties;
using CoolPrintPreview;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.Printing;

namespace GalleRex.BrowserOne
{
	/// <summary>
	/// Gestione delle stampe di BrowserOne
	/// </summary>
	public class PrintManagement
	{
		private BrowserOne _form;

		private PrinterSettings _printerSettings = new PrinterSettings();
		private PageSettings _pageSettings = new PageSettings();

		private Settings _settings = new Settings();

		private string _currentFilename = string.Empty;

		public PrintManagement(BrowserOne form)
		{
			_form = form;

			// Seeds the shared page settings from the saved orientation and margins.
			_pageSettings.Landscape = _settings.PrintLandscape;
			_pageSettings.Margins = _settings.PrintMargins;
		}

		public string CurrentFilename
		{
			get
			{
				// A null or empty name falls back to the localized GEN_NoName text.
				if (string.IsNullOrEmpty(_currentFilename))
				{
					return _form.StringManager.GetString("GEN_NoName");
				}
				return _currentFilename;
			}
			set
			{
				_currentFilename = value;
			}
		}

		/// <summary>
		/// Restituisce il documento di stampa col modulo corrente
		/// </summary>
		/// <returns></returns>
		public BrowserOnePrintDocument GetPrintDocument()
		{
			return GetPrintDocument(ModulesManager.Manager.CurrentModule);
		}

		/// <summary>
		/// Restituisce il documento di stampa col modulo specificato
		/// </summary>
		/// <param name="module">Il modulo da utilizzare</param>
		/// <returns></returns>
		public BrowserOnePrintDocument GetPrintDocument(BrowserModule module)
		{
			if (module == null)
			{
				throw new ArgumentNullException("Il modulo da stampare non può essere null");
			}

			BrowserOnePrintDocument doc = new BrowserOnePrintDocument();
			doc.ModuleName = module.Info.ToString();
			doc.DocumentTitle = PrintTitleSetting;
			doc.DocumentInfo = PrintInfoSetting;
			doc.Filename = CurrentFilename;

			doc.PrinterSettings = _printerSettings;
			doc.DefaultPageSettings = _pageSettings;

			return doc;
		}

        public BrowserOnePrintDocument GetPrintPlantDocument()
        {
            // Throws when plant management is off. The plant document carries no module name and
            // no file name.
            if (!_form.IsPlantManagementEnabled)
            {
                throw new ArgumentNullException("Non è attiva la gestione impianti");
            }

            BrowserOnePrintDocument doc = new BrowserOnePrintDocument();
            doc.ModuleName = string.Empty;
            doc.DocumentTitle = PrintTitleSetting;
            doc.DocumentInfo = PrintInfoSetting;
            doc.Filename = string.Empty;

            doc.PrinterSettings = _printerSettings;
            doc.DefaultPageSettings = _pageSettings;

            return doc;
        }

		/// <summary>
		/// Mostra la stampa in anteprima della comparazione
		/// col profilo salvato dall'utente
		/// </summary>
		public void ShowPrintCompareWithUserDefault()
		{
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

			// Answering No cancels before any comparison runs.
			if (_form.MessageBoxManaged.ShowMessageFromKey("EM_UndoLost", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}

			BrowserOnePrintDocument doc = GetPrintDocument();
			try
			{
				// An empty result shows EM_EqualsSetup instead of a preview. A
				// FileNotFoundException shows EM_NoUserDefaultSetup, and any other error is shown
				// as an exception.
				doc.DataSource = ModulesManager.Manager.CurrentModule.CompareUserDefaultConfiguration(true);
				if (doc.DataSource.Length <= 0)
				{
					_form.MessageBoxManaged.ShowMessageFromKey("EM_EqualsSetup", MessageBoxIcon.Information);
					return;
				}
			}
			catch (System.IO.FileNotFoundException)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_NoUserDefaultSetup", MessageBoxIcon.Information);
				return;
			}
			catch (Exception e)
			{
				_form.MessageBoxManaged.ShowException(e);
				return;
			}

			ShowPrintPreview(doc);
		}

		/// <summary>
		/// Mostra la stampa in anteprima della comparazione
		/// col profilo definito per la configurazione
		/// </summary>
		public void ShowPrintCompareWithDefault()
		{
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

			if (_form.MessageBoxManaged.ShowMessageFromKey("EM_UndoLost", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}

			BrowserOnePrintDocument doc = GetPrintDocument();
			// Unlike the user-profile comparison, errors here are not caught and reach the caller.
			doc.DataSource = ModulesManager.Manager.CurrentModule.CompareDefaultConfiguration(true);

			if (doc.DataSource.Length <= 0)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_EqualsSetup", MessageBoxIcon.Information);
				return;
			}

			ShowPrintPreview(doc);
		}

		/// <summary>
		/// Mostra la stampa in anteprima della comparazione
		/// con un file di setup
		/// </summary>
		public void ShowPrintCompareWithFile()
		{
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

			if (_form.MessageBoxManaged.ShowMessageFromKey("EM_UndoLost", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
			{
				return;
			}

			OpenFileDialog dlgLoadSetup = BrowserFileDialogs.CreateLoadSetupDialog(_form.InitialDirectory);
			// Cancelling the file dialog ends the command without a preview.
			if (dlgLoadSetup.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			try
			{
				// Errors from loading the setup file or comparing against it are shown in a
				// message box.
				FileDeviceSetup setup = new FileDeviceSetup(dlgLoadSetup.FileName);
				BrowserOnePrintDocument doc = GetPrintDocument();
				doc.DataSource = ModulesManager.Manager.CurrentModule.CompareConfiguration(setup, true);

				if (doc.DataSource.Length <= 0)
				{
					_form.MessageBoxManaged.ShowMessageFromKey("EM_EqualsSetup", MessageBoxIcon.Information);
					return;
				}

				ShowPrintPreview(doc);
			}
			catch (Exception e)
			{
				_form.MessageBoxManaged.ShowException(e);
			}
		}

		/// <summary>
		/// Mostra le stampa in anteprima della finestra corrente
		/// </summary>
		public void ShowPrintPage(ModulePage page)
		{
			// The assert only runs in debug builds.
			System.Diagnostics.Debug.Assert(page != null);
            
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

            // A page the user may not print ends the command silently, with no message.
            if (!page.UserCanPrint)
            {
                return;
            }

			BrowserOnePrintDocument doc = GetPrintDocument();
            doc.DataSource = new ModulePagePrintData[] { page.GetPrintData() };
            // The page title replaces the title taken from the settings.
            doc.DocumentTitle = page.Title;
            
			ShowPrintPreview(doc);
		}

        /// <summary>
        /// Mostra la stampa in anteprima della tab corrente
        /// </summary>
        public void ShowPrintTab(PrintTabInfo info)
        {
			System.Diagnostics.Debug.Assert(info != null);

			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

            if (!info.Page.UserCanPrint)
            {
                return;
            }

			BrowserOnePrintDocument doc = GetPrintDocument();
			// info.Page is cast to TabModulePage, so it must be one. The title is the tab text
			// when the tab has no Tag; otherwise the Tag is a string key translated by the page's
			// StringManager.
			doc.DataSource = new ModulePagePrintData[] { ((TabModulePage)info.Page).GetPrintTabData(info.Tab) };
			doc.DocumentTitle = info.Tab.Tag == null ? info.Tab.Text : ((TabModulePage)info.Page).StringManager.GetString((String)info.Tab.Tag);

			ShowPrintPreview(doc);
        }

		/// <summary>
		/// Stampa la pagina corrente del modulo corrente
		/// </summary>
		public void ShowPrintCurrentPage()
		{
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

			// Delegates to ShowPrintPage, so the page's print permission still applies.
			ShowPrintPage(ModulesManager.Manager.CurrentModule.Pages.Current);
		}

		/// <summary>
		/// Stampa tutte le pagine del modulo corrente
		/// </summary>
		public void ShowPrintAllPages()
		{
			if (ModulesManager.Manager.CurrentModule == null)
			{
				return;
			}

			BrowserOnePrintDocument doc = GetPrintDocument();
			// The data for all pages comes from the module in one call, and the title is the
			// module info text.
			doc.DataSource = ModulesManager.Manager.CurrentModule.GetPrintData();
			doc.DocumentTitle = ModulesManager.Manager.CurrentModule.Info.ToString();

			ShowPrintPreview(doc);
		}

	    /// <summary>
	    /// Same flow as ShowPrintPreview, but sized against the given form and shown in the
	    /// standard PrintPreviewDialog.
	    /// </summary>
	    public void ShowPrintPreviewStandardPreview(Form form, BrowserOnePrintDocument doc)
	    {
	        form.Update();
	        form.Cursor = Cursors.WaitCursor;

	        doc.PrinterSettings = _printerSettings;
	        doc.DefaultPageSettings = _pageSettings;

	        PrintPreviewDialog dialog = new PrintPreviewDialog();
	        dialog.StartPosition = FormStartPosition.CenterParent;
	        // Only the size is set, leaving the position to CenterParent. Each side is four
	        // caption heights smaller than the form but never below the dialog's minimum; a
	        // 1000x800 form with 23-pixel captions gives 908x708.
	        dialog.SetBounds(0, 0,
	            Math.Max(form.Bounds.Width - SystemInformation.CaptionHeight*4, dialog.MinimumSize.Width),
	            Math.Max(form.Bounds.Height - SystemInformation.CaptionHeight*4, dialog.MinimumSize.Height),
	            BoundsSpecified.Size);

	        dialog.Document = doc;
	        dialog.ShowDialog();

	        form.Cursor = Cursors.Default;
	        GC.Collect();
	    }

		/// <summary>
		/// Mostra l'anteprima di stampa
		/// </summary>
		public void ShowPrintPreview(BrowserOnePrintDocument doc)
		{
			_form.Update();
			_form.Cursor = Cursors.WaitCursor;

			// Reattached here so documents built elsewhere also use the shared settings.
			doc.PrinterSettings = _printerSettings;
			doc.DefaultPageSettings = _pageSettings;

			CoolPrintPreviewDialog dlgCoolPrintPreview = new CoolPrintPreviewDialog();
			dlgCoolPrintPreview.StartPosition = FormStartPosition.CenterParent;
			dlgCoolPrintPreview.SetBounds(0, 0,
				Math.Max(_form.Bounds.Width - SystemInformation.CaptionHeight * 4, dlgCoolPrintPreview.MinimumSize.Width),
				Math.Max(_form.Bounds.Height - SystemInformation.CaptionHeight * 4, dlgCoolPrintPreview.MinimumSize.Height),
				BoundsSpecified.Size);

			dlgCoolPrintPreview.Document = doc;
			dlgCoolPrintPreview.ShowDialog();

			// The cursor is reset only after the modal preview closes.
			_form.Cursor = Cursors.Default;
			GC.Collect();
		}

		/// <summary>
		/// Mostra la finestra per impostare la pagina di stampa
		/// </summary>
		public void ShowPageSetupDialog()
		{
			_form.Update();
			_form.Cursor = Cursors.WaitCursor;

			PageSetupDialog dlgPage = new PageSetupDialog();
			// Lets the dialog show margins in metric units where the system uses them.
			dlgPage.EnableMetric = true;
			dlgPage.PrinterSettings = _printerSettings;
			dlgPage.PageSettings = _pageSettings;
			// The wait cursor is dropped before the dialog opens, so it only covers creating the
			// dialog.
			_form.Cursor = Cursors.Default;
			try
			{
				// The dialog works on the shared page settings, so its changes reach later
				// documents. Only OK writes orientation and margins back to the stored settings.
				if (dlgPage.ShowDialog(_form) == DialogResult.OK)
				{
					_settings.PrintLandscape = dlgPage.PageSettings.Landscape;
					_settings.PrintMargins = dlgPage.PageSettings.Margins;
					_settings.Save();
				}
			}
			catch (Exception e)
			{
				// Errors, including a failing Save, appear in a plain message box rather than the
				// managed one.
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Restituisce il titolo del documento di stampa da utilizzare
		/// </summary>
		public string PrintTitleSetting
		{
			get
			{
				// A title equal to the setting's declared default is replaced by the localized
				// PRN_DefaultTitle text, so it follows the interface language. Any other title is
				// used as typed.
				if (_settings.PrintTitle.Equals(Settings.Default.Properties["PrintTitle"].DefaultValue))
				{
					return _form.StringManager.GetString("PRN_DefaultTitle");
				}
				return _settings.PrintTitle;
			}
		}

		/// <summary>
		/// Restituisce l'info del documento di stampa da utilizzare
		/// </summary>
		public string PrintInfoSetting
		{
			get
			{
				// The same rule applies to the info line, using PRN_DefaultInfo.
				if (_settings.PrintInfo.Equals(Settings.Default.Properties["PrintInfo"].DefaultValue))
				{
					return _form.StringManager.GetString("PRN_DefaultInfo");
				}
				return _settings.PrintInfo;
			}
		}
	}
}
