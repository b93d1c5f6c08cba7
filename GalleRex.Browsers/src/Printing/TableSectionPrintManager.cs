using System;
using System.Collections.Generic;


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;



namespace GalleRex.Browsers.Printing
{
    /// <summary>
    /// Prints a table section one row per PrintNextElement call. Tables wider than the page are
    /// split into steps, each a group of columns starting with column 0. Every step prints all rows
    /// again, so the first column appears in every step.
    /// </summary>
    public class TableSectionPrintManager : SectionPrintManager
    {

        /// <summary>
        /// Padding inside each cell is one eighth of the text spacing on each side. For a text
        /// spacing of 16 that is 2 per side, 4 in total per dimension.
        /// </summary>
        protected const float VERT_SPACING_FACTOR = 0.125f;
        protected const float HORZ_SPACING_FACTOR = 0.125f;

        /// <summary>
        /// These are the heights of the measuring area as multiples of text spacing. With spacing
        /// 16, a header is measured in an area 96 high and a row in one 64 high.
        /// </summary>
        protected const float MAX_HEADER_HEIGHT_FACTOR = 6f;
        protected const float MAX_CELL_HEIGHT_FACTOR = 4f;

        protected StringFormat headerFormat;
        protected StringFormat cellFormat;
        
        //Spaziatura verticale attorno all' elemento
        protected float vertSpacing;
        //Spaziatura orrizzontale attorno all' elemento
        protected float horizSpacing;

        /// <summary>
        /// stepIndex selects the column group and itemIndex the row. lineIndex counts rows since
        /// the last header and drives the alternate shading.
        /// </summary>
        protected int stepIndex;
        protected int itemIndex;
        protected int lineIndex;

        protected bool easyReadingPrint;

        private PrintTableArrangement printArrangement;
        
        
        public TableSectionPrintManager(ModulePagePrintTableSection ps, PagePrintInfo pi,bool easyReadingPrint) : base(ps, pi)
        {
            
            vertSpacing = pi.TextSpacing * VERT_SPACING_FACTOR;
            horizSpacing = pi.TextSpacing * HORZ_SPACING_FACTOR;

            // The column layout is computed once here, with the graphics and fonts of this print
            // info.
            printArrangement = new PrintTableArrangement(ps, pi, horizSpacing);            

            headerFormat = new StringFormat();
            headerFormat.FormatFlags = StringFormatFlags.NoClip;
            headerFormat.Trimming = StringTrimming.EllipsisCharacter;
            headerFormat.Alignment = StringAlignment.Center;
            headerFormat.LineAlignment = StringAlignment.Center;

            cellFormat = new StringFormat();
            cellFormat.FormatFlags = StringFormatFlags.NoClip;
            cellFormat.Trimming = StringTrimming.EllipsisCharacter;

            stepIndex = 0;
            itemIndex = 0;
            lineIndex = 0;

            this.easyReadingPrint = easyReadingPrint;

        }



        /// <summary>
        /// A table with no rows is finished at once, so only its section title is printed.
        /// </summary>
        public override bool PrintFinished()
        {
            return stepIndex >= printArrangement.PrintSteps || printSection.ItemCount == 0;
        }

