/*
 * Plain data classes, each only an integer ID and a string Name, which the tests pass in lists to
 * per-table write methods.
 */
namespace Model
{
    public class Engineering { public int ID { get; set; } public string Name { get; set; } }
    public class Material { public int ID { get; set; } public string Name { get; set; } }
    public class Details { public int ID { get; set; } public string Name { get; set; } }
    public class RoomType { public int ID { get; set; } public string Name { get; set; } }
    public class RoomSet { public int ID { get; set; } public string Name { get; set; } }
    /// <summary>
    /// Goods rows go through ExcuteGoodsBTran and are read back from a table named GoodsB.
    /// </summary>
    public class Goods { public int ID { get; set; } public string Name { get; set; } }
}
