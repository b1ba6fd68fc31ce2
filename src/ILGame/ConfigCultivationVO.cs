/*
 * Decodes one cultivation config row from a BinaryReader. Three ints come first, then the nested
 * tables exereward, rewardshow and reward, a flat tickets list, lib and challengeLevel, and a
 * final nested oddsReward table. Every collection has a signed 16-bit count, so one wrong count
 * shifts every field after it. parse then calls only the empty parseExt.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCultivationVO : ConfigVOBase {
		public int id;
		public int description;
		public int rank;
		public System.Collections.Generic.List<List<int>> exereward;
		public System.Collections.Generic.List<List<int>> rewardshow;
		public System.Collections.Generic.List<List<int>> reward;
		public System.Collections.Generic.List<int> tickets;
		public int lib;
		public int challengeLevel;
		public System.Collections.Generic.List<List<int>> oddsReward;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.description = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.exereward = new  System.Collections.Generic.List<List<int>>();
			// Outer and inner counts are independent. The bytes 1 | 2,a,b give exereward [[a,b]].
			// An outer count of 0 gives an empty list and reads no inner counts at all.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemExereward = new System.Collections.Generic.List<int>();
				this.exereward.Add(itemExereward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemExereward = br.ReadInt32();
					itemExereward.Add(itemItemExereward);
				}
			}
			this.rewardshow = new  System.Collections.Generic.List<List<int>>();
			// rewardshow and reward repeat exactly this nested layout. The three tables differ
			// only by position in the stream, so swapping their order in the data would silently
			// move rows between them.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemRewardshow = new System.Collections.Generic.List<int>();
				this.rewardshow.Add(itemRewardshow);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemRewardshow = br.ReadInt32();
					itemRewardshow.Add(itemItemRewardshow);
				}
			}
			this.reward = new  System.Collections.Generic.List<List<int>>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemReward = new System.Collections.Generic.List<int>();
				this.reward.Add(itemReward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemReward = br.ReadInt32();
					itemReward.Add(itemItemReward);
				}
			}
			// tickets is flat: one count, then that many ints, with no per-row counts.
			this.tickets = new  System.Collections.Generic.List<int>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemTickets = br.ReadInt32();
				this.tickets.Add(itemTickets);
			}
			this.lib = br.ReadInt32();
			this.challengeLevel = br.ReadInt32();
			this.oddsReward = new  System.Collections.Generic.List<List<int>>();
			// oddsReward is read last. If the stream is short here, EndOfStreamException is thrown
			// only after all the earlier fields have already been assigned.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemOddsReward = new System.Collections.Generic.List<int>();
				this.oddsReward.Add(itemOddsReward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemOddsReward = br.ReadInt32();
					itemOddsReward.Add(itemItemOddsReward);
				}
			}
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
