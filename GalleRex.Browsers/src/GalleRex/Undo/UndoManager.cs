using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;

namespace GalleRex.Undo
{
  /// <summary>
  /// Classe che implementa un UndoManager per modifiche su oggetti di IUndoable.
  /// </summary>
  /// <typeparam name="T">Il tipo che fa da sorgente di modifiche.</typeparam>
  public class UndoManager<T> where T : IUndoSource
  {
    /// <summary>
    /// The number of undo steps to perform.
    /// </summary>
    private const int DEFAULT_UNDO_STEPS = 100;

    /// <summary>
    /// Evento sollevato ogni volta che ci sono aggiornamenti nell'elenco degli undo steps.
    /// </summary>
    public event EventHandler OnUndoUpdate;

    /// <summary>
    /// The buffer that keeps track of the history of undoable commands
    /// </summary>
    private List<UndoStep<T>> _undoSteps = new List<UndoStep<T>>();

    /// <summary>
    /// Step being filled. Every action that arrives while it is open joins it, and End() turns it
    /// into one undo step.
    /// </summary>
    private UndoStep<T> _currentUndoStep;
    private IUndoable _data;

    /// <summary>
    /// Index of the last applied step. -1 means nothing to undo; Count - 1 means nothing to redo.
    /// </summary>
    private int _undoIndex = -1;

    private T _modificationSource = default(T);

    /// <summary>
    /// Inizializza e imposta l'undo manager per gestire le modifiche del contenuto della form
    /// </summary>
    public UndoManager()
    {

    }

    /// <summary>
    /// Oggetto che implementa l'interfaccia IUndoable su cui verranno disegnate tutte e solo le modifiche da Undo/Redo
    /// </summary>
    public IUndoable Data
    {
      get
      {
        return this._data;
      }
      set
      {
        this._data = value;
        // Each assignment adds a handler and none is ever removed. Assigning the same object twice
        // records each action twice, and a replaced object keeps feeding this manager. A null
        // value throws NullReferenceException.
        this._data.OnCreateUndoStep += new CreateUndoStep(this._data_OnCreateUndoStep);
      }
    }

    /// <summary>
    /// Oggetto che rappresenta la sorgente di modifica.
    /// </summary>
    public T ModificationSource
    {
      get
      {
        return this._modificationSource;
      }
      set
      {
        // Changing the source closes the open step, so actions from different sources never share
        // a step.
        if ((object)this.ModificationSource != null)
        {
          this.End();
        }
        this._modificationSource = value;
      }
    }

    /// <summary>
    /// Esegue il comando di undo.
    /// </summary>
    public T Undo()
    {
      // Closes the open step first, so the latest edits are included in what gets undone.
      this.End();

      if (!this.CanUndo)
      {
        SystemSounds.Beep.Play();
        return default(T);
      }

      this._undoSteps[this._undoIndex].Undo();

      this._undoIndex--;

      if (this.OnUndoUpdate != null)
      {
        this.OnUndoUpdate(this, EventArgs.Empty);
      }

      // Returns the source of the step just undone, which now sits at _undoIndex + 1.
      return this._undoSteps[this._undoIndex + 1].Source;
    }

    /// <summary>
    /// Esegue il comando di redo.
    /// </summary>
    public T Redo()
    {
      this.End();

      if (!this.CanRedo)
      {
        SystemSounds.Beep.Play();
        return default(T);
      }

      // The index moves before Redo because it must point at the last applied step.
      this._undoIndex++;
      this._undoSteps[this._undoIndex].Redo();

      if (this.OnUndoUpdate != null)
      {
        this.OnUndoUpdate(this, EventArgs.Empty);
      }

      return this._undoSteps[this._undoIndex].Source;
    }

    /// <summary>
    /// Ritorna true se l'undo è permesso.
    /// </summary>
    public bool CanUndo
    {
      get
      {
        return (this._undoIndex >= 0);
      }
    }

    /// <summary>
    /// Ritorna true se il redo è permesso.
    /// </summary>
    public bool CanRedo
    {
      get
      {
        return (this._undoIndex + 1 < this._undoSteps.Count);
      }
    }

