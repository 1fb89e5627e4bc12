/*
 * Gives access to the QUALETROWeighing table through one shared manager instance, whose repository
 * is built in Init. Init must run before Repository or SelectByRecallCode are used, because
 * pRepository stays null until then. Lookups build a WHERE condition on RecallCode, which is also
 * the table key, and pass it to the repository's Select, either on its own or with an explicit
 * command.
 */
using System.Globalization;
using DBLib.DataManager;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Consente di effettuare ricerche sulla tabella dei richiami delle registrazioni
    /// </summary>
    public class QUALETROWeighingDbManager : AWorkerDataManager<QUALETROWeighing>
    {
        /// <summary>
        /// Intestazione del catalogo.
        /// </summary>
        public override string TextHeader { get { return pTextHeader; } set { pTextHeader = value; } }
        /// <summary>
        /// Public field behind TextHeader, set at first from the localized recall caption;
        /// assigning TextHeader replaces it for this instance only.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_RegistryDataRecall;

        /// <summary>
        /// Chiave di ricerca
        /// </summary>
        public override string TableKey { get { return "RecallCode"; } }

        /// <summary>
        /// Nome della tabella nel database.
        /// </summary>
        public override string TableName { get { return "QUALETROWeighing"; } }

        private QUALETROWeighingRepository pRepository;

        public QUALETROWeighingRepository Repository { get { return pRepository; } }
        /// <summary>
        /// Repository per la gestione dei dati.
        /// </summary>
        public override DBLib.IRepository<QUALETROWeighing> IRepository { get { return pRepository; } }

        /// <summary>
        /// Crea un nuovo oggetto QUALETROWeighing.
        /// </summary>
        /// <returns>oggetto QUALETROWeighing.</returns>
        public override QUALETROWeighing Create()
        {
            return new QUALETROWeighing();
        }

        #region singleton
        public QUALETROWeighingDbManager()
        {
            
        }
        /// <summary>
        /// Created on first access through QUALETROWeighingDbMgr and then reused; the public
        /// constructor can still create separate instances.
        /// </summary>
        private static QUALETROWeighingDbManager pQUALETROWeighingDbMgr;
        public static QUALETROWeighingDbManager QUALETROWeighingDbMgr
        {
            get
            {
                if (pQUALETROWeighingDbMgr == null)
                {
                    pQUALETROWeighingDbMgr = new QUALETROWeighingDbManager();
                }
                return pQUALETROWeighingDbMgr;
            }
        }
        #endregion

        /// <summary>
        /// The order matters: the base is initialised first, then the repository is built on the
        /// same connection manager, and its table is initialised with the given command.
        /// </summary>
        public override void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {

            base.Init(connectionManager, command);
            pRepository = new QUALETROWeighingRepository(connectionManager);
            Repository.InitTable(command);
        }

        public QUALETROWeighing SelectByRecallCode(string code)
        {
            // The code goes through DBLib.Utility.GetValue before it is placed inside the quoted
            // RecallCode condition; the invariant culture keeps the formatting the same under any
            // locale.
            return Repository.Select(string.Format(CultureInfo.InvariantCulture, "WHERE (RecallCode = '{0}')", DBLib.Utility.GetValue(code)));
        }

        public QUALETROWeighing SelectByRecallCode(string code, System.Data.IDbCommand command)
        {
            return Repository.Select(string.Format(CultureInfo.InvariantCulture, "WHERE (RecallCode = '{0}')", DBLib.Utility.GetValue(code)), command);
        }

    }
}
