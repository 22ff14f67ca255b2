/*
 * Loads configuration tables from text into dictionaries keyed by row Id and offers lookups over
 * them. ACategory is the non-generic base, so categories of different row types can be handled
 * through one type. ACategory<T> fetches the text named after T's type name from ConfigHelper and
 * parses each non-blank line as one JSON object with LitJson. Initalize must run before TryGet,
 * GetAll or GetOne, because dict is only created there. Each class marked [ETModel.Config] ties
 * one row type to this loader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using LitJson;

namespace ETHotfix
{
	public abstract class ACategory: Object
	{
		public abstract Type ConfigType { get; }
		public abstract IConfig GetOne();
		public abstract IConfig[] GetAll();
		public abstract IConfig TryGet(long type);
		public abstract void Initalize();
	}

	public abstract class ACategory<T>: ACategory where T: IConfig
	{
		/// <summary>
		/// Null until Initalize runs, and recreated empty on each call, so a second Initalize
		/// reloads the table from scratch.
		/// </summary>
		protected Dictionary<long, IConfig> dict;
		public override void Initalize()
		{
			this.dict = new Dictionary<long, IConfig>();
			// Splits only on "\n"; a trailing "\r" left by CRLF line endings is removed by the
			// Trim below.
			string[] ss = ConfigHelper.GetText(typeof (T).Name).Split(new string[] { "\n" }, StringSplitOptions.None);
			for (int i = 0; i < ss.Length; ++i)
			{
				try
				{
					string s = ss[i].Trim();
					// Skips blank lines, including the empty piece after a final newline.
					if (s == "") continue;
					T t = JsonMapper.ToObject<T>(s);
					// A repeated Id overwrites the earlier row, so the last line wins; two lines
					// with Id 5 leave only the second in dict.
					if (this.dict.ContainsKey(t.Id))
						this.dict[t.Id] = t;
					else
						this.dict.Add(t.Id, t);
				}
				catch (Exception e)
				{
					// One bad line stops the whole load; the message carries the raw line and the
					// parser error is kept as the inner exception.
					throw new Exception($"parser json fail: {ss[i]}" ,e);
				}
			}
		}
		public override Type ConfigType => typeof (T);
		/// <summary>
		/// An unknown id returns null instead of throwing, so callers must check for null.
		/// </summary>
		public override IConfig TryGet(long type)
		{
			IConfig config;
			if (!this.dict.TryGetValue(type, out config))
			{
				return null;
			}
			return config;
		}

		public override IConfig[] GetAll()
		{
			// Returns a new array each call; an empty table gives an empty array.
			return this.dict.Values.ToArray();
		}

		public override IConfig GetOne()
		{
			// Throws InvalidOperationException on an empty table; otherwise returns the first
			// value in the dictionary's enumeration order.
			return this.dict.Values.First();
		}
	}

    [ETModel.Config]
    public class Config_CareerChangingTaskCategory : ACategory<Config_CareerChangingTask>{}
    public class Config_CareerChangingTask: IConfig
    {
    			/// <summary>
    			/// Id is the key that ACategory&lt;T&gt; stores each parsed row under.
    			/// </summary>
    			public long Id { get; set; }
    			public int DW_NextTask { get; private set; }
    			public int DK_NextTask { get; private set; }
    			public int ELF_NextTask { get; private set; }
    			public int MG_NextTask { get; private set; }
    			public int DL_NextTask { get; private set; }
    			public int SUM_NextTask { get; private set; }
    			public int MONK_NextTask { get; private set; }
    			public int DREAM_NextTask { get; private set; }
    			public string RewardMethod { get; private set; }
    			public string Monster { get; private set; }
    			public string Items { get; private set; }
    			public int RequireMinLevel { get; private set; }
    			public int RequireMaxLevel { get; private set; }
    			public int RequireMoney { get; private set; }
    			public string DroppedItem { get; private set; }
    			public string Title { get; private set; }
    			public string Info { get; private set; }
    			public long NPCId { get; private set; }
    }
    
    
    [ETModel.Config]
    public class Config_CreateRoleInfoCategory : ACategory<Config_CreateRoleInfo>{}
    public class Config_CreateRoleInfo: IConfig
    {
    			public long Id { get; set; }
    			public string Name { get; private set; }
    			public string Desc { get; private set; }
    			public int Strength { get; private set; }
    			public int Volition { get; private set; }
    			public int Agile { get; private set; }
    			public int Backbone { get; private set; }
    			public int Hp { get; private set; }
    			public int command { get; private set; }
    			public int MagicValue { get; private set; }
    }
    
    
    [ETModel.Config]
    public class Config_DungeonInfoCategory : ACategory<Config_DungeonInfo>{}
    public class Config_DungeonInfo: IConfig
    {
    			public long Id { get; set; }
    			public string SceneName { get; private set; }
    			public string TerrainPath { get; private set; }
    			public int Index { get; private set; }
    			public string Name { get; private set; }
    			public string RoomManagerInfoPath { get; private set; }
    }
    
    
    /// <summary>
    /// Category for Config_Equipment rows, loaded the same way as the categories above.
    /// </summary>
    [ETModel.Config]
    public class Config_EquipmentCategory : ACategory<Config_Equipment>{}
    
}
