	/// <summary>
	/// A plain data record for one level: identifiers and names, entry costs and limits, drops,
	/// rewards, relive and reset pricing, usage counters and a validity flag. It has no behaviour.
	/// </summary>
	public class sdLevelProperty
	{
		public int      ID                  = 0;
		public string   ShowName;
		public string   Name;
		public int      BattleID            = 0;
		public int      PrecedentID         = 0;

        public int      Energy              = 0;
		public int      DailyTimes          = 0;
		public int      Level;


		public int[]    Drop;
		
		// 经验
		public int      Experience          = 0;
		
		// 用于关卡显示的配图
		public string   LoadingTex;
		
		// 场景（地图）的名字
		public string   Scene;
		
		// 杀怪数量
		public int      Kill                = 0;
		
		// 复活相关额参数
		public int      ReliveLimit         = 1;
		public int      ReliveCash          = 20;
		
		// 最大重置次数和重置所需开销（以钻石为单位）
		public int      MaxResetTime        = 0;
		/// <summary>
		/// The five reset costs are separate fields, so code that picks a cost by count must choose
		/// the field by name.
		/// </summary>
		public int      ResetCost1          = 0;
		public int      ResetCost2          = 0;
		public int      ResetCost3          = 0;
		public int      ResetCost4          = 0;
		public int      ResetCost5          = 0;
		
		// 体力消耗
		public int      PowerNeed           = 0;
		
		// 剩余召唤次数上限
		public int      MaxSummonCount      = 0;
		
		// 水晶相关
		public int      crystal             = 0;
		
		public ushort   usedTimes           = 0;
		public ushort   resetTimes          = 0;
        /// <summary>
        /// Defaults to false until something marks the record valid.
        /// </summary>
        public bool valid                   = false;

        public string Description;
	}
