using System;
using System.Collections.Generic;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Devices
{
  /// <summary>
  /// Classe che permette di rappresentare una sezione di un file ini
  /// </summary>
  public class FileIniSection
  {
    #region Variabili
    private String _sectionName; //Nome della sesione
    /// <summary>
    /// Keys are unique and compared case-sensitively by the default string comparer, so "MAX" and
    /// "max" are separate entries.
    /// </summary>
    private Dictionary<String, FileIniItem> _itemList = new Dictionary<String, FileIniItem>(); //Lista degli item della sezione
    #endregion

    #region Costruttore
    /// <summary>
    /// Costruttore base
    /// </summary>
    /// <param name="sectionName">Nome della sezione</param>
    public FileIniSection(String sectionName)
    {
      SectionName = sectionName;
    }
    #endregion

    #region Proprietà    
    /// <summary>
    /// Nome della sezione
    /// </summary>
    public virtual String SectionName
    {
      get { return _sectionName; }
      protected set 
      {
        // Null or empty names are refused, so WriteToFile always has a section name.
        if (String.IsNullOrEmpty(value))
          throw new ArgumentException("Il nome di una sezione di un file ini per il supervisione non può essere vuota o nulla");

        _sectionName = value; 
      }
    }
    #endregion
    
    #region Metodi

    /// <summary>
    /// Aggiunge un item alla sezione
    /// </summary>
    /// <param name="item">Item da aggiungere</param>
    public virtual void Add(FileIniItem item)
    {
      // A repeated key is refused rather than overwritten. item must not be null.
      if (_itemList.ContainsKey(item.Key))
        throw new ArgumentException("Chiave già presente nella sezione del file ini per il supervisore");

      _itemList.Add(item.Key, item);
    }

    /// <summary>
    /// Indicizzatore per chiave per restituire l'ini
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public FileIniItem this[String key]
    {
      // Throws KeyNotFoundException for a key that was never added.
      get { return _itemList[key]; }
    }

    /// <summary>
    /// Scrive la sezione in un file ini
    /// </summary>
    /// <param name="tfw">Oggetto in cui scrivere i dati</param>
    public void WriteToFile(TextFileWriter tfw)
    {
      //Creo la sezione
      tfw.CreateSection(SectionName);

      //Scrivo tutti gli item
      foreach (FileIniItem item in _itemList.Values)
      {
        // Written in the dictionary's enumeration order. This class sets no order of its own.
        tfw.WriteStringParameter(item.Key, item.Value, false);
      }
    }
    #endregion
  }
  
  
  /////////////////////////////////////// FileIniItem ////////////////////////////
  /// <summary>
  /// Classe che permette di rappresentare un item di un file ini
  /// </summary>
  public class FileIniItem
  {
    #region Variabili
    private String _key; //Chiave
    private String _value; //Valore
    #endregion

    #region Costruttore
    /// <summary>
    /// Costruttore base
    /// </summary>
    /// <param name="key">Chiave</param>
    public FileIniItem(String key)
    {
      // With this constructor Value stays null until it is set, even though the Value setter
      // itself refuses null.
      Key = key;
    }

    /// <summary>
    /// Costruttore base
    /// </summary>
    /// <param name="key">Chiave</param>
    /// <param name="value">Valore</param>
    public FileIniItem(String key, String value):this(key)
    {
      Value = value;
    }
    #endregion

    #region Proprietà    
    /// <summary>
    /// Chiave del item ini
    /// </summary>
    public virtual String Key
    {
      get { return _key; }
      protected set 
      {
        if (String.IsNullOrEmpty(value))
          throw new ArgumentException("La chiave di un item di un file ini per il supervisione non può essere vuota o nulla");

        _key = value; 
      }
    }
    
    /// <summary>
    /// Valore del item ini
    /// </summary>
    public virtual String Value
    {
      get { return _value; }
      set 
      {
        if (value == null)
          throw new ArgumentNullException("Il valore di un item di un file ini per il supervisione non può essere nullo");

        _value = value; 
      }
    }
    #endregion
  }
}
