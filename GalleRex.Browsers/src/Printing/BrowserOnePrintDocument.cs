/*
 * Prints module page data as a paginated document. OnBeginPrint resets the print position and
 * creates fonts and formats, and each OnPrintPage call prints the head block on the first page,
 * then advances one step at a time until the page is full or all blocks are printed, then draws
 * the page number. The position carries across pages in _blockIndex, _sectionIndex and
 * _printManager; the section manager survives a page break and is re-attached to each new page's
 * PagePrintInfo. DataSource must be set before printing starts.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using GalleRex.Localization;

namespace GalleRex.Browsers.Printing
{
	public class BrowserOnePrintDocument: PrintDocument
	{
		private string _docTitle = String.Empty;
		private string _docInfo = String.Empty;
		private string _docModuleName = String.Empty;
		private string _filename = String.Empty;
		private string _compareName = String.Empty;
		private bool _compareInfo = false;
		private bool _easyReadingPrint = false;
		private ModulePagePrintData[] _dataBlocks;
		private int _pageIndex = 0;
		/// <summary>
		/// -1 means the head block has not been printed yet.
		/// </summary>
		private int _blockIndex = -1;
		/// <summary>
		/// -1 means the next step is the header of block _blockIndex.
		/// </summary>
		private int _sectionIndex = -1;
		private SectionPrintManager _printManager = null;

		private Font _titleFont = null;
		private Font _blockFont = null;
		protected Font _sectionFont = null;
		private Font _textFont = null;
		private StringFormat _leftAlignFormat = null;
		private StringFormat _centerAlignFormat = null;
		StringManager _strManager = BSLocalization.getInstance().StringManager;

		public string ModuleName
		{
			get { return _docModuleName; }
			set { _docModuleName = value; }
		}

		public ModulePagePrintData[] DataSource
		{
			get { return _dataBlocks; }
			set
			{
				if ( value == null ) {
					throw new NullReferenceException("I dati da stampare non possono essere impostati a null");
				}
				_dataBlocks = value;
			}
		}

		public string DocumentTitle
		{
			get { return _docTitle; }
			set { _docTitle = value; }
		}

		public string DocumentInfo
		{
			get { return _docInfo; }
			set { _docInfo = value; }
		}

		public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		public string CompareName
		{
			get { return _compareName; }
			set { _compareName = value; }
		}

		public bool ShowCompareResult
		{
			get { return _compareInfo; }
			set { _compareInfo = value; }
		}

		public bool EasyReadingPrinting
		{
			get { return _easyReadingPrint; }
			set { _easyReadingPrint = value; }
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);

			// The reset lets the same document be printed again from the first page.
			_pageIndex = 0;
			_blockIndex = -1;
			_sectionIndex = -1;
			_printManager = null;

			_titleFont = new Font("Arial",18, FontStyle.Bold);
			_blockFont = new Font("Arial",14, FontStyle.Bold);
			_sectionFont = new Font("Arial",12, FontStyle.Bold);
			_textFont = new Font("Arial",10, FontStyle.Regular);

			_leftAlignFormat = new StringFormat();
			_leftAlignFormat.FormatFlags = StringFormatFlags.NoClip;
			_leftAlignFormat.Trimming = StringTrimming.EllipsisCharacter;

			_centerAlignFormat = new StringFormat();
			_centerAlignFormat.Alignment = StringAlignment.Center;
			_centerAlignFormat.FormatFlags = StringFormatFlags.NoClip;
			_centerAlignFormat.Trimming = StringTrimming.EllipsisCharacter;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			// Page numbers are 1-based because the counter is incremented before use.
			++_pageIndex;

            PagePrintInfo pInfo = new PagePrintInfo(e,
                                                    _blockFont, _sectionFont, _textFont,
                                                    _pageIndex);

			// A section manager carried over from the previous page gets this page's graphics and
			// is detached again at the end of the page.
			if ( _printManager != null ) {
				_printManager.AttachPrintInfo(pInfo);
			}

			if ( _blockIndex < 0 ) {
				PrintHeadBlock(pInfo);
				_blockIndex = 0;
			}

			// ... finché non sono state stampate tutte le sezioni di tutti i blocchi o si raggiunge la fine della pagina
			while ( _blockIndex < _dataBlocks.Length && pInfo.PageCompleted == false )
			{
				// A null manager means a new section begins, so one is created for the current
				// block and section.
				if ( _printManager == null ) {
					CreatePrintManager(pInfo);
				}
				PrintNextElement(pInfo);
			}

			if ( _printManager != null ) {
				_printManager.DetachPrintInfo();
			}

			string sPage = String.Format(_strManager.GetString("PRN_PrintPage"), _pageIndex);
			// The page number sits half a text line below the bottom of the printing bounds.
			RectangleF pageRect = new RectangleF(pInfo.PrintingBounds.Left, pInfo.PrintingBounds.Bottom+(pInfo.TextSpacing*0.5f),
												 pInfo.PrintingBounds.Width, pInfo.TextSpacing);
            pInfo.Graphics.DrawString(sPage, _textFont, Brushes.Black, pageRect, _centerAlignFormat);

            // More pages are requested while blocks remain; with 3 blocks, printing stops once
            // _blockIndex reaches 3.
            e.HasMorePages = _blockIndex < _dataBlocks.Length;
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint(e);
			_textFont = null;
			_blockFont = null;
			_sectionFont = null;
			_textFont = null;
			_leftAlignFormat = null;
			_centerAlignFormat = null;
			_printManager = null;
		}

		protected void PrintBlockSeparator(PagePrintInfo pi)
		{
			if ( pi == null ) {
				throw new ArgumentNullException("Le informazioni grafiche di stampa non possono essere null");
			}

			// Verifica la fine pagina
			if ( pi.CheckRemainingPageSpace(pi.BaseSpacing*2) ) {
				pi.IcreaseVerticalPos(pi.BaseSpacing*2);
			}
			else {
				pi.MarkPageAsCompleted();
			}
		}

		protected void PrintSectionSeparator(PagePrintInfo pi)
		{
			if ( pi == null ) {
				throw new ArgumentNullException("Le informazioni grafiche di stampa non possono essere null");
			}

			// Verifica la fine pagina
			if ( pi.CheckRemainingPageSpace(pi.BaseSpacing) ) {
				pi.IcreaseVerticalPos(pi.BaseSpacing);
			}
			else {
				pi.MarkPageAsCompleted();
			}
		}

		protected void PrintHeadBlock(PagePrintInfo pi)
		{
			if ( pi == null ) {
				throw new ArgumentNullException("Le informazioni grafiche non possono essere null");
			}

			// The head block is confined to the top third of the printable area.
			RectangleF printRect = new RectangleF(pi.PrintingBounds.Left, pi.PrintingBounds.Top,
												  pi.PrintingBounds.Width, pi.PrintingBounds.Height/3);

			// Stampa il titolo
			SizeF textSize = pi.Graphics.MeasureString(_docTitle, _titleFont, printRect.Size, _centerAlignFormat);
            float stringHeight = textSize.Height + pi.BaseSpacing;
            pi.Graphics.DrawString(_docTitle, _titleFont, Brushes.Black, printRect, _centerAlignFormat);
			pi.IcreaseVerticalPos(stringHeight);
			//Aggiorna il rettangolo della stampa
			if ( pi.VerticalPos < printRect.Height ) {
				printRect.Y += pi.VerticalPos;
				printRect.Height -= pi.VerticalPos;
			}
			else {
				printRect.Y = printRect.Bottom;
				printRect.Height = 0;
			}

			// Stampa il titolo aggiuntivo
			if ( printRect.Height > 0 ) {
				stringHeight = pi.Graphics.MeasureString(_docInfo, pi.TextFont, printRect.Size, _leftAlignFormat).Height + pi.BaseSpacing;
				pi.Graphics.DrawString(_docInfo, pi.TextFont, Brushes.Black, printRect, _leftAlignFormat);
				pi.IcreaseVerticalPos(stringHeight);
				if ( stringHeight < printRect.Height ) {
					printRect.Y += stringHeight;
					printRect.Height -= stringHeight;
				}
				else {
					printRect.Y = printRect.Bottom;
					printRect.Height = 0;
				}
			}

			PrintParamItem paramItem = null;
			// Stampa il nome del modulo
			if ( ModuleName != String.Empty ) {
				paramItem = new PrintParamItem(_strManager.GetString("PRN_PrintingModule"), ModuleName);
				PrintParameter(pi, paramItem);
				pi.IcreaseVerticalPos(GetParameterRequiredSpace(pi));
			}
			// Stampa il nome del file
			if ( _filename != String.Empty ) {
				paramItem = new PrintParamItem(_strManager.GetString("PRN_PrintingFile"), _filename);
				PrintParameter(pi, paramItem);
				pi.IcreaseVerticalPos(GetParameterRequiredSpace(pi));
			}
			// Stampa il nome del file di confronto
			if ( _compareName != String.Empty ) {
				paramItem = new PrintParamItem(_strManager.GetString("PRN_PrintingComparison"), _compareName);
				PrintParameter(pi, paramItem);
				pi.IcreaseVerticalPos(GetParameterRequiredSpace(pi));
				string sCompare = _strManager.GetString(( _compareInfo ) ? "GNR_Yes" : "GNR_No");
				paramItem = new PrintParamItem(_strManager.GetString("PRN_PrintingInfoComparison"), sCompare);
				PrintParameter(pi, paramItem);
				pi.IcreaseVerticalPos(GetParameterRequiredSpace(pi));
			}
			// Stampa la data corrente
			paramItem = new PrintParamItem(_strManager.GetString("PRN_PrintingDate"), System.DateTime.Now.ToString());
			PrintParameter(pi, paramItem);
			pi.IcreaseVerticalPos(GetParameterRequiredSpace(pi));

			PrintBlockSeparator(pi);
		}

		/// <summary>
		/// Performs one step per call: a block header, a section header, or one element of the
		/// current section. When the manager reports the section finished, it moves to the next
		/// section with a section separator, or to the next block with a block separator. The
		/// manager is then cleared so OnPrintPage creates the next one; for a block with 2
		/// sections, _sectionIndex goes 0, 1, then back to -1 as _blockIndex advances.
		/// </summary>
		protected void PrintNextElement(PagePrintInfo pi)
		{
			if ( pi == null ) {
				throw new ArgumentNullException("Le informazioni grafiche di stampa non possono essere null");
			}

			if ( _printManager == null ) {
				throw new ApplicationException("Il gestore di stampa non può essere null");
			}

			if ( _blockIndex < 0 || _blockIndex >= _dataBlocks.Length ) {
				throw new ApplicationException("Indice del blocco dati non valido: "+_blockIndex.ToString());
			}

			// Intestazione dei nuovi blocchi dati
			if ( _sectionIndex < 0 ) {
				// If the header does not fit, the page is completed and _sectionIndex stays -1, so
				// the header is retried on the next page.
				if ( PrintNextBlockHeader() ) {
					_sectionIndex = 0;
				}
			}
			// Intestazione delle nuove sezioni
			else if ( _printManager.HeaderPrinted == false ) {
				PrintNextSectionHeader();
			}
			else {
				if ( _printManager.PrintFinished() == false ) {
					_printManager.PrintNextElement();
				}

				// Verifica la fine della sezione corrente
				if ( _printManager.PrintFinished() ) {
					++_sectionIndex;
					_printManager = null;

					// Verifica la fine del blocco corrente
					if ( _sectionIndex < _dataBlocks[_blockIndex].SectionCount ) {
						PrintSectionSeparator(pi);
					}
					else {
						_sectionIndex = -1;
						++_blockIndex;
						if ( _blockIndex < _dataBlocks.Length ) {
							PrintBlockSeparator(pi);
						}
					}
				}
			}
		}

		protected void CreatePrintManager(PagePrintInfo pi)
		{
			if ( _blockIndex < 0 || _blockIndex >= _dataBlocks.Length ) {
				throw new ApplicationException("Indice del blocco dati non valido: "+_blockIndex.ToString());
			}

			if ( _sectionIndex >= _dataBlocks[_blockIndex].SectionCount ) {
				throw new ApplicationException("Indice della sezione non valido: "+_sectionIndex.ToString());
			}

			if ( _printManager != null ) {
				throw new ApplicationException("Gestore di stampa sezione già esistente");
			}

			// Crea il gestore della stampa della sezione
			int s_index = (_sectionIndex >= 0) ? _sectionIndex : 0;
			ModulePagePrintSection section = _dataBlocks[_blockIndex].GetSection(s_index);
			_printManager = section.CreatePrintManager(pi, _easyReadingPrint);
		}

		protected bool PrintNextBlockHeader()
		{
			if ( _printManager == null ) {
				throw new ApplicationException("Il gestore di stampa della sezione non può essere null");
			}

			if ( _blockIndex < 0 || _blockIndex >= _dataBlocks.Length ) {
				throw new ApplicationException("Indice del blocco dati non valido: "+_blockIndex.ToString());
			}

			if ( _sectionIndex >= 0 ) {
				throw new ApplicationException("L'indice di sezione non corrisponde ad un nuovo blocco dati");
			}

			// The block title needs its spacing plus half a base spacing, and the first section's
			// header space is added so the title is never stranded at a page bottom. BlockSpacing
			// 30, BaseSpacing 10 and a header of 20 need 55.
			float blockHeaderReq = _printManager.PrintInfo.BlockSpacing + _printManager.PrintInfo.BaseSpacing/2;
			float sectionHeaderReq = _printManager.GetHeaderRequiredSpace();
			if ( _printManager.CheckRemainingPageSpace(blockHeaderReq+sectionHeaderReq) )
			{
				// Stampa la decorazione di separazione
				RectangleF printRect = new RectangleF(_printManager.PrintInfo.PrintingBounds.Left,
													  _printManager.PrintInfo.PrintingBounds.Top+_printManager.PrintInfo.VerticalPos,
													  _printManager.PrintInfo.PrintingBounds.Width,
													  _printManager.PrintInfo.BlockSpacing);
				// Stampa il titolo del blocco
				_printManager.PrintInfo.Graphics.DrawString(_dataBlocks[_blockIndex].PageTitle, 
							_printManager.PrintInfo.BlockFont, Brushes.Black, printRect, _leftAlignFormat);
				// Stampa la linea di separazione
				Point leftPoint  = new Point((int)printRect.Left, (int)(printRect.Bottom+(_printManager.PrintInfo.BaseSpacing/6)));
				Point rightPoint = new Point((int)printRect.Right,leftPoint.Y);
				_printManager.PrintInfo.Graphics.DrawLine(Pens.Black, leftPoint, rightPoint);
				_printManager.PrintInfo.IcreaseVerticalPos(blockHeaderReq);

				// The first section's header follows straight away, which is why its space was
				// included in the check above.
				_printManager.PrintHeader();

				return true;
			}
		
			_printManager.MarkPageAsCompleted();
			return false;
		}

		protected bool PrintNextSectionHeader()
		{
			if ( _printManager == null ) {
				throw new ApplicationException("Il gestore di stampa della sezione non può essere null");
			}

			// If the header does not fit, the page is completed and no index changes, so
			// PrintNextElement tries again on the next page.
			if ( _printManager.CheckRemainingPageSpace(_printManager.GetHeaderRequiredSpace()) ) {
				_printManager.PrintHeader();
				return true;
			}
			_printManager.MarkPageAsCompleted();
			return false;
		}

		protected float GetParameterRequiredSpace(PagePrintInfo pi)
		{
			if ( pi == null ) {
				throw new ArgumentNullException("Le informazioni grafiche di stampa non possono essere null");
			}
			return pi.TextSpacing;
		}

		protected void PrintParameter(PagePrintInfo pi, PrintParamItem param)
		{
			if ( pi == null || param == null ) {
				throw new ArgumentNullException("Le inforrmazioni grafiche e il parametro da stampare non possono essere null");
			}

			// The parameter is drawn at the current vertical position without advancing it;
			// callers add GetParameterRequiredSpace afterwards.
			RectangleF printRect = new RectangleF(pi.PrintingBounds.Left, pi.PrintingBounds.Top+pi.VerticalPos,
												  pi.PrintingBounds.Width, pi.TextSpacing);
			pi.Graphics.DrawString(param.ToString(), pi.TextFont, Brushes.Black, printRect, _leftAlignFormat);
		}
	}

}
