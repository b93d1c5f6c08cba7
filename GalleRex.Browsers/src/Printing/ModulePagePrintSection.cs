using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Printing
{
  /// <summary>
  /// Classe Base per la creazione di una sezione di stampa di una finestra o pagina di un dispositivo
  /// </summary>
  public class ModulePagePrintSection
  {
    #region Variabili
    protected string sectionName; //Variabile che contiene il nome della sezione
    protected List<PrintItem> itemList; //Lista degli elementi di stampa
    #endregion

    #region Costruttore
    /// <summary>
    /// Costruttore generico che imposta il nome della sezione. Da chiamare nel costruttore della derivata
    /// </summary>
    /// <param name="sectionName">Nome della sezione</param>
    public ModulePagePrintSection(string sectionName)
    {
      // Only null is rejected, and an empty name is accepted.
      if (sectionName == null)
      {
        throw new ArgumentNullException("Il nome della sezione non può essere null");
      }

      this.sectionName = sectionName;
      itemList = new List<PrintItem>();
    }
    #endregion

    #region Metodi Virtuali e Abstract

    /// <summary>
    /// Confronta i dati di due sezioni di stampa e restituisce una sezione diversa contenente i soli elementi di diversi
    /// </summary>
    /// <param name="cmpSection">Sezione di stampa da confrontare. DEVE essere compatibile (stesso tipo, stesso nome stesso numero di elementi)</param>
    /// <param name="compareInfo">Se true confronta anche il campo della seconda informazione (additionalInfo) presente nei vari item</param>
    /// <returns>Nuova sezione soltanto con gli elementi diversi da quella da cui viene chiamata</returns>
    public virtual ModulePagePrintSection CompareData(ModulePagePrintSection cmpSection, bool compareInfo)
    {
      //Testo che le sezioni sono della stessa classe, del medesimo nome e con gli stessi elementi
      if (this.GetType() != cmpSection.GetType() || (this.SectionName != cmpSection.SectionName) || this.ItemCount != cmpSection.ItemCount)
      {
        //Se non sono compatibili le sezioni lancio un'eccezionee
        throw new ArgumentException("Le sezioni confrontate non sono compatibili");
      }

      //Istanzio il nuovo oggetto sezione di stampa
      System.Reflection.ConstructorInfo ci = GetType().GetConstructor(new Type[] { typeof(string) });
      // The result is built through a public constructor that takes just the section name, so
      // every derived class needs one. Without it, ci is null and this line throws
      // NullReferenceException. cmpSection must not be null.
      ModulePagePrintSection newSec = (ModulePagePrintSection)ci.Invoke(new object[] { sectionName });

      //Confronto OGNI elemento della sezione...
      for (int i = 0; i < itemList.Count; ++i)
      {
        // Items are paired by position, not by name, so both sections must list their items in the
        // same order.
        PrintItem thisItem = itemList[i];
        // The result holds this section's item instances, not copies. AddItem here resolves to the
        // virtual AddItem(PrintItem), so the duplicate-name check of a parameter section does not
        // run. These items already passed it when they were added to this section.
        if (!thisItem.CompareData(cmpSection.itemList[i], compareInfo))
        {
          //Se gli elementi non sono uguali aggiungo il nuovo elementonella sezione
          newSec.AddItem(thisItem);
        }
      }

      // Empty when every item compares equal. Its type and name always match this section.
      return newSec;
    }
    #endregion

    #region Proprietà

    /// <summary>
    /// Restituisce il nome della sezione
    /// </summary>
    public string SectionName
    {
      get
      {
        return sectionName;
      }
    }

    /// <summary>
    /// Restituisce il numero di elementi della sezione di stampa
    /// </summary>
    public int ItemCount
    {
      get
      {
        return itemList.Count;
      }
    }

    /// <summary>
    /// Restituisce il riferimento alla lista convertita in un array degli elementi di stampa
    /// </summary>
    public PrintItem[] Items
    {
      get
      {
        return itemList.ToArray();
      }
    }
    #endregion

    #region Funzioni

    /// <summary>
    /// Restituisce un elemento di stampa a partire dall'indice
    /// </summary>
    /// <param name="index">Indice dell'elemento di stampa</param>
    /// <returns>Elemento di stampa</returns>
    public PrintItem GetItem(int index)
    {
      //Testo che l'indice sia nei limiti della lista
      if (index < 0 || index >= itemList.Count)
      {
        throw new ArgumentOutOfRangeException("Indice non compatibile con la lista degli elementi");
      }

      return (PrintItem)itemList[index];
    }
    #endregion
    
    #region Print
    /// <summary>
    /// Metodo che crea e restituisce un oggetto di tipo PrintSectionManager compatibile con la sezione.
    /// NB!: Questo metodo restituisce sempre un oggetto di classe PrintSectionManager.
    /// E' sovrascritto nella classe ModulePagePrintParamSection, provvedendo a restituire un oggetto 
    /// di classe ParamSectionPrintManager
    /// </summary>
    /// <param name="info">Referimento alla classe contenente le informazioni sulla pagina di stampa e sul font</param>
    /// <param name="easyReading">Stabilisce se configurare le sezione con lo sfondo in modo grafico per essere di
    /// facile lettura (true) o se adatta per la stampa (false)
    /// <returns>Riferimento all'oggetto di tipo PrintSectionManager o ParamSectionPrintManager creato</returns>
    /// </param>
    public virtual SectionPrintManager CreatePrintManager(PagePrintInfo info, bool easyReading)
    {
      //Creo un oggetto PrinSectionManager e lo restituisco
      return new SectionPrintManager(this, info);
    }
    #endregion

    /// <summary>
    /// Aggiunge un elemento alla lista
    /// </summary>
    /// <param name="item"></param>
    protected virtual void AddItem(PrintItem item)
    {
      // ModulePagePrintParamSection adds a checking overload instead of overriding this method.
      itemList.Add(item);
    }
  }
}