    /// <summary>
    /// Resetta i flag di modifica delle azioni di undo in base alla posizione corrente.
    /// Utile se è necessario fare un undo delle modifiche senza perdere il lavoro fin ora eseguito.
    /// </summary>
    public void ResetFlags()
    {
      for (int i = 0; i < this._undoSteps.Count; ++i)
      {
        // The step at _undoIndex gets IsModified false, and the step after it gets OldModified
        // false. Every other action gets true, so the current position counts as the unmodified
        // state.
        bool tmp = (i == this._undoIndex) ? false : true;
        bool tm2 = (i - 1 == this._undoIndex) ? false : true;
        foreach (IUndoAction action in this._undoSteps[i].UndoActions)
        {
          action.IsModified = tmp;
          action.OldModified = tm2;
        }
      }

      if (this.OnUndoUpdate != null)
      {
        this.OnUndoUpdate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Also discards the open step without recording it.
    /// </summary>
    public void Clear()
    {
      this._undoSteps.Clear();
      this._currentUndoStep = null;
      this._undoIndex = -1;

      if (this.OnUndoUpdate != null)
      {
        this.OnUndoUpdate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Start mark for new undoable command.  Any undoable command created
    /// after this until End() is called will be treated as a single undo
    /// </summary>
    private void Start()
    {
      if (this._currentUndoStep != null)
      {
        throw new InvalidOperationException("E' necessario terminare la modifica in corso prima di creare un nuovo step di undo");
      }

      this._currentUndoStep = new UndoStep<T>(this.ModificationSource);
    }

    /// <summary>
    /// End mark for new undoable command.
    /// </summary>
    private void End()
    {
      if (this._currentUndoStep == null)
      {
        return;
      }

      this.AddUndoStep(this._currentUndoStep);

      this._currentUndoStep = null;
    }

    protected virtual int MaxUndoSteps
    {
      get
      {
        return DEFAULT_UNDO_STEPS;
      }
    }

    /// <summary>
    /// Aggiunge una action all'elenco delle azioni
    /// </summary>
    /// <param name="action">Azione di undo</param>
    private void AddAction(IUndoAction action)
    {
      if (action == null)
      {
        throw new ArgumentNullException("L'azione di undo non può essere nulla");
      }

      // A source must be set before the first action arrives.
      if ((object)this.ModificationSource == null)
      {
        throw new InvalidOperationException("E' necessario settare un origine della modifica");
      }

      if (this._currentUndoStep == null)
      {
        this.Start();
      }

      this._currentUndoStep.AddSection(action);
    }

    /// <summary>
    /// Aggiunge una command all'elenco dei comandi e cancella tutti i comandi che exist if CanRedo is true
    /// </summary>
    private void AddUndoStep(UndoStep<T> step)
    {
      // Steps with no actions are dropped, so End() on an empty step records nothing.
      if (step.UndoActions.Count <= 0)
      {
        return;
      }



      // At the limit, a pending redo step is dropped first; otherwise the oldest step goes and the
      // index shifts down. E.g. with 100 steps at index 99, step 0 is removed, the index becomes
      // 98, and the new step lands at 99.
      if (this._undoSteps.Count >= this.MaxUndoSteps)
      {
        if (this.CanRedo)
        {
          this._undoSteps.RemoveAt(this._undoSteps.Count - 1);
        }
        else
        {
          this._undoIndex--;
          this._undoSteps.RemoveAt(0);
        }
      }

      if (this._undoSteps.Count > 0)
      {
        // Redo steps past the index are discarded before adding; e.g. 5 steps at index 2 lose
        // steps 3 and 4.
        int c = this._undoSteps.Count - (this._undoIndex + 1);
        if (c > 0)
        {
          this._undoSteps.RemoveRange((this._undoIndex + 1), c);
        }
      }

      this._undoSteps.Add(step);

      this._undoIndex = this._undoSteps.Count - 1;

      if (this.OnUndoUpdate != null)
      {
        this.OnUndoUpdate(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Aggiunge l'azione all'elenco dei comandi di undo.
    /// </summary>
    private void _data_OnCreateUndoStep(IUndoAction section)
    {
      this.AddAction(section);
    }
  }

}
