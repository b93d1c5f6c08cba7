using System;
using System.Text;
using System.Data.OleDb;
using System.Security.Cryptography;

//Sperimentale
using GalleRex.Browsers.Database;

namespace GalleRex.Browsers.PlantManagement
{
    /// <summary>
    /// Gestisce una connessione database del modulo di gestione impianti
    /// </summary>
    /// <remarks>Deve essere rivisto e standardizzato il tipo di connessione</remarks>
    public class PlantConnection
    {
        #region Costanti di colonne tabelle

        // indici di matrice redatta con i campi di plantdef
        public const string PLANT_ID = "plant_id";
        /// <summary>
        /// Column names used as DataRow keys. They must match the table schema exactly.
        /// </summary>
        public const string PLANT_NAME = "plant_name";
        public const string MODULE_NAME = "module_name";
        public const string CUSTOMER_NAME = "customer_name";
        public const string CUSTOMER_ADDR = "customer_address";
        public const string CUSTOMER_PHONE = "customer_phone";
        public const string CUSTOMER_NOTE = "customer_note";
        public const string DATE_CREATED = "date_created";
        public const string DATE_LAST_MOD = "date_last_mod";
        public const string SYNC_GUID = "sync_guid";
        #endregion

        #region Query SQL

        /// <summary>
        /// Query SQL per elencare l'elenco degli impianti
        /// </summary>
        private const string GET_PLANT_LIST_QUERY = "SELECT * FROM plant order by plant_name";
        /// <summary>
        /// Query SQL per ottenare le informazioni di un impianto in base al suo id
        /// </summary>
        private const string GET_PLANT_FROM_ID = "SELECT * FROM plant WHERE plant_id = {0}";
        //Query SQL per elencare i riferimenti agli database secondari degli impianti master
        private const string GET_PLANT_REF = "SELECT * FROM _sys_plant_ref";

        //Query SQL per elencare lo storico dei dati
        private const string GET_HISTORY_LIST_QUERY = "SELECT * FROM history";

        /// <summary>
        /// Query SQL per ottenere lo storico di un impianto in base alla chiave esterna
        /// </summary>
        private const string GET_HISTORY_FROM_ID = "SELECT * FROM history WHERE plant_id = {0} order by date_created";

        /// <summary>
        /// Query SQL per elencare le impostazioni salvate nei database
        /// </summary>
        private const string GET_SETUP_LIST_QUERY = "SELECT * FROM setup";
        /// <summary>
        /// Query SQL per ottenere le impostazioni in base all'Id dell'impianto
        /// </summary>
        private const string GET_SETUP_FROM_ID = "SELECT * FROM setup WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per ottenere un utente in base al suo id
        /// </summary>
        private const string GET_USER_FROM_ID = "SELECT * FROM userdata WHERE user_id = ?";
        /// <summary>
        /// Query SQL per ottenere un'utente per nome
        /// </summary>
        private const string GET_USER_FROM_NAME = "SELECT * FROM userdata WHERE user_name = ?";

        /// <summary>
        /// Query SQL per elencare l'elenco dei profili che rappresentano le connessioni tra impianti e dispositivi
        /// </summary>
        private const string GET_PROFILES_LIST_QUERY = "SELECT * FROM profiles";
        /// <summary>
        /// Query SQL per ottenere le impostazioni di una connessione in base al suo id
        /// </summary>
        private const string GET_CONNSETTINGS_FROM_ID = "SELECT * FROM profiles WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per ottenere il numero di utenti abilitati
        /// </summary>
        private const string GET_USERS_COUNT = "SELECT Count(user_id) as total FROM userdata";
        /// <summary>
        /// Query SQL per ottenere l'elenco di tutti gli utenti abilitati
        /// </summary>
        private const string GET_ALL_USERS = "SELECT * FROM userdata";
        /// <summary>
        /// Query SQL per ottenere i dati degli utenti attualmente connesso al database locale
        /// </summary>
        private const string GET_LOCAL_USER = "SELECT * FROM _sys_localuser";

