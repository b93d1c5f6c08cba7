using System;

namespace GalleRex.Browsers.Printing
{
  /// <summary>
  /// Classe Base per la creazione di un elemento di stampa
  /// </summary>
  public class PrintItem
  {
    #region Costruttore
    /// <summary>
    /// Costruttore che imposta le informazioni aggiuntive e l'evidenziazione dell'elemento di stampa
    /// </summary>
    /// <param name="additionalInfo">Se true sarà visualizzato soltanto in alcune modalità di stampa (evidenziazione additional Info)</param>
    /// <param name="highlightenItem">Se true salvato l'elemento verrà evidenziato (non importa se additionalInfo è false)</param>
    public PrintItem(bool additionalInfo, bool highlightedItem)
    {
      // Both flags are fixed at construction, and no member changes them later. Any subclass used
      // in a section comparison must override CompareData, because the base version always throws
      // InvalidOperationException.
      addInfo = additionalInfo;
      highlighted = highlightedItem;
    }

    /// <summary>
    /// Costruttore che imposta soltanto le informazioni aggiuntive di stampa
    /// </summary>
    /// <param name="additionalInfo">Se true sarà visualizzato soltanto in alcune modalità di stampa (evidenziazione additional Info)</param>    
    public PrintItem(bool additionalInfo) : this(additionalInfo, false)
    {      
    }
    #endregion

    #region Variabili
    /// <summary>
    /// Read by PrintParamItem.CompareData. An item with this flag set counts as equal unless the
    /// caller asks to compare additional info.
    /// </summary>
    protected bool addInfo; //Variabile che specifica se le informazioni saranno visualizzate soltanto in alcune modalità di stampa (evidenziazione additional Info)
    /// <summary>
    /// Only the two-argument constructor can set this. The one-argument constructor leaves it
    /// false.
    /// </summary>
    protected bool highlighted; //Variabile che specifica se l'elemento in stampa sarà, se evidenziato, oppure no (Non importa se addInfo è false)
    #endregion

    #region Metodi Virtuali e Abstract   
    /// <summary>
    /// Confronta i dati di due sezioni di stampa e restituisce vero se sono uguali e false se sono diversi
    /// </summary>
    /// <param name="cmpItem">Elemento di stampa da confrontare. DEVE essere compatibile CON IL TIPO DELLA CLASSE (stesso tipo)</param>
    /// <param name="compareInfo">Se true confronta anche il campo della seconda informazione (additionalInfo)</param>
    /// <returns>True se i due elementi sono uguali false (NELL'ALTRO CASO)</returns>
    public virtual bool CompareData(PrintItem cmpItem, bool compareInfo)
    {
      //Questo metodo serve soltanto a dichiarare una interfaccia per le sue figlie (fanno l'overrride
      throw new InvalidOperationException("CompareData deve essere ridefinito nelle classi derivate");
    }
    #endregion

    #region Proprietà
    /// <summary>
    /// Proprietà che restituisce il campo informazioni addizionali
    /// </summary>
    public virtual bool AdditionalInfo
    {
      get
      {
        return addInfo;
      }
    }

    /// <summary>
    /// Proprietà che restituisce il campo informazioni evidenziare
    /// </summary>
    public virtual bool Highlighted
    {
      get
      {
        return highlighted;
      }
    }
    #endregion
  }
}
