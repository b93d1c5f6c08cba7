namespace GalleRex.Undo
{
	#region Interfacce

	/// <summary>
	/// Gli elementi modificabili implementano questo metodo
	/// </summary>
	public interface IUndoable : IEditable
	{
		/// <summary>
		/// L'evento scaturisce la creazione di uno step di undo
		/// </summary>
		event CreateUndoStep OnCreateUndoStep;
	}

	/// <summary>
	/// Both IUndoable and IUndoAction inherit this, so either can report unsaved changes.
	/// </summary>
	public interface IEditable
	{
		/// <summary>
		/// Indica se l'elemento è stato modificato e deve quindi essere salvato
		/// </summary>
		bool IsModified { get; set; }
	}

	/// <summary>
	/// Undo and Redo must exactly reverse each other so the two steps can alternate any number of
	/// times.
	/// </summary>
	public interface IUndoAction : IEditable
	{
		/// <summary>
		/// Operazione da eseguire per annullare l'ultimo step di undo
		/// </summary>
		void Undo();

		/// <summary>
		/// Operaione da eseguire per ripristinare l'ultimo step di undo annullato
		/// </summary>
		void Redo();


		//memorizza lo stato di modificato dell' oggeto prima dell' operazione
		bool OldModified { get; set; }
	}

	/// <summary>
	/// Firma dei delegate per la creazione di Undo step
	/// </summary>
	/// <param name="action">Istanza di IUndoAction che definisce l'azione da intraprendere per annullare o ripristinare la modifica</param>
	public delegate void CreateUndoStep(IUndoAction action);
	#endregion
}
