/*
 * Declares a category over Config_SceneInfo rows, each tying a scene name and MapId to resource
 * paths for terrain, monster and NPC spawns and safe areas, plus minimap settings.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SceneInfoCategory: ACategory<Config_SceneInfo>
	{
	}

	public class Config_SceneInfo: IConfig
	{
		public long Id { get; set; }
		public string SceneName { get; private set; }
		public int MapId { get; private set; }
		public string TerrainPath { get; private set; }
		public string SpawnMonsterPath { get; private set; }
		public string SpawnNpcPath { get; private set; }
		public string SafeAreaPath { get; private set; }
		public int SpawnAreaIndex { get; private set; }
		public string MiniMapIcon { get; private set; }
		/// <summary>
		/// ScaleOffset and the two position offsets are doubles, the only fractional columns in
		/// this row.
		/// </summary>
		public double ScaleOffset { get; private set; }
		public double PosOffsetX { get; private set; }
		public double PosOffsetY { get; private set; }
	}
}
