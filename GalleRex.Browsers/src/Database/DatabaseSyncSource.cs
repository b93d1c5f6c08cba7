using System.Data;

namespace GalleRex.Browsers.Database
{
	/// <summary>
	/// Interface for a <see cref="DataTable"/> that must be synchronized among multiple instances
	/// </summary>
	public interface DatabaseSyncSource
	{
		#region PUBLIC PROPERTIES

		/// <summary>
		/// Data source table
		/// </summary>
		DataTable DataTable
		{
			// Only a getter is required, so callers use the table the source provides and save it
			// through Update.
			get;
		}
		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// Update the data source, saving data onto the disk
		/// </summary>
		void Update();

		/// <summary>
		/// Update the data source, saving data onto the disk
		/// </summary>
		/// <param name="databaseSync">True to synchronize the database, False to don't</param>
		void Update(bool databaseSync);

		/// <summary>
		/// Generates a new random GUID code.
		/// 
		/// This method is guaranteed to returns a string that is not used by this data source
		/// </summary>
		/// <returns>A new random GUID not used by this data source</returns>
		string GenerateNewGuid();
		#endregion
	}
}
