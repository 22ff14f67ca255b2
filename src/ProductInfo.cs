/*
 * Plain data holder for a product entry (id, texts, price settings, icon), with string fields
 * starting empty rather than null.
 */
namespace ETHotfix
{
	public class ProductInfo
	{
		public int Id;
		public string Name="";
		public string Prompt="";
		public PriceType PriceType;
		public bool LimitedTime;
		public int TimeLime;
		public int Price;
		public string Icon="";
		public int type;
		public string content="";

	}
}
