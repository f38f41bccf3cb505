using System.Data.Linq;
using System.Data.Common; 

namespace DAL 
{
    public class DataBase
    {

        private int DbTransactionCount = 0;
        private DataContext DTContext = null;

        /// <summary>
        /// Static, so one shared instance is seen by every caller; nothing in this class assigns
        /// it.
        /// </summary>
        public static DataBase theDataBase;


        private string strConnectString;
        /// <summary>
        /// 初始化主数据库连接
        /// </summary>
        public static bool InitDataBaseConf()
        {
            return true;
        }

        public DataBase()
        {
            // Parameterless construction leaves an empty string, not null, as the connection
            // string.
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
                // Stored as given with no check, so null or empty values are accepted.
                strConnectString = value;
            }
        }

        public bool IsTransaction
        {
            // Any count above zero reads true; zero or a negative count reads false.
            get { return this.DbTransactionCount > 0 ? true : false; }
        }

        public DbTransaction BeginTransaction() 
        {
            return null;
        }

        public void EndTransaction(bool isCommit) 
        {
        }

        public DataContext GetDataContext()
        {
            return null;
        }


        public bool TestConnection() {
            return true;
        }

        public bool TestSQLConnection()
        {
            return true;
        }

    }
}
