using System;

namespace GalleRex.Browsers.Printing
{
  /// <summary>
  /// Classe che restituisce il codice di stampa per un elemento di stampa di tipo parametro, cioè una coppia.
  /// Nome: Valore oppure Nome
  /// </summary>
  public class PrintParamItem : PrintItem
  {
    #region CostructorAndDestructor
    /// <summary>
    /// ToString adds a space after it, so name "Gate" with value "open" prints "Gate: open".
    /// </summary>
    public const string NAME_VALUE_SEPARATOR = ":"; //Separatore del nome del valore dello stri Nome:Valore

    /// <summary>
    /// Costruttore della classe  PrintParamItem
    /// </summary>
    /// <param name="name">Nome del parametro</param>
    /// <param name="value">Valore del parametro</param>
    public PrintParamItem(string name, string value) : base(false)
    {
      // Only one trailing ':' is dropped, so "GATE OPEN::" keeps "GATE OPEN:". A name of just ":"
      // becomes empty and is rejected.
      if (name == null)
        throw new ArgumentNullException("Il nome del parametro non può essere null");

      //Se il parametro avesse il carattere ':' finale (es. "GATE OPEN:") tolgo il carattere
      if (name.EndsWith(NAME_VALUE_SEPARATOR))
        this.name = name.Substring(0, name.Length - 1);
      else
        this.name = name;

      //Il nome non deve essere vuoto
      if (this.name == String.Empty)
        throw new ArgumentException("Il nome del parametro non può essere vuoto");

      // value may be null, and such an item prints as its name alone.
      this.value = value;
    }

    /// <summary>
    /// Costruttore della classe  PrintParamItem che permettere di effettuare l'informazione in evidenza tramite il parametro additionalInfo
    /// </summary>
    /// <param name="name">Nome del parametro</param>
    /// <param name="value">Valore del parametro</param>
    /// <param name="additionalInfo">Se true sarà visualizzato soltanto in alcune modalità di stampa (evidenziazione additional Info)</param>
    public PrintParamItem(string name, string value, bool additionalInfo)
      : base(additionalInfo)
    {
      // Same rules as the two-argument constructor. additionalInfo is the only difference.
      if (name == null)
        throw new ArgumentNullException("Il nome del parametro non può essere null");

      //Se il parametro avesse il carattere ':' finale (es. "GATE OPEN:") tolgo il carattere
      if (name.EndsWith(NAME_VALUE_SEPARATOR))
        this.name = name.Substring(0, name.Length - 1);
      else
        this.name = name;

      //Il nome non deve essere vuoto
      if (this.name == String.Empty)
        throw new ArgumentException("Il nome del parametro non può essere vuoto");

      this.value = value;
    }
    #endregion

    #region Variabili
    protected string name; //Variabile che contiene il nome del parametro
    protected string value; //Variabile che contiene il valore del parametro
    #endregion

    #region Proprietà
    /// <summary>
    /// Proprietà che restituisce il nome del parametro
    /// </summary>
    public string Name
    {
      get
      {
        return name;
      }
    }

    /// <summary>
    /// Proprietà che restituisce il valore del parametro
    /// </summary>
    public string Value
    {
      get
      {
        return value;
      }
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Override del metodo ToString() che restituisce la stringa che verrà stampata
    /// </summary>
    /// <returns>stringa con il nome e il valore di stampa NAME_VALUE_SEPARATOR</returns>
    public override string ToString()
    {
      if (value != null)
        return name + NAME_VALUE_SEPARATOR + " " + value;
      else
        return name;
    }

    /// <summary>
    /// Metodo che confronta i dati di due sezioni di stampa e restituisce vero se sono uguali e false se sono diversi
    /// </summary>
    /// <param name="cmpItem">Elemento di stampa da confrontare. DEVE essere compatibile CON IL TIPO DELLA CLASSE (PrintParamItem)</param>
    /// <param name="compareInfo">Se true confronta anche il campo della seconda informazione (additionalInfo)</param>
    /// <returns>True se i due elementi di stampa sono uguali</returns>
    public override bool CompareData(PrintItem cmpItem, bool compareInfo)
    {
      //Testo che gli elementi siano compatibili
      if (cmpItem == null)
        throw new ArgumentNullException("L'elemento di stampa da confrontare non può essere null");
      // The types must match exactly, so a subclass of PrintParamItem is refused.
      if (this.GetType() != cmpItem.GetType())
        throw new ArgumentException("Gli elementi confrontati non sono compatibili");
      // If this item has addInfo set and compareInfo is false, the result is true without looking
      // at the data. Only this item's flag is checked, not cmpItem's. Strings compare ordinally,
      // and two null values are equal.
      PrintParamItem cmpParamItem = (PrintParamItem)cmpItem;

      //Per default gli elementi sono considerati uguali
      bool ret = true;
      //Se addInfo è true il confronto viene eseguito soltanto quando è richiesto anche il confronto delle informazioni aggiuntive
      if (compareInfo || !this.addInfo)
        ret = (this.name == cmpParamItem.name && this.value == cmpParamItem.value);

      return ret;
    }
    #endregion
  }
}
