namespace TDStruct
{
    /**
     * Item: name, icon and kind; a commander shard item names the shard in partId and the shard count in compose_part_num.
     */
    public class items : Tuner.Data.ITDStruct
    {
        public int id;
        public string name = string.Empty;
        public string icon_name = string.Empty;
        public int type;
        public int leader_quality;
        public int partId;
        public int compose_part_num;

        public override void Init(Tuner.Data.Row row)
        {
            id = row.GetField(0).GetInt();
            name = row.GetField(1).GetString();
            icon_name = row.GetField(2).GetString();
            type = row.GetField(3).GetInt();
            leader_quality = row.GetField(4).GetInt();
            partId = row.GetField(5).GetInt();
            compose_part_num = row.GetField(6).GetInt();
        }
    }
}
