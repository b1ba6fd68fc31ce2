namespace ProtoVO {
	/// <summary>
	/// States of a family elite monster drop auction (CurrState/PriorState of AckFamilyEliteMonsterAuctioningDropStateChange).
	/// </summary>
	public static class EliteMonsterAuctioningDropStateChange {
		public enum ESTATE {
			普通0 = 0,
			pending1 = 1,
			bidding2 = 2,
			pending2 = 3,
			bidding1 = 4,
			pending3 = 5,
			pending4 = 6,
			pending5 = 7,
			bidding3 = 8,
		}
	}
}
