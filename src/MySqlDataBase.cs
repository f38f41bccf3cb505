/*
 * MySQL counterpart that fills a DataTable from a query and runs statements. Single statements are
 * routed through the batch method, so every write runs inside a transaction on a connection opened
 * for that call.
 */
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
        public static string DbPath;

        private string strConnectString;

        public MySqlDataBase(string connstr)
        {
            strConnectString = connstr;
        }

        public DataTable GetDataTable(string sSQL)
        {
            DataTable dt = new DataTable();
            new MySqlDataAdapter(sSQL, strConnectString).Fill(dt);
            return dt;
        }

        public int ExecuteSQL(string sSQL)
        {
            // Wraps the statement in a one-item list, so it runs in a transaction and returns its
            // affected-row count.
            return ExecuteTranSQL(new List<string> { sSQL });
        }


        //批量执行SQL
        public int ExecuteTranSQL(List<string> SQLList)
        {
            using (MySqlConnection conn = new MySqlConnection(strConnectString))
            {
                conn.Open();
                MySqlTransaction tran = conn.BeginTransaction();
                int count = 0;
                foreach (string sSQL in SQLList)
                    count += new MySqlCommand(sSQL, conn, tran).ExecuteNonQuery();
                tran.Commit();
                return count;
            }
        }


    }
}