        /// <summary>
        /// Query SQL per eliminare un impianto specificato per id
        /// </summary>
        private const string DELETE_PLANT_FROM_ID = "DELETE FROM plant WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per eliminare uno storico di un impianto
        /// </summary>
        private const string DELETE_HISTORY_FROM_ID = "DELETE FROM history WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per eliminare le connessioni di un impianto
        /// </summary>
        private const string DELETE_PROFILES_FROM_ID = "DELETE FROM profiles WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per eliminare le impostazioni di un impianto
        /// </summary>
        private const string DELETE_SETUP_FROM_ID = "DELETE FROM setup WHERE plant_id = {0}";
        /// <summary>
        /// Query SQL per eliminare un utente in base al suo id
        /// </summary>
        private const string DELETE_USER_FROM_ID = "DELETE FROM userdata WHERE user_id = ?";
        #endregion
        private char[] DATABASE_PASSWORD = "<DATABASE_PASSWORD>".ToCharArray();//Chiave di accesso ai database

        private DbOleConnection _dbConn;

        /// <summary>
        /// Crea una nuova connessione standard del modulo di gestione impianti
        /// </summary>
        public PlantConnection()
        {
            // Both constructors pass the same access string; only the database path differs.
            Connection = new DbOleConnection(Directories.DatabaseFilename, new String(DATABASE_PASSWORD));
        }

        /// <summary>
        /// Crea una nuova connessione nel percorso specificato
        /// </summary>
        /// <param name="path">Percorso del database</param>
        public PlantConnection(string path)
        {
            Connection = new DbOleConnection(path, new String(DATABASE_PASSWORD));
        }

        /// <summary>
        /// Restituisce la connessione corrente
        /// </summary>
        public DbOleConnection Connection
        {
            get { return _dbConn; }
            // A protected setter, so a subclass may replace the connection or leave it null.
            protected set { _dbConn = value; }
        }

        /// <summary>
        /// Crea un'istanza DataBinding Manager con i dati relativi all'utente specificato dal suo id
        /// </summary>
        /// <param name="userID">Id dell'utente da ricercare</param>
        /// <returns>DataBinding Manager con le informazioni sull'utente</returns>
        public DataBindingManager GetUserFromId(int userID)
        {
            // OLE DB binds "?" markers by position, so the parameter name only labels it.
            // Parameter order must follow the markers in the query.
            OleDbParameter par = new OleDbParameter("@pUser", OleDbType.Integer);
            par.Value = userID;
            return CreateBinding(GET_USER_FROM_ID, new OleDbParameter[] { par });
        }

