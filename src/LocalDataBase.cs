using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using Model;

namespace DAL
{
    public class LocalDataBase
    {
        /// <summary>
        /// Static, so one folder setting applies to every instance of this class.
        /// </summary>
        public static string DbPath;//数据库文件夹


        public LocalDataBase(string connstr)
        {
        }

        public DataTable GetDataTable(string sSQL)
        {
            // Returns null rather than an empty table, so callers must check for null before
            // reading rows.
            return null;
        }

        public int ExecuteSQL(string sSQL)
        {
            // Callers get zero here, so zero cannot be read as a failure.
            return 0;
        }

        //批量工程数据
        public void ExcuteEngineeringTran(List<Engineering> listEngineering)
        {
        }

        //批量材料
        public void ExcuteMaterialTran(List<Material> Material)
        {
        }

        //批量明细数据

        public void ExcuteDetailsTran(List<Details> Details)
        {
        }

        /// <summary>
        /// 创建数据库。返回0成功创建；1已存在数据库；2创建过程发生错误。
        /// </summary>
        public int CreateDB()
        {
            return 0;
        }
        //批量房间类型
        public void ExcuteRoomTypeTran(List<RoomType> types)
        {
        }

        //批量模块类型
        public void ExcuteRoomSetTran(List<RoomSet> list)
        {
        }

        //批量材料
        public void ExcuteGoodsTran(List<Goods> listGoods)
        {
        }

        //批量材料附加料
        public void ExcuteGoodsBTran(List<Goods> listGoods)
        {
        }

    }
}