        public override void PrintNextElement()
        {
            ManagePageIndex();

            if (PrintFinished())
            {
                throw new ApplicationException("La sezione non contiene ulteriori elementi da stampare");
            }


            // Header and row are checked together, so a header is never left at the bottom of a
            // page without a row under it.
            float headerRequiredSpace = CheckHeaderPrinting() ? GetNextHeaderRequiredSpace() : 0f;
            float lineRequiredsSpace = GetNextLineRequiredSpace();

            // When they don't fit, nothing advances: the page is marked complete and the next call
            // retries the same row.
            if (printInfo.CheckRemainingPageSpace(headerRequiredSpace + lineRequiredsSpace))
            {
                PrintTableItem item = (PrintTableItem)printSection.GetItem(itemIndex);
                PrintTableStepArrangement stepArrangement = printArrangement.GetStepArrangement(stepIndex);

               
                RectangleF pb = printInfo.PrintingBounds;       
                
                
                //Centro horizontalmente la tabella
                float horizOffset = (pb.Width - stepArrangement.GetTotalWidth()) / 2f;

                if (CheckHeaderPrinting())
                {
                    float headerSeparationSpace =
                        GetNextHeaderSeparationSpace();

                    //Calcolo del rettangolo dove vanno nwe testate
                    RectangleF headerRect = printInfo.PrintingBounds;
                    
                    // The header text area is inset by padding on every side and pushed down by
                    // the separation gap, which the frame below leaves out.
                    RectangleF headerBounds = new RectangleF(


                            headerRect.Left + horizOffset + horizSpacing,
                            printInfo.PrintingBounds.Top + printInfo.VerticalPos +
                            headerSeparationSpace + vertSpacing,

                            stepArrangement.GetTotalWidth() - horizSpacing * 2f,
                            headerRequiredSpace - headerSeparationSpace - vertSpacing * 2f);


                    //Scenrino intestazione
                    if (easyReadingPrint)
                    {
                        printInfo.Graphics.FillRectangle(Brushes.DimGray,
                                       headerBounds.Left - horizSpacing,
                                       headerBounds.Top - horizSpacing,
                                       headerBounds.Width + 2f * horizSpacing,
                                       headerBounds.Height + 2f * vertSpacing);
                    } 


                    //Scrivo le testate delle colonne
                    for (int j = 0; j < stepArrangement.ColumnCount; j++)
                    {
                        PrintTableColumn column = stepArrangement.GetColumn(j);
                        string header = ((ModulePagePrintTableSection)printSection).GetHeader(column.Index).Name;

                        // The width is reset per column while X advances by the full column width,
                        // so each header box stays aligned with the cell boxes under it.
                        headerBounds.Width =


                            column.Width - horizSpacing * 2f;

                        //Cornice intestazione
                        printInfo.Graphics.DrawRectangle(Pens.Black,
                                       headerBounds.Left - horizSpacing,
                                       headerBounds.Top - vertSpacing,
                                       column.Width,

                                       
                                       headerRequiredSpace - headerSeparationSpace);

                        //Il testo dell' intestazione
                        printInfo.Graphics.DrawString(header, printInfo.BoldFont,
                                       easyReadingPrint ? Brushes.White : Brushes.Black, headerBounds,
                                       headerFormat);

                        headerBounds.X += column.Width;
                    }

                    printInfo.IcreaseVerticalPos(headerRequiredSpace);
                    // Rows restart at even parity after each header, so the first row under every
                    // header is unshaded.
                    lineIndex = 0;

                }

                RectangleF line = printInfo.PrintingBounds;

                RectangleF lineBounds = new RectangleF(

                line.Left + horizOffset + horizSpacing,
                printInfo.PrintingBounds.Top + printInfo.VerticalPos +
                vertSpacing,

                //Larghezza
                stepArrangement.GetTotalWidth() - horizSpacing * 2f,

                //Altezza
                lineRequiredsSpace - vertSpacing * 2f);


                //Evidenzio l' elemento selezionato
                if (item.Highlighted)
                {
                    // A highlighted row is always orange and skips the alternate shading.
                    printInfo.Graphics.FillRectangle(Brushes.Orange,
                        lineBounds.Left - horizSpacing,
                                lineBounds.Top - horizSpacing,
                                lineBounds.Width + 2f * horizSpacing,
                                lineBounds.Height + 2f * vertSpacing);

                }//Altrimenti alterno il colore degli elementi (per facilità di lettura)
                else if (easyReadingPrint && lineIndex % 2 == 1)
                {
                    printInfo.Graphics.FillRectangle(Brushes.Gainsboro,
                                lineBounds.Left - horizSpacing,
                                lineBounds.Top - horizSpacing,
                                lineBounds.Width + 2f * horizSpacing,
                                lineBounds.Height + 2f * vertSpacing);
                }

                //Scrivo i campoi della riga
                for (int j = 0; j < stepArrangement.ColumnCount; j++)
                {
                    PrintTableColumn column = stepArrangement.GetColumn(j);
                    // column.Index maps the step's column back to the source column, so each item
                    // needs a subitem at that index.
                    string cell = item.SubItems[column.Index].Text;

                    lineBounds.Width = column.Width - horizSpacing * 2f;

                    //Cornice del campo
                    printInfo.Graphics.DrawRectangle(Pens.Black,
                                lineBounds.Left - horizSpacing,
                                lineBounds.Top - vertSpacing,
                                column.Width,
                                lineRequiredsSpace);

                    //Il testo del campo
                    cellFormat.Alignment = column.Alignment;

                    // Alignment is set on the shared cellFormat just above.
                    // GetNextLineRequiredSpace sets it the same way before measuring, so measured
                    // and drawn wrapping match.
                    printInfo.Graphics.DrawString(cell, printInfo.TextFont, Brushes.Black, lineBounds, cellFormat);
                    lineBounds.X += column.Width;
                }

                printInfo.IcreaseVerticalPos(lineRequiredsSpace);

                itemIndex++;
                lineIndex++;

                //Se ho già stampato gli elementi dello step, passo al successivo
                if (itemIndex >= printSection.ItemCount)
                {
                    // After the last row, itemIndex returns to 0. That makes CheckHeaderPrinting
                    // true, so the next step starts with its own header.
                    itemIndex = 0;
                    stepIndex++;
                }

            }
            else
            {
                printInfo.MarkPageAsCompleted();
            }
        }




