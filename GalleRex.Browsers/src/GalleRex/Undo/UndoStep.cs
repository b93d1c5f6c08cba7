using System;
using System.Collections.Generic;

namespace GalleRex.Undo
{
    /// <summary>
    /// Fornisce le informazioni relative ad un singolo step undo di un archivio periferica.
    /// </summary>
    /// <typeparam name="T">Tipo che implementa l'interfaccia IUndoSource, che fornisce la sorgente dell'undo step.</typeparam>
    internal class UndoStep<T> where T : IUndoSource
    {
        /// <summary>
        /// Lista delle sezioni undo rappresentate da questa undo step.
        /// </summary>
        private List<IUndoAction> _sections = new List<IUndoAction>();
        /// <summary>
        /// Sorgente del passo undo è la modifica.
        /// </summary>
        private T _source = default(T);

        /// <summary>
        /// Inizializza un nuovo passo di undo per il set dei dati specificato.
        /// </summary>
        /// <param name="source">Dati di cui tiene traccia il passo undo.</param>
        public UndoStep(T source)
        {
            // ReferenceEquals works for any T, including value types and types that overload ==,
            // so an operator cannot change the outcome of the null check.
            if (Object.ReferenceEquals(source, null))
                throw new ArgumentNullException("L'origine della modifca non può essere null");

            _source = source;
        }
        /// <summary>
        /// Inizializza un nuovo passo di undo avente come sorgente il set dei dati specificato ed una specifica azione di undo.
        /// </summary>
        /// <param name="source">Dati di cui tiene traccia il passo di undo.</param>
        /// <param name="section">Azioni da eseguire al momento del richiamo dell'undo o del redo.</param>
        public UndoStep(T source, IUndoAction section)
            : this(source)
        {
            // Goes through AddSection, so a null section is rejected after the source has been
            // checked.
            AddSection(section);
        }
        /// <summary>
        /// Restituisce la sorgente del passo di undo.
        /// </summary>
        public T Source { get { return _source; } }

        /// <summary>
        /// Aggiunge una sezione di undo (nuova modifica) al passo di undo.
        /// </summary>
        /// <param name="section">Chiave di undo della periferica.</param>
        public void AddSection(IUndoAction section)
        {
            //se la chiave è nulla
            if (section == null)
                throw new ArgumentNullException("La sezione di undo non può essere null");

            // Insertion order matters: Undo replays sections from last to first and Redo from
            // first to last, so each action sees the state its neighbours left.
            _sections.Add(section);
        }
        /// <summary>
        /// Restituisce tutte le modifiche relative a questo undo step.
        /// </summary>
        public List<IUndoAction> UndoActions { get { return _sections; } }

        /// <summary>
        /// Richiama tutte le azioni di ripristino di tutte le undo key di questo undo step.
        /// </summary>
        public void Undo()
        {
            //ordine descrescente di insert
            for (int c = _sections.Count - 1; c >= 0; c--)
                _sections[c].Undo();
        }
        /// <summary>
        /// Richiama tutte le redo action di tutte le undo key di questo undo step.
        /// </summary>
        public void Redo()
        {
            //ordie crescente di insert
            for (int c = 0; c < _sections.Count; c++)
                _sections[c].Redo();
        }
    }
}
