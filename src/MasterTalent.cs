/*
 * Holds one talent configuration row as a plain IConfig data object with no methods;
 * ConfigComponent.GetItem<MasterTalent>(id) can return it cast to this type when a category with
 * that ConfigType is registered.
 */
namespace ETHotfix
{
    /// <summary>
    /// 天赋
    /// </summary>
    public class MasterTalent : IConfig
    {
        /// <summary>
        /// Id is a long, matching the long id that GetItem&lt;T&gt; takes, and it is the only
        /// property here with a public setter; every other value can be set only from inside this
        /// class.
        /// </summary>
        public long Id { get; set; }
        
		///<summary>天赋名称</summary>
        public string Name { get; private set; }
		///<summary>层数（要求点数）</summary>
        public int Step { get; private set; }
		///<summary>效果描述</summary>
        public string Content { get; private set; }
		///<summary>天赋等级上限（满级点数）</summary>
        public int MaxLevel { get; private set; }
		///<summary>属性类型</summary>
        public int PropId { get; private set; }
		///<summary>效果增幅系数</summary>
        public double ValueRate { get; private set; }
		///<summary>1级效果</summary>
        public int Value1 { get; private set; }
		///<summary>2级效果</summary>
        public int Value2 { get; private set; }
		///<summary>3级效果</summary>
        public int Value3 { get; private set; }
		///<summary>4级效果</summary>
        public int Value4 { get; private set; }
		///<summary>5级效果</summary>
        public int Value5 { get; private set; }
		///<summary>6级效果</summary>
        public int Value6 { get; private set; }
		///<summary>7级效果</summary>
        public int Value7 { get; private set; }
		///<summary>8级效果</summary>
        public int Value8 { get; private set; }
		///<summary>9级效果</summary>
        public int Value9 { get; private set; }
		///<summary>10级效果</summary>
        public int Value10 { get; private set; }
		///<summary>11级效果</summary>
        public int Value11 { get; private set; }
		///<summary>12级效果</summary>
        public int Value12 { get; private set; }
		///<summary>13级效果</summary>
        public int Value13 { get; private set; }
		///<summary>14级效果</summary>
        public int Value14 { get; private set; }
		///<summary>15级效果</summary>
        public int Value15 { get; private set; }
		///<summary>16级效果</summary>
        public int Value16 { get; private set; }
		///<summary>17级效果</summary>
        public int Value17 { get; private set; }
		///<summary>18级效果</summary>
        public int Value18 { get; private set; }
		///<summary>19级效果</summary>
        public int Value19 { get; private set; }
		///<summary>20级效果</summary>
        public int Value20 { get; private set; }
    }
}
