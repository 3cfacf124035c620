/*
 * Holds one effect row as public fields. Init copies columns 0 to 4 by position, so until it runs
 * the numbers stay 0 and both prefab strings stay empty.
 */
namespace TDStruct
{
    /**
     * Skill effect: prefabs, duration and hit delay.
     */
    public class effectNew : Tuner.Data.ITDStruct
    {
        public int ID;
        public string EffectPrefab = string.Empty;
        public int Continued;
        public string ContinuedEffect = string.Empty;
        public float DelayWordTime;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            EffectPrefab = row.GetField(1).GetString();
            Continued = row.GetField(2).GetInt();
            ContinuedEffect = row.GetField(3).GetString();
            DelayWordTime = row.GetField(4).GetFloat();
        }
    }
}