        /// <summary>
        /// Height of the next header block is the tallest header of the current step, each measured
        /// at its column width less padding, plus padding and any separation gap. With spacing 16,
        /// no gap and a tallest header of 30, this is 30 + 4 = 34.
        /// </summary>
        protected float GetNextHeaderRequiredSpace()
        {
            if (stepIndex >= printArrangement.PrintSteps)
            {
                throw new ApplicationException("Indice passaggio di stampa tabella non valido");
            }

            float maxHeight = 0;

            PrintTableStepArrangement arr = printArrangement.GetStepArrangement(stepIndex);


            RectangleF headerBounds = printInfo.PrintingBounds;

            RectangleF arrBounds = new RectangleF(
                headerBounds.Left,
                printInfo.PrintingBounds.Top,
                printInfo.PrintingBounds.Width,
                printInfo.TextSpacing * MAX_HEADER_HEIGHT_FACTOR);

            //Scorro tutte le intestazioni ricercando quelle dello step corrente
            for (int i = 0; i < arr.ColumnCount; i++)
            {
                PrintTableColumn column = arr.GetColumn(i);
                string header = ((ModulePagePrintTableSection)printSection).GetHeader(column.Index).Name;

                arrBounds.Width =

                    column.Width - horizSpacing * 2f;

                //Misuro la spazio verticale occupato da quel testo
                maxHeight =

                    Math.Max(maxHeight,
                             printInfo.Graphics.MeasureString(header, printInfo.BoldFont, arrBounds.Size,
                                                              headerFormat).Height);
            }

            return GetNextHeaderSeparationSpace() + maxHeight + vertSpacing * 2f;
        }

        /// <summary>
        /// The gap is 1.5 × BaseSpacing before the header of a later step printed on the same page
        /// as the previous one. It is zero for the first step or at the top of a page.
        /// </summary>
        protected float GetNextHeaderSeparationSpace()
        {
            //Intestazioni di passaggi successivi al primo
            //  andranno in pagine diverse
            if (stepIndex <= 0 || NewPage)
            {
                return 0f;
            }

           

            return printInfo.BaseSpacing * 1.5f;
        }

        /// <summary>
        /// Height of the current row is the tallest of its cells in this step, plus padding. It
        /// throws when either index is past its end, so it must not be called once printing has
        /// finished.
        /// </summary>
        protected float GetNextLineRequiredSpace()
        {
            if (stepIndex >= printArrangement.PrintSteps ||
                itemIndex >= printSection.ItemCount)
            {
                throw new ApplicationException("Indici di stampa tabella non validi");
            }

            float maxHeight = 0;

            PrintTableStepArrangement arr = printArrangement.GetStepArrangement(stepIndex);


            RectangleF lineBounds = printInfo.PrintingBounds;

            RectangleF arrBounds = new RectangleF(
                lineBounds.Left,
                printInfo.PrintingBounds.Top,
                printInfo.PrintingBounds.Width,
                printInfo.TextSpacing * MAX_CELL_HEIGHT_FACTOR);


            PrintTableItem item = (PrintTableItem)printSection.GetItem(itemIndex);

            //Anlogamente all' altezza delle intestazioni, scorro tutti i campi della
            //  riga corrente
            for (int i = 0; i < arr.ColumnCount; i++)
            {
                PrintTableColumn column = arr.GetColumn(i);
                string cell = item.SubItems[column.Index].Text;

                arrBounds.Width =

                      column.Width - horizSpacing * 2f;

                cellFormat.Alignment = column.Alignment;

                //Misuro lo spazio verticale occupato dal campo
                maxHeight =


                      Math.Max(maxHeight,

                             printInfo.Graphics.MeasureString(cell, printInfo.TextFont, arrBounds.Size, cellFormat).Height);
            }

            return maxHeight + vertSpacing * 2f;
        }

