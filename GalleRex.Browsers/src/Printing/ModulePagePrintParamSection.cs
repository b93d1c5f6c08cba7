using System;

namespace GalleRex.Browsers.Printing
{
  /// <summary>
  /// Classe derivata da PrintSection che permette la stampa di una sezione di parametri
  /// </summary>
  public class ModulePagePrintParamSection : ModulePagePrintSection
  {
    #region CostructorAndDestructor
    /// <summary>
    /// Costruttore particilare della sezione di parametri
    /// </summary>
    /// <param name="sectionName">Nome della sezione</param>
    public ModulePagePrintParamSection(string sectionName) : base(sectionName)     
    {      
    }
    #endregion

    /// <summary>
    /// Aggiunge alla lista l'elemento specifico della sezione (PrintParamItem)
    /// </summary>
    /// <param name="item">Instanza dell'elemento da aggiungere alla lista</param>
    protected void AddItem(PrintParamItem item)
    {
      //Testo prima che non esista già un parametro con quel nome (Non posso avere due parametri con lo stesso nome)
      foreach (PrintParamItem thisItem in itemList)
      {
        // Names are compared case-sensitively after PrintParamItem has dropped one trailing ':',
        // so "Gate:" and "Gate" clash but "gate" does not. The scan is linear, and every item in
        // the list must be a PrintParamItem or the foreach cast throws InvalidCastException.
        if (thisItem.Name == item.Name)
          throw new ArgumentException("Il parametro " + thisItem.Name + " è già presente nella lista");
      }
      itemList.Add(item);
    }

    /// <summary>
    /// Aggiunge un elemento di tipo parametro alla sezione aggiungendo la coppia Nome, Valore alla lista e specificando
    /// se il nome e il valore vanno messi in evidenza o meno
    /// </summary>
    /// <param name="name">Nome del parametro</param>
    /// <param name="value">Valore del parametro</param>
    /// <param name="additionalInfo">Se true il paramentro sarà visualizzato soltanto in alcune modalità di stampa (evidenziazione additional Info)</param>        
    public void AddItem(string name, string value, bool additionalInfo)
    {
      // value must not be null here. The name-only overload adds an item without a value, which
      // prints as the bare name.
      if (name == null || value == null)
        throw new ArgumentNullException("Nome e valore del parametro non possono essere null");
      
      // An empty name, or a name of just ":", is rejected by the PrintParamItem constructor.
      AddItem(new PrintParamItem(name, value, additionalInfo));
    }

    /// <summary>
    /// Aggiunge un elemento di tipo parametro senza valore alla sezione aggiungendo il nome alla lista e specificando
    /// se il nome del parametro va messo in evidenza o meno
    /// </summary>
    /// <param name="name">Nome del parametro</param>
    /// <param name="additionalInfo">Se true il paramentro sarà visualizzato soltanto in alcune modalità di stampa (evidenziazione additional Info)</param>
    public void AddItem(string name, bool additionalInfo)
    {
      if (name == null)
        throw new ArgumentNullException("Il nome del parametro non può essere null");
      
      // A null value makes ToString print the name alone.
      AddItem(new PrintParamItem(name, null, additionalInfo));
    }
    
    /// <summary>
    /// Sovrascritto il metodo della classe base CreatePrintManager()
    /// Restituisce un oggetto ParamSectionPrintManager compatibile con la sezione
    /// </summary>
    /// <param name="info">Referimento alla classe contenente le informazioni sulla pagina di stampa e sul font</param>
    /// <param name="easyReading">Stabilisce se configurare le sezione con lo sfondo in modo grafico per essere di
    /// facile lettura (true) o se adatta per la stampa (false)
    /// <returns>Riferimento all'oggetto di tipo PrintSectionManager o ParamSectionPrintManager creato</returns>
    /// </param>
    public override SectionPrintManager CreatePrintManager(PagePrintInfo info, bool easyReading)
    {
      //Creo un oggetto ParamPrintSectionManager e lo restituisco
      return new ParamSectionPrintManager(this, info);
    }
  }
}
