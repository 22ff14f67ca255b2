/*
 * Declares a category over Config_SceneTranslate rows, each giving a scene name, a required money
 * amount, a MinLevel to MaxLevel range and a target area.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SceneTranslateCategory: ACategory<Config_SceneTranslate>
	{
	}

	public class Config_SceneTranslate: IConfig
	{
		public long Id { get; set; }
		public string SceneName { get; private set; }
		public int RequireMoney { get; private set; }
		public int MinLevel { get; private set; }
		public int MaxLevel { get; private set; }
		public int TargetArea { get; private set; }
	}
}