        /// <summary>
        /// A header is printed at the top of every page and at the start of every step.
        /// </summary>
        protected bool CheckHeaderPrinting()
        {
            return NewPage || itemIndex == 0;
        }

        /// <summary>
        /// This must match the space test in PrintNextElement: the header when needed, plus the
        /// row.
        /// </summary>
        protected override float GetNextElementRequiredSpace()
        {
            //Distinguo da GetNextLineRequiredSpace perchè qui devo
            //  conteggiare anche lo spazio occupato dalle testate
            if (stepIndex >= printArrangement.PrintSteps ||
                itemIndex >= printSection.ItemCount)
            {
                throw new ApplicationException("Indici di stampa tabella non validi");
            }

            float tipRequiredSpace = CheckHeaderPrinting() ?
                GetNextHeaderRequiredSpace() : 0f;

            return tipRequiredSpace + GetNextLineRequiredSpace();
        }







    }

    /// <summary>
    /// Splits the columns of a table into print steps that fit the page width. All widths come from
    /// text measured with the print graphics.
    /// </summary>
    internal class PrintTableArrangement
    {
        private PrintTableStepArrangement[] printSteps;


        //NOTA - l' algoritmo di calcolo assegna lo spazio seguendo
       //   questa priorità di contenuto delle celle.
       // Diamo la precedenza alle intestazioni delle colonne
       // Ai campi con stringhe corte che hanno solo parole brevi
       // Agli altri che hanno parole brevi
       // Agli altri ancora
        //L'idea è quella di lasciare intere colonne con parole brevi
        //  e spezzare solo quelle con parole medio/lunghe.
        public PrintTableArrangement(ModulePagePrintTableSection ps, PagePrintInfo pi, float spacing)
        {
            #region Calcolo misure di intestazioni e campi

            //Cache delle misure intestazioni delle colonne
            Dictionary<string, float> headerCache = new Dictionary<string, float>();
            Dictionary<string, float> cellCache = new Dictionary<string, float>();

            PrintTableHeader[] headers = ps.Headers;
            PrintItem[] items = ps.Items;

            //Prima carico le misure delle intestazioni
            //Una intestazione con + di una stringa viene trattata
            //  come se fosse parole diverse
            foreach (PrintTableHeader header in headers)
            {
                if (!cellCache.ContainsKey(header.Name))
                {
                    // Headers are measured word by word, split on single spaces. A column is
                    // therefore never narrower than its widest header word, and headers may wrap
                    // between words.
                    string[] subHeaders = header.Name.Split(' ');

                    foreach (string subHeader in subHeaders)
                    {
                        if (!headerCache.ContainsKey(subHeader))
                        {
                            headerCache.Add(subHeader, pi.Graphics.MeasureString(subHeader, pi.BoldFont).Width);
                        }
                    }
                }
            }

            //In questo oggetto posso pretarne le misure degli spazi che andranno
            //  prima o dopo le stringhe
            StringFormat cellFormat = new StringFormat();
            // Leading and trailing spaces count toward a cell's width.
            cellFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            // Cells are measured with the page width, truncated to whole units, as wrap width.
            // Text longer than a line is wrapped instead of counted as one long line.
            int pageSize = (int)pi.PrintingBounds.Width;



            //Stimo le misure dei campi (in modo grossolano usando tutta la pagina in orizz
            foreach (PrintTableItem item in items)
            {
                foreach (PrintTableSubItem cell in item.SubItems)
                {
                    //Se è la prima volta che incontro quella stringa
                    //  ne calcolo la misura
                    if (!cellCache.ContainsKey(cell.Text))
                    {
                        float width = pi.Graphics.MeasureString(cell.Text, pi.TextFont,
                                pageSize, cellFormat).Width;

                        cellCache.Add(cell.Text, width);
                    }
                }
            }
            #endregion

            #region Scelta approssimativa dell' allineamento orizzontale delle colonne
            // There is one entry per header, and every item must have at least that many subitems.
            int stepLength = headers.Length;
            int itemCount = items.Length;

            //Al<i indichiamo un peso sulle misure delle intestazioni
            //  serve a dare la precedenza alle intestazioni nella determinazione
            //  delle misure delle colonne
            float[] headerMaxWidths = new float[stepLength];
            float[] maxWidths = new float[stepLength];

            //Queste media sono usate per determinare se il testo è per la più parte
            //suddiviso in parole oppure in pochi gruppi
            float[] cellMaxWidths=new float[stepLength];
            float[] cellMinWidths = new float[stepLength];
            float[] cellAvgWidths=new float[stepLength];



           


            //Calcolo per prima cosa un allineamento orizzontale ideale per
            //  le colonne cercando di dare maggiore priorità alle testate, ai campi
            //  con valori più corti e ai campi con pochi spazi
            for (int i = 0; i < stepLength; i++)
            {
                headerMaxWidths[i] = 0;

                string[] subHeaders = headers[i].Name.Split(' ');

                //In prima battuta calcolo la larghezza massima 
                //  delle intestazioni (unica verificata che non si spezza quella
                //  delle intestazioni multiple)
                foreach (string subHeader in subHeaders)
                {
                        // The widest header word, plus padding on both sides.
                        headerMaxWidths[i] = Math.Max(headerMaxWidths[i],
                                                        headerCache[subHeader]+spacing*2f);
                }



                //Calcolo misure minime e massime orizzontali e verticali dei campi
                //  della colonne
                cellMaxWidths[i] = 0;
                cellMinWidths[i] = 0;
                cellAvgWidths[i] = 0;

                // cellMinWidths ends up holding the average word count per non-empty cell, not a
                // width. cellAvgWidths holds the average width over all rows, empty ones included.
                int wordedRowCount = 0;

                foreach (PrintTableItem item in items)
                {

                    string cell = item.SubItems[i].Text;
                    float cellWidth = cellCache[cell] + spacing * 2f;
                    int wordCount = CountWords(cell);


                    cellAvgWidths[i] += cellWidth;
                    cellMaxWidths[i]=Math.Max(cellMaxWidths[i],cellWidth);

                    if (wordCount > 0) //Micro ottimizzazione
                    {
                        wordedRowCount++;
                        cellMinWidths[i]+=wordCount;
                    }
                }
                    cellMinWidths[i] /= wordedRowCount; 
                    // These figures set the width used by the reduced layout. Mostly multi-word or
                    // uneven columns get half their widest cell, moderately worded or uneven ones
                    // three quarters, and the rest the full width. For example, 3 words on
                    // average, an average width of 40 and a widest cell of 100 give 40 × 1.5 = 60
                    // < 100, so the column asks for 50.
                    cellAvgWidths[i] /= itemCount;



                    //Calcolo l'allineamento di default della colonna:
                    //Se le parole sono per la più parte composte da testi corti
                    //  allora scelgo il testo minimo
                    if ((cellMinWidths[i] > 2 && cellAvgWidths[i]*1.5f < cellMaxWidths[i]) || 
                            (cellMinWidths[i] > 1.5f && cellAvgWidths[i]*2f < cellMaxWidths[i]))
                    {
                        maxWidths[i] = cellMaxWidths[i]*0.5f;
                    } //Altrimenti
                    else if((cellMinWidths[i]>1.5f || cellAvgWidths[i] * 1.5f < cellMaxWidths[i]))
                    {
                        maxWidths[i] = cellMaxWidths[i]*0.75f;
                    }
                    else
                    {
                        maxWidths[i]=cellMaxWidths[i];
                    }

            }

            #endregion

            #region Accorpamento per ordine di priorità

            

            //Ultima scelta: determinare quali colonne accorpare e quali scindere.

            
                //Algoritmo greedy: accorpo colonne fino ad occupare            
                //tutto lo spazio a disposizione.
                List<PrintTableStepArrangement> normalFitting = new List<PrintTableStepArrangement>();





                // This is the greedy pass with full widths. Each step starts with column 0 and
                // adds columns until the next one would pass the page width. A step holding only
                // column 0 always takes one more column, so a single step may be wider than the
                // page. i is advanced only by the inner loop, so the next step starts at the first
                // column left out.
                for (int i = 1; i < stepLength; /* no i++*/)
                {
                    // Column 0 is always placed at its full width, in both passes.
                    float columnWidth = Math.Max(headerMaxWidths[0], cellMaxWidths[0]);

                     
                    PrintTableStepArrangement stepArr = new PrintTableStepArrangement();

                    stepArr.AddColumn(0, columnWidth, headers[0].Alignment);


                    for (; i < stepLength; i++)
                    {
                        float addWidth = Math.Max(headerMaxWidths[i], cellMaxWidths[i]);

                        if (columnWidth + addWidth > pi.PrintingBounds.Width)
                        {
                            //Se ho fatto almeno due passaggi termino e passo al passo
                            //  successivo , se non ho ottenuto alcun risultato
                            //  devo minimizzare le misure.
                            if (stepArr.ColumnCount > 1)
                            {
                                break;
                            }
                        }

                        columnWidth += addWidth;

                        stepArr.AddColumn(i, addWidth, headers[i].Alignment);
                    }

                    normalFitting.Add(stepArr);

                }


                //Algoritmo minimizzato: accorpio il più possibile le colonne


                List<PrintTableStepArrangement> minFitting = new List<PrintTableStepArrangement>();


                // This is the same pass with reduced widths, never below the widest header word.
                // Each column asks for no more than in the full-width pass.
                for (int i = 1; i < stepLength; /* no i++*/)
                {
                    float columnWidth = Math.Max(headerMaxWidths[0], cellMaxWidths[0]);

                    PrintTableStepArrangement stepArr = new PrintTableStepArrangement();

                    stepArr.AddColumn(0, columnWidth, headers[0].Alignment);


                    for (; i < stepLength; i++)
                    {
                        float addWidth = Math.Max(headerMaxWidths[i], maxWidths[i]);

                        if (columnWidth + addWidth > pi.PrintingBounds.Width)
                        {
                            //Se ho fatto almeno due passaggi termino e passo al passo
                            //  successivo , se non ho ottenuto alcun risultato
                            //  devo minimizzare le misure.
                            if (stepArr.ColumnCount > 1)
                            {
                                break;
                            }
                        }

                        columnWidth += addWidth;

                        stepArr.AddColumn(i, addWidth, headers[i].Alignment);
                    }

                    minFitting.Add(stepArr);

                }


                //Ho calcolato due tipi di fitting delle tabelle. 
                //Ottimizzo l' utilizzo dello spazio a disposizione tramite un
                //  algoritmo greedy (punti di corrispondenza: all' inizio il processo
                //  è uguale, ad un certo punto lo spazio a disposizione è troppo.
                bool nullificateMinFitting = false;

                foreach (PrintTableStepArrangement arr in normalFitting)
                {
                    if (arr.GetTotalWidth() > pi.PrintingBounds.Width)
                    {
                        nullificateMinFitting = true;
                        break;
                    }
                }

                // The reduced layout is chosen when a full-width step overflows the page or when
                // it needs fewer steps; otherwise the full widths are kept. Either way each step
                // is then justified against the page width, given the unreduced cell widths.
                if (nullificateMinFitting ||
                    minFitting.Count < normalFitting.Count)
                {
                    foreach (PrintTableStepArrangement arr in minFitting)
                    {
                        arr.Justify(pi.PrintingBounds.Width, cellMaxWidths);
                    }

                    printSteps = minFitting.ToArray();
                }
                else
                {
                    foreach (PrintTableStepArrangement arr in normalFitting)
                    {
                        arr.Justify(pi.PrintingBounds.Width, cellMaxWidths);
                    }

                    printSteps = normalFitting.ToArray();
                }

            #endregion
                

             
                  

        }

        #region ZONA STATICA

        /// <summary>
        /// Counts runs of characters between spaces. Only ' ' separates words, so tabs and line
        /// breaks do not. "  ab  cd " gives 2; an empty or all-space string gives 0.
        /// </summary>
        protected static int CountWords(string str)
        {
            int count = 0;

            bool wordWrote = true;

            foreach (char c in str)
            {
                if (c == ' ')
                {
                    wordWrote = true;
                    continue;
                }

                if (wordWrote)
                {
                    count++;
                    wordWrote = false;
                }
            }

            return count;
        }

        #endregion

        #region ZONA PUBLIC

        public int PrintSteps
        {
            get { return printSteps.Length; }
        }

        /// <summary>
        /// Valid indexes run from 0 to PrintSteps - 1; any other index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public PrintTableStepArrangement GetStepArrangement(int index)
        {
            if (index < 0 || index >= printSteps.Length)
            {
                throw new IndexOutOfRangeException("Indice del passaggio di stampa non valido");
            }

            return printSteps[index];
        }


        #endregion
    
    }
}