        /// <summary>
        /// Crea un'istanza DataBinding Manager con i dati relativi all'utente specificato dal suo nome
        /// </summary>
        /// <param name="userName">Nome dell'utente</param>
        /// <returns>DataBinding Manager</returns>
        public DataBindingManager GetUserFromName(string userName)
        {
            // A null userName throws NullReferenceException on Length before any query runs. The
            // parameter size equals the name length.
            OleDbParameter par = new OleDbParameter("@pUser", OleDbType.VarChar, userName.Length);
            par.Value = userName;
            return CreateBinding(GET_USER_FROM_NAME, new OleDbParameter[] { par });
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con la lista di tutti gli utenti
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco di tutti gli utenti</returns>
        public DataBindingManager GetAllUsers()
        {
            return CreateBinding(GET_ALL_USERS);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con l'elenco degli utenti connessi al database locale
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco degli utenti connessi al database locale</returns>
        public DataBindingManager GetLocalUser()
        {
            return CreateBinding(GET_LOCAL_USER);
        }

        /// <summary>
        /// Restituisce un valore che indica se c'è almeno un utente abilitato
        /// </summary>
        public bool IsUserEnabled
        {
            get
            {
                DataBindingManager db = CreateBinding(GET_USERS_COUNT);
                // An empty result is read as no users enabled.
                if (db.DataTable.Rows.Count <= 0)
                {
                    return false;
                }

                // "total" is the alias set in the count query. Unboxing with (int) needs an Int32
                // in that cell; any other numeric type throws InvalidCastException.
                return (int)db.DataTable.Rows[0]["total"] > 0;
            }
        }

        /// <summary>
        /// Restituisce un valore che indica se esiste un utente con il nome specificato
        /// </summary>
        /// <param name="userName">Nome utente</param>
        /// <returns>true se esiste un'utente con il nome specificato</returns>
        public bool UserExists(string userName)
        {
            OleDbParameter par = new OleDbParameter("@pUser", OleDbType.VarChar, userName.Length);
            par.Value = userName;
            return Connection.ExecuteCommand(String.Format(GET_USER_FROM_NAME, userName), new OleDbParameter[] { par }) >= 1;
        }

        /// <summary>
        /// Crea un nuova istanza DataBinding Manager con l'elenco di tutto lo storico delle varie connessioni
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco dello storico delle connessioni</returns>
        public DataBindingManager GetHistoryList()
        {
            return CreateBinding(GET_HISTORY_LIST_QUERY);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con l'elenco di tutti gli impianti
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco degli impianti</returns>
        public DataBindingManager GetPlantList()
        {
            return CreateBinding(GET_PLANT_LIST_QUERY);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con l'elenco di tutti gli impianti
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco degli impianti</returns>
        public DataBindingManager GetPlantRef()
        {
            return CreateBinding(GET_PLANT_REF);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con l'elenco di tutti le connessioni di ogni impianto
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco delle connessioni</returns>
        public DataBindingManager GetProfilesList()
        {
            return CreateBinding(GET_PROFILES_LIST_QUERY);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con l'elenco di tutti le impostazioni salvate
        /// </summary>
        /// <returns>DataBinding Manager con l'elenco delle impostazioni</returns>
        public DataBindingManager GetSetupList()
        {
            return CreateBinding(GET_SETUP_LIST_QUERY);
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con i dati di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto</param>
        /// <returns>DataBinding Manager con i dati dell'impianto</returns>
        public DataBindingManager GetPlantFromId(int plantID)
        {
            // The id is written into the SQL text as a decimal integer, so 42 gives "WHERE
            // plant_id = 42". The other {0} queries are built the same way.
            return CreateBinding(String.Format(GET_PLANT_FROM_ID, plantID));
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con i dati dello storico di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto</param>
        /// <returns>DataBinding Manager con i dati dell'impianto</returns>
        public DataBindingManager GetHistoryFromID(int plantID)
        {
            // Rows come ordered by date_created, oldest first.
            return CreateBinding(String.Format(GET_HISTORY_FROM_ID, plantID));
        }

        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con le informazioni della connessione di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto</param>
        /// <returns>DataBinding Manager con le informazioni della connessione dell'impianto</returns>
        public DataBindingManager GetConnectionSettingsFromID(int plantID)
        {
            return CreateBinding(String.Format(GET_CONNSETTINGS_FROM_ID, plantID));
        }
        
        /// <summary>
        /// Crea una nuova istanza DataBinding Manager con le impostazioni di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto</param>
        /// <returns>DataBinding Manager con le impostazioni dell'impianto</returns>
        public DataBindingManager GetSetupFromID(int plantID)
        {
            return CreateBinding(String.Format(GET_SETUP_FROM_ID, plantID));
        }

        /// <summary>
        /// Restituisce le impostazioni di un impianto
        /// </summary>
        /// <param name="setupDataBinding">Istanza di Databinding Manager ricavate grszie al metodo GetSetupFromID</param>
        /// <param name="dataTag">Etichetta della sezione da ricavare</param>
        /// <returns>Array di byte con le impostazioni del dispositivo</returns>
        public byte[] GetSetup(DataBindingManager setupDataBinding, string dataTag)
        {
            foreach (System.Data.DataRow row in setupDataBinding.DataTable.Rows)
            {
                // The first row with an exact, case-sensitive tag match wins, and no match returns
                // null. A DBNull in "data" makes the byte[] cast throw InvalidCastException.
                if (row["data_tag"].ToString().Equals(dataTag))
                {
                    return (byte[])row["data"];
                }
            }
            return null;
        }

        /// <summary>
        /// Modifica le impostazioni di un impianto
        /// </summary>
        /// <param name="setupDataBinding">Istanza di DataBinding Manager restituite dal metodo GetSetupFromID</param>
        /// <param name="plantID">Indice dell'impianto</param>
        /// <param name="dataTag">Etichetta di impostazione da modificare</param>
        /// <param name="setupData">Dati delle impostazioni</param>
        public void SetSetup(DataBindingManager setupDataBinding, int plantID, string dataTag, byte[] setupData)
        {
            // Updates the row for this tag if there is one; otherwise a new row is filled. Update
            // is called in both cases to write the change back.
            System.Data.DataRow row = setupDataBinding.GetRowByCellValue("data_tag", dataTag);
            if (row != null)
            {
                row["data"] = setupData;
                setupDataBinding.Update();
            }
            else //Nuovo elemento
            {
                row = setupDataBinding.NewRow();
                // plantID is used only for new rows. An existing row keeps its plant_id.
                row[PLANT_ID] = plantID;
                row["data_tag"] = dataTag;
                row["data"] = setupData;
                setupDataBinding.Update();
            }
        }

        /// <summary>
        /// Elimina un utente in base all'id
        /// </summary>
        /// <param name="userID">Indice dell'utente</param>
        /// <returns>Numero di righe in cui è inserito l'utente</returns>
        public int DeleteUser(int userID)
        {
            OleDbParameter par = new OleDbParameter("@pUser", OleDbType.Integer);
            par.Value = userID;
            return Connection.ExecuteCommand(DELETE_USER_FROM_ID, new OleDbParameter[] { par });
        }

        /// <summary>
        /// Elimina l'impianto con il plantID specificato
        /// </summary>
        /// <param name="plantID">Id dell'impianto da eliminare</param>
        /// <returns>Numero di impianti eliminati (su un solo database)</returns>
        public int DeletePlant(int plantID)
        {
            // Removes only the plant row. Setup, history and profile rows with the same id are
            // removed by DeleteSetup, DeleteAllHistory and DeleteAllProfiles.
            return Connection.ExecuteNonQuery(String.Format(DELETE_PLANT_FROM_ID, plantID));
        }

        /// <summary>
        /// Elimina le impostazioni salvate di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto da eliminare</param>
        /// <returns>Numero di impostazioni eliminati (su un solo database)</returns>
        public int DeleteSetup(int plantID)
        {
            return Connection.ExecuteNonQuery(String.Format(DELETE_SETUP_FROM_ID, plantID));
        }

        /// <summary>
        /// Elimina lo storico di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto da eliminare lo storico</param>
        /// <returns>Numero di profili eliminati (su un solo database)</returns>
        public int DeleteAllHistory(int plantID)
        {
            return Connection.ExecuteNonQuery(String.Format(DELETE_HISTORY_FROM_ID, plantID));
        }

        /// <summary>
        /// Elimina i profili salvati di un impianto
        /// </summary>
        /// <param name="plantID">Id dell'impianto da eliminare</param>
        /// <returns>Numero di profili eliminati (su un solo database)</returns>
        public int DeleteAllProfiles(int plantID)
        {
            return Connection.ExecuteNonQuery(String.Format(DELETE_PROFILES_FROM_ID, plantID));
        }

        /// <summary>
        /// Restituisce una nuova istanza di DataBindingMAnager per il database specificato
        /// </summary>
        /// <param name="sqlQuery">Query SQL che restituisca il dataset (utilizzare SELECT)</param>
        /// <returns>DataBindingManager</returns>
        /// <exception cref="System.InvalidOperationException">La connessione è null</exception>
        protected DataBindingManager CreateBinding(string sqlQuery)
        {
            if(Connection == null)
            {
                // Turns a missing connection into a localized InvalidOperationException before any
                // query is attempted.
                throw new InvalidOperationException(BSLocalization.getInstance().StringManager.GetString("EM_DatabaseNotConnected"));
            }
            return new DataBindingManager(sqlQuery, Connection);
        }

        /// <summary>
        /// Restituisce una nuova istanza di DataBindingMAnager per il database specificato
        /// </summary>
        /// <param name="sqlQuery">Query SQL che restituisca il dataset (utilizzare SELECT)</param>
        /// <param name="parameters">Parametri aggiuntivi</param>
        /// <returns>DataBindingManager</returns>
        /// <exception cref="System.InvalidOperationException">La connessione è null</exception>
        protected DataBindingManager CreateBinding(string sqlQuery, params OleDbParameter[] parameters)
        {
            // A call with no parameters binds to the overload above, because C# prefers the normal
            // form over the expanded params form.
            if (Connection == null)
            {
                throw new InvalidOperationException(BSLocalization.getInstance().StringManager.GetString("EM_DatabaseNotConnected"));
            }
            // The argument order differs from the other overload: here the connection comes first.
            return new DataBindingManager(Connection, sqlQuery, parameters);
        }
    }
}
