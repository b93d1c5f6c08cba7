using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
  /// <summary>
  /// List box whose rows read "N. text". MaxCount only sets how many numbered rows Clear creates.
  /// </summary>
  public class MessageListBox : ListBox
  {
    /// <summary>
    /// The separator sits between the row number and the text. GetText relies on the number itself
    /// containing neither '.' nor ' '.
    /// </summary>
    private const String SEPARATOR = ". ";

    private int _max_count = 10;

    #region CostructorAndDestructor
    /// <summary>
    /// Costruttore del controllo List Box personalizzato.
    /// </summary>
    public MessageListBox()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Cancella e successivamente inizializza la lista dei messaggi
    /// </summary>
    public void Clear()
    {
      //Cancello tutti gli elementi nella List Box
      Items.Clear();
      
      //Aggiungo ciclicamente gli elementi partendo dall'indice 0 fino al numero massimo, aggiungendo per ogni elemento 
      //il contatore incrementale
      for (int i = 0; i < MaxCount; ++i)
      {
        //Aggiungo l'elemento alla lista incrementando il cointatore di uno (perchè lo stri si usa partendo da 1)
        //e adiungendo il separatore ". " per separare il testo dal titolo
        Items.Add((i+1)+SEPARATOR);
      }
    }

    /// <summary>
    /// Imposta il testo passato come parametro nello stri identificato dall'indice fornito
    /// </summary>
    /// <param name="text">Testo dello stri</param>
    /// <param name="index">Indice dello stri da modificare</param>
    public void SetText(string text, int index)
    {
      //Test sull'indice dello stri
      if (index < 0 || index > Items.Count)
      {
        //Se l'indice non è corretto genero l'eccezione
        throw new ArgumentOutOfRangeException("SetText "+index);
      }
      else
      {
        //Modifico lo stri nella posizione index
        Items[index] = index+SEPARATOR + text;
      }
    }

    /// <summary>
    /// Restitusice il testo all'indice specificato
    /// </summary>
    /// <param name="index">Indice a cui si trova lo stri</param>
    /// <returns>Testo dello stri</returns>
    public string GetText(int index)
    {
      //Test sull'indice dello stri
      if (index < 0 || index > Items.Count)
      {
        //Se l'indice non è corretto genero l'eccezione
        throw new ArgumentOutOfRangeException("GetText "+index);
      }
      else
      {
        //Nello stri è contenuto anche il posizionatore, lo tolgo
        string stri = (String)Items[index];

        // Splitting on either '.' or ' ', at most once, cuts at the dot after the number. "3.
        // hello" gives "3" and " hello", and removing the first character leaves "hello". A
        // freshly cleared row "3. " gives an empty string.
        Char[] sep = SEPARATOR.ToCharArray();
        String[] split = stri.Split(sep, 2);

        //Elimino il carattere "spazio" finale della stringa (che può essere recuperata tramite il metodo Subsring)
        return split[1].Remove(0, 1);
      }
    }

    /// <summary>
    /// Numero massimo degli elementi nella lista
    /// </summary>
    public int MaxCount
    {
      set
      {
        // Negative values are ignored without notice, and zero is accepted, so Clear leaves the
        // list empty. Changing the value does not rebuild the list until Clear is called.
        if (value >= 0)
        {
          _max_count = value;
        }
      }

      get
      {
        return _max_count;
      }
    }
    
    /// <summary>
    /// Finalizzatore di risorse
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Metodo di inizializzazione del costruttore
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
