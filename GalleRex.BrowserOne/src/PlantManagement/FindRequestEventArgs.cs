/*
 * Event arguments that carry plant-search criteria: plant id and name, customer name, address and
 * phone, a sync GUID, and an exact-match flag. The constructor sets every value. The setters are
 * protected, so after construction only this class or a subclass can change them. The fields start
 * as null, with ExactMatch starting as true, but the constructor overwrites all of them. A handler
 * therefore sees null only for a criterion the caller passed as null.
 */
using System;
namespace GalleRex.BrowserOne.PlantManagement
{
    /// <summary>
    /// Deriving from EventArgs lets these arguments be used as the second parameter of a standard
    /// event handler.
    /// </summary>
    public class FindRequestEventArgs : EventArgs
    {
        #region Members

        private string _plantId = null;
        private string _plantName = null;
        private string _custName = null;
        private string _custAddr = null;
        private string _custPhone = null;

        private string _syncGuid = null;
        /// <summary>
        /// The constructor always overwrites this initial true with its exactMatch argument.
        /// </summary>
        private bool _exactMatch = true;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Construct the event arguments.
        /// <param name="plantId">the plant ID</param>
        /// <param name="plantName">the plant name</param>
        /// <param name="custName">the customer name</param>
        /// <param name="custAddr">the customer address</param>
        /// <param name="syncGuid">the synchronization GUID</param>
        /// <param name="exactMatch">true for exact-phrase match</param>
        /// </summary>
        public FindRequestEventArgs(string plantId, string plantName,
            string custName, string custAddr, string custPhone, 
            string syncGuid, bool exactMatch)
        {
            // Each value goes through its protected setter, so a subclass that overrides nothing
            // still gets every criterion stored.
            PlantId = plantId;
            PlantName = plantName;
            CustName = custName;
            CustAddr = custAddr;
            CustPhone = custPhone;
            SyncGuid = syncGuid;
            ExactMatch = exactMatch;
        }

        #endregion Constructor

        #region Properties

        public string PlantId
        {
            get { return _plantId; }
            protected set { _plantId = value; }
        }

        public string PlantName
        {
            get { return _plantName; }
            protected set { _plantName = value; }
        }

        public string CustName
        {
            get { return _custName; }
            protected set { _custName = value; }
        }

        public string CustAddr
        {
            get { return _custAddr; }
            protected set { _custAddr = value; }
        }

        public string CustPhone
        {
            get { return _custPhone; }
            protected set { _custPhone = value; }
        }

        public string SyncGuid
        {
            get { return _syncGuid; }
            protected set { _syncGuid = value; }
        }

        public bool ExactMatch
        {
            get { return _exactMatch; }
            protected set { _exactMatch = value; }
        }

        #endregion Properties
    }
}
