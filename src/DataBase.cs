/*
 * Holds one SQL Server connection string and a lazily created LINQ to SQL DataContext, and keeps a
 * nesting counter over a single transaction on that context. InitDataBaseConf reads the "DataBase"
 * connection string from the application config and stores a new instance in the static field.
 * Callers then pair BeginTransaction with EndTransaction so the counter returns to zero. Only the
 * outermost pair opens, commits or rolls back, and closes the connection.
 */
using System.Data.Linq;
using System.Data.Common; 
using System.Configuration;
using System.Data.SqlClient;

namespace DAL 
{
    public class DataBase
    {

        /// <summary>
        /// Depth of nested BeginTransaction calls; zero means no transaction is open.
        /// </summary>
        private int DbTransactionCount = 0;
        /// <summary>
        /// Created on the first GetDataContext call and reused afterwards, so every transaction
        /// call shares one context and one connection.
        /// </summary>
        private DataContext DTContext = null;

        /// <summary>
        /// Static, so one shared instance is seen by every caller; InitDataBaseConf assigns
        /// it.
        /// </summary>
        public static DataBase theDataBase;


        private string strConnectString;
        /// <summary>
        /// 初始化主数据库连接
        /// </summary>
        public static bool InitDataBaseConf()
        {
            // Returns false when the config has no entry named "DataBase", and theDataBase keeps
            // its earlier value.
            ConnectionStringSettings conf = ConfigurationManager.ConnectionStrings["DataBase"];
            if (conf == null)
                return false;
            theDataBase = new DataBase(conf.ConnectionString);
            return true;
        }

        public DataBase()
        {
            this.ConnectString ="";
        }

        public DataBase(string connstr) 
        {
            this.ConnectString = connstr;
        }

        public string ConnectString
        {
            get{return strConnectString;} 
            set 
            { 
                strConnectString = value;
            }
        }

        public bool IsTransaction
        {
            get { return this.DbTransactionCount > 0 ? true : false; }
        }

        public DbTransaction BeginTransaction() 
        {
            DataContext dc = GetDataContext();
            // Only the outermost call opens the connection and starts the transaction. For
            // example, three nested calls raise the count to 3 and all share one transaction.
            if (DbTransactionCount == 0)
            {
                dc.Connection.Open();
                dc.Transaction = dc.Connection.BeginTransaction();
            }
            DbTransactionCount++;
            return dc.Transaction;
        }

        public void EndTransaction(bool isCommit) 
        {
            // The count is decremented first, so 2 becomes 1 and the method returns at once. The
            // isCommit of an inner call has no effect; only the outermost call decides.
            if (--DbTransactionCount > 0)
                return;
            if (isCommit)
                DTContext.Transaction.Commit();
            else
                DTContext.Transaction.Rollback();
            // Cleared so the next outermost BeginTransaction starts a fresh transaction on the
            // reopened connection.
            DTContext.Transaction = null;
            DTContext.Connection.Close();
        }

        public DataContext GetDataContext()
        {
            return DTContext ?? (DTContext = new DataContext(strConnectString));
        }


        public bool TestConnection() {
            try
            {
                return GetDataContext().DatabaseExists();
            }
            catch
            {
                return false;
            }
        }

        public bool TestSQLConnection()
        {
            try
            {
                // Opens a separate SqlConnection from the raw string without creating the
                // DataContext, and disposes it right after Open succeeds.
                using (SqlConnection conn = new SqlConnection(strConnectString))
                    conn.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
