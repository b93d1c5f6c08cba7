using System;
using System.Collections.Generic;
using GalleRex.Utilities;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
  //=========================================== DEVICE SECTION ===========================================

  public abstract class DeviceSupervisorSection<T> : ISupervisorSectionInterface where T : ISupervisorItemInterface
  {
    #region Variabili
    /// <summary>
    /// Key of the entry holding the element count. The count includes disabled elements, so it can
    /// exceed the number of item entries written.
    /// </summary>
    public const string MAX_TAG_FOR_INI = "MAX"; //Tag fisso inserito nel file ini nella sezione del supervisore per il numero degli elementi della sezione

    /// <summary>
    /// Filled in the base constructor through the abstract CreateElement, which runs before any
    /// derived constructor body. Implementations must not rely on state set by a derived
    /// constructor.
    /// </summary>
    protected List<T> _items = new List<T>(); //Elementi della sezione
    /// <summary>
    /// Defaults to true. ToIniSection writes the section whatever this flag holds.
    /// </summary>
    protected Boolean _enabled = true; //Flag che indica se la sezione è abilitata o meno in Supervisor
    #endregion

    /// <summary>
    /// Costruttore base per una sezione del supervisor
    /// </summary>
    /// <param name="elementCount">Numero degli elementi della sottosezione</param>
    public DeviceSupervisorSection(UInt32 elementCount, params Object[] args)
    {
      //Creo gli elementi della sezione tramite il metodo CreateElement delle classi derivate (equivale a scrivere
      //new AreaItem(args) o new SectorItem(args) per es.)
      for (int i = 0; i < elementCount; i++)
        ElementList.Add(CreateElement(args));
    }

    /// <summary>
    /// Metodo abstract che permette di creare un elemento di tipo T
    /// </summary>
    /// <param name="args">Elenco degli elementi passati al costruttore dell'elemento</param>
    /// <returns></returns>
    public abstract T CreateElement(params object[] args);

    /// <summary>
    /// Metodo abstract che converte la sezione in una FileIniSection
    /// </summary>
    /// <returns>Sezione ini</returns>
    public abstract FileIniSection ToIniSection();

    /// <summary>
    /// Numero degli elementi della sezione
    /// </summary>
    public UInt32 ElementCount
    {
      get 
      {
        return (UInt32)ElementList.Count;
      }
    }

    /// <summary>
    /// Lista degli elementi della sezione
    /// </summary>
    protected List<T> ElementList
    {
      get
      {
        return _items;
      }
    }

    /// <summary>
    /// Riferimento alla lista convertita in un array
    /// </summary>
    public T[] ToArray
    {
      get
      {
        // Returns a new array on every read. Replacing entries in it does not change the section,
        // but the items themselves are shared.
        return _items.ToArray();
      }
    }

    /// <summary>
    /// Indicizzatore dell'item di una sezione
    /// </summary>
    /// <param name="index">Indice dell'item</param>
    /// <returns>Item della sezione</returns>
    public T this[Int32 index]
    {
      get
      {        
        // Only the upper bound is checked here. A negative index passes this test, and List<T>
        // then throws ArgumentOutOfRangeException.
        if (index >= ElementCount)
          throw new IndexOutOfRangeException();

        return ElementList[index];
      }
      set 
      {
        if (index >= ElementCount)
          throw new IndexOutOfRangeException();

        ElementList[index] = value;
      }
    }
    
    /// <summary>
    /// Converte la lista degli elementi in una FileIniSection
    /// </summary>
    /// <param name="sectionType">Tipo della sezione per convertirla</param>
    /// <returns>Sezione ini</returns>
    protected virtual FileIniSection ToIniSection(IniForSupervisorSection sectionType)
    {
      //Creo una sezione Ini con il nome in base al tipo della sezione che sto per convertire
      FileIniSection ret = new FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(sectionType));
      //Aggiungo il tag con il numero di sotto-elementi della sezione
      ret.Add(new FileIniItem(MAX_TAG_FOR_INI, ElementCount.ToString()));
      //Aggiungo un item per ogni item presente
      for (Int32 i = 0; i < ElementCount; i++)
      {
        //Metto dentro al file ini soltanto gli elementi abilitati
        if (this[i].Enabled)
          ret.Add(new FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(sectionType, (UInt32)i), this[i].Name));
      }
      // Each key is built from the element's position, so disabled elements leave gaps. With 3
      // elements and the second one disabled, MAX is 3 and only the keys for 0 and 2 are written.
      return ret;
    }

    #region Proprietà
    /// <summary>
    /// Abilitazione della sezione in Supervisor. Se false la sezione risulta NON accessibile in Supervisor in fase di pannellatura
    /// </summary>
    public Boolean Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }
    #endregion
  }

  //=========================================== AREA ===========================================

  /// <summary>
  /// Classe che rappresenta la sezione "AREE" per il supervisore
  /// </summary>
  public class AreaSection : DeviceSupervisorSection<AreaItem>
  {
    /// <summary>
    /// sectorPerAreaCount is forwarded as the argument for CreateElement, so every area gets the
    /// same number of sectors.
    /// </summary>
    public AreaSection(UInt32 areaCount, UInt32 sectorPerAreaCount) : base(areaCount, sectorPerAreaCount)
    {
    }

    /// <summary>
    /// Metodo che permette di creare un oggetto AreaItem
    /// </summary>
    /// <param name="args">Elenco degli elementi passati al costruttore dell'elemento</param>
    /// <returns></returns>
    public override AreaItem CreateElement(params object[] args)
    {
      // args[0] must be a boxed UInt32, as AreaSection passes it. A boxed int or any other type
      // fails the unboxing cast.
      return new AreaItem((UInt32)args[0]);
    }

    /// <summary>
    /// Converte la lista delle aree in una FileIniSection (di tipo AreaSection)
    /// </summary>
    /// <returns>Sezione ini</returns>
    public override FileIniSection ToIniSection()
    {
      return ToIniSection(IniForSupervisorSection.AreaName);
    }

    /// <summary>
    /// Converte la lista dei settori (di tutte le aree) in una FileIniSection (di tipo SectorSection)
    /// </summary>
    /// <returns>Sezione ini</returns>
    public FileIniSection ToIniSectionSector()
    {
      //Creo una sezione Ini con il nome in base al tipo della sezione che sto per convertire
      IniForSupervisorSection type = IniForSupervisorSection.SectorName;
      // MAX is the area count times the sector count of area 0. This holds because the constructor
      // gives every area the same count, so 2 areas of 4 give 8. With no areas, this[0] throws
      // IndexOutOfRangeException.
      FileIniSection ret = new FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(type));
      //Aggiungo il tag con il numero di sotto-elementi della sezione
      ret.Add(new FileIniItem(MAX_TAG_FOR_INI, (ElementCount * this[0].ElementCount).ToString()));
      //Aggiungo un item per ogni item presente in ogni oggetto AreaItem
      UInt32 sectorCount = 0;
      // Sector numbers run across all areas and also advance for disabled sectors, so a key
      // depends only on position. With 4 sectors per area, area 1 sector 2 is number 6.
      for (Int32 i = 0; i < ElementCount; i++)
      {
        for (Int32 j = 0; j < this[i].ElementCount; j++)
        {
          //Metto dentro al file ini soltanto gli elementi abilitati
          if (this[i][j].Enabled)
            ret.Add(new FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(type, sectorCount), this[i][j].Name));
          sectorCount++;
        }
      }      
      return ret;
    }
  }

  /// <summary>
  /// Item di tipo area per AreaSupervisorSection
  /// </summary>
  public class AreaItem : DeviceSupervisorSection<SectorItem>, ISupervisorItemInterface
  {
    #region Variabili
    //ISupervisorItemInterface
    protected String _name = String.Empty; //Nome
    #endregion

    /// <summary>
    /// No arguments are forwarded, so CreateElement receives an empty args array.
    /// </summary>
    public AreaItem(UInt32 sectorPerAreaCount) : base(sectorPerAreaCount)
    {
    }

    /// <summary>
    /// Metodo che permette di creare un oggetto SectorItem
    /// </summary>
    /// <param name="args">Elenco degli elementi passati al costruttore dell'elemento</param>
    /// <returns></returns>
    public override SectorItem CreateElement(params object[] args)
    {
      // Sectors take no arguments, so args is ignored.
      return new SectorItem();
    }

    /// <summary>
    /// Converte la lista dei settori abilitati di una area in una FileIniSection
    /// </summary>
    /// <returns>Sezione ini</returns>
    public override FileIniSection ToIniSection()
    {
      // Numbers sectors from 0 within this area only, unlike AreaSection.ToIniSectionSector, which
      // numbers them across all areas.
      return ToIniSection(IniForSupervisorSection.SectorName);
    }

    #region Proprietà
    /// <summary>
    /// Restituisce il Nome dell'area come fra il nome del dispositivo connesso
    /// </summary>
    public String Name
    {
      get { return _name; }
      set { _name = value; }
    }
    #endregion
  }

  //=========================================== DEVICE ===========================================
  public class DeviceItem : ISupervisorItemInterface
  {
    #region Variabili
    //ISupervisorItemInterface
    protected String _name = String.Empty; //Nome 
    /// <summary>
    /// New items start enabled with an empty name, so they are exported unless they are disabled.
    /// </summary>
    protected Boolean _enabled = true; //Abilitazione

    #endregion

    #region Costruttore
    public DeviceItem()
    {
    }    
    #endregion

    #region Proprietà

    /// <summary>
    /// Abilitazione del settore (il settore verrà incluso nel file ini) se true (default)
    /// </summary>
    public Boolean Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }

    /// <summary>
    /// Nome del settore visualizzato anche in Supervisor
    /// </summary>
    public String Name
    {
      get { return _name; }
      set { _name = value; }
    }
    #endregion
  }

  //=========================================== SECTOR ===========================================
  /// <summary>
  /// Item di tipo settore per AreaSupervisorSection
  /// </summary>
  public class SectorItem : DeviceItem
  {
    /// <summary>
    /// Costruttore di default
    /// </summary>
    public SectorItem()
    {
    }
  }
}
