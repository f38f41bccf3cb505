using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using Model;
using System.Data.Common;
using MySql.Data.MySqlClient;


namespace DAL
{
    /// <summary>
    /// MySQL 数据库操作
    /// </summary>
    public class MySqlDataBase
    {
        /// <summary>
        /// Static, so the value is shared by all instances.
        /// </summary>
        public static string DbPath;

        public MySqlDataBase(string connstr)
        {
        }

        public DataTable GetDataTable(string sSQL)
        {
            return null;
        }

        public int ExecuteSQL(string sSQL)
        {
            return 0;
        }


        //批量执行SQL
        public int ExecuteTranSQL(List<string> SQLList)
        {
            // One count is returned for the whole batch rather than one per statement.
            return 0;
        }


    }
}
