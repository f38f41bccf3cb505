/*
 * Wraps a SQLite connection string with helpers that fill a DataTable, run statements, create the
 * database file with its tables, and bulk-insert model lists. Each typed Excute...Tran method
 * passes a fixed table name to the generic ExcuteTran. ExcuteTran maps the element type's
 * properties to same-named columns and inserts the whole list in one transaction. Every call opens
 * its own connection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using Model;

namespace DAL
{
    public class LocalDataBase
    {
        public static string DbPath;//数据库文件夹


        private string strConnectString;

        public LocalDataBase(string connstr)
        {
            strConnectString = connstr;
        }

        public DataTable GetDataTable(string sSQL)
        {
            DataTable dt = new DataTable();
            // The adapter opens and closes its own connection during Fill.
            new SQLiteDataAdapter(sSQL, strConnectString).Fill(dt);
            return dt;
        }

        public int ExecuteSQL(string sSQL)
        {
            using (SQLiteConnection conn = new SQLiteConnection(strConnectString))
            {
                conn.Open();
                // The whole string goes to one ExecuteNonQuery call, which is how CreateDB runs
                // its batch of statements at once. The using closes the connection afterwards.
                return new SQLiteCommand(sSQL, conn).ExecuteNonQuery();
            }
        }

        //批量工程数据
        public void ExcuteEngineeringTran(List<Engineering> listEngineering)
        {
            ExcuteTran("Engineering", listEngineering);
        }

        //批量材料
        public void ExcuteMaterialTran(List<Material> Material)
        {
            ExcuteTran("Material", Material);
        }

        //批量明细数据

        public void ExcuteDetailsTran(List<Details> Details)
        {
            ExcuteTran("Details", Details);
        }

        /// <summary>
        /// 创建数据库。返回0成功创建；1已存在数据库；2创建过程发生错误。
        /// </summary>
        public int CreateDB()
        {
            // The connection string's DataSource is taken as the file path. An existing file
            // returns 1 without its tables being checked.
            if (File.Exists(new SQLiteConnectionStringBuilder(strConnectString).DataSource))
                return 1;
            try
            {
                string sSQL = "";
                // Builds one batch such as "CREATE TABLE Engineering(ID INTEGER PRIMARY KEY, Name
                // TEXT);" for each of the seven names. Every table gets only the ID and Name
                // columns.
                foreach (string sTable in "Engineering Material Details RoomType RoomSet Goods GoodsB".Split(' '))
                    sSQL += "CREATE TABLE " + sTable + "(ID INTEGER PRIMARY KEY, Name TEXT);";
                ExecuteSQL(sSQL);
                return 0;
            }
            catch
            {
                // Any exception while the tables are being created maps to 2.
                return 2;
            }
        }
        //批量房间类型
        public void ExcuteRoomTypeTran(List<RoomType> types)
        {
            ExcuteTran("RoomType", types);
        }

        //批量模块类型
        public void ExcuteRoomSetTran(List<RoomSet> list)
        {
            ExcuteTran("RoomSet", list);
        }

        //批量材料
        public void ExcuteGoodsTran(List<Goods> listGoods)
        {
            ExcuteTran("Goods", listGoods);
        }

        //批量材料附加料
        public void ExcuteGoodsBTran(List<Goods> listGoods)
        {
            // Goods items are written to the GoodsB table, so that table needs the same columns as
            // the Goods properties.
            ExcuteTran("GoodsB", listGoods);
        }

        //批量插入
        private void ExcuteTran<T>(string sTable, List<T> list)
        {
            // Each public property becomes a column and a parameter. A type with properties ID and
            // Name gives "INSERT INTO X(ID,Name) VALUES(@ID,@Name)". The table must have a column
            // for every property.
            var props = typeof(T).GetProperties();
            string sSQL = "INSERT INTO " + sTable + "(" + string.Join(",", props.Select(p => p.Name))
                + ") VALUES(" + string.Join(",", props.Select(p => "@" + p.Name)) + ")";
            using (SQLiteConnection conn = new SQLiteConnection(strConnectString))
            {
                conn.Open();
                // One transaction covers the whole list. If any insert throws, Commit is skipped
                // and none of the rows is committed.
                SQLiteTransaction tran = conn.BeginTransaction();
                foreach (T item in list)
                {
                    // A new command is built for each item, with its parameters bound to that
                    // item's property values. An empty list commits an empty transaction.
                    SQLiteCommand cmd = new SQLiteCommand(sSQL, conn, tran);
                    foreach (var p in props)
                        cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(item, null));
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
        }
    }
}
