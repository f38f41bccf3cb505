/*
 * Tests three data-access classes against real connections: a file-backed local database, a MySQL
 * database on localhost, and the DataBase singleton loaded from configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DAL;
using Model;
using Xunit;

public class Tests
{
    [Fact]
    public void LocalDataBaseJobs()
    {
        // Deleting the file first means the first CreateDB call below must report 0.
        File.Delete("t.db");
        LocalDataBase db = new LocalDataBase("Data Source=t.db");
        Assert.Equal(0, db.CreateDB());
        // A second call on the same file is expected to return 1, unlike the fresh case.
        Assert.Equal(1, db.CreateDB());
        db.ExcuteEngineeringTran(new List<Engineering> { new Engineering { ID = 1, Name = "a" }, new Engineering { ID = 2, Name = "b" } });
        db.ExcuteGoodsBTran(new List<Goods> { new Goods { ID = 3, Name = "c" } });
        Assert.Equal("b", db.GetDataTable("SELECT Name FROM Engineering ORDER BY ID").Rows[1][0]);
        Assert.Equal("c", db.GetDataTable("SELECT Name FROM GoodsB").Rows[0][0]);
        Assert.Equal(2, db.ExecuteSQL("UPDATE Engineering SET Name = 'x'"));
        // Both rows share ID 1, so the batch should throw, and the next assertion checks that no
        // Material row was kept.
        Assert.ThrowsAny<Exception>(() => db.ExcuteMaterialTran(new List<Material> { new Material { ID = 1 }, new Material { ID = 1 } }));
        Assert.Equal(0, db.GetDataTable("SELECT * FROM Material").Rows.Count);
        // A data source inside a subdirectory is expected to give result 2.
        Assert.Equal(2, new LocalDataBase("Data Source=no/t.db").CreateDB());
    }

    [Fact]
    public void MySqlDataBaseJobs()
    {
        MySqlDataBase db = new MySqlDataBase("Server=localhost;Database=dal;Uid=dal;Pwd=dal");
        db.ExecuteSQL("DROP TABLE IF EXISTS t");
        db.ExecuteSQL("CREATE TABLE t (ID INT PRIMARY KEY)");
        Assert.Equal(2, db.ExecuteTranSQL(new List<string> { "INSERT INTO t VALUES (1)", "INSERT INTO t VALUES (2)" }));
        // Row 3 alone is valid, but duplicate key 1 must fail the whole batch, leaving two rows.
        Assert.ThrowsAny<Exception>(() => db.ExecuteTranSQL(new List<string> { "INSERT INTO t VALUES (3)", "INSERT INTO t VALUES (1)" }));
        Assert.Equal(2, db.GetDataTable("SELECT * FROM t").Rows.Count);
    }

    [Fact]
    public void DataBaseJobs()
    {
        Assert.True(DataBase.InitDataBaseConf());
        DataBase db = DataBase.theDataBase;
        Assert.Contains("127.0.0.1,1", db.ConnectString);
        // With this configuration, both connection checks are expected to fail and no transaction
        // to start.
        Assert.False(db.TestConnection());
        Assert.False(db.TestSQLConnection());
        Assert.ThrowsAny<Exception>(() => db.BeginTransaction());
        Assert.False(db.IsTransaction);
    }
}
