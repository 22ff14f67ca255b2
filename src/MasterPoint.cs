/*
 * A plain data holder with public fields and no behaviour.
 */
namespace ETHotfix
{
    public class MasterPoint
    {
        public int pointId;
        public string skillType;
        public int lev;
        public string mastervalue;
        public int percenttage;
    }
}
