/*
 * Holds one equipment record of 33 fields and reads it from a binary stream whose layout matches
 * the declaration order exactly. The stream holds Int32 scalars, Int16-counted flat lists of
 * Int32, and Int16-counted tables whose rows each carry their own Int16 count. No string fields
 * occur, so every value read is a count or an Int32. The two helpers at the end inspect the
 * foundation table and the genieRefinement list after readFromBytes has filled them, and parse
 * only forwards to parseExt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    
    public class ConfigEquipVO : ConfigVOBase
    {
        public int id;
        public int equipType;
        public int placeApparel;
        public int tab;
        public int placeSubdivision;
        public int equipmentType;
        public int level;
        public int type;
        public int characterType;
        public int Description;
        public List<List<int>> characterInterval;
        public int campType;
        public List<List<int>> campProbability;
        public List<List<int>> campValue;
        public List<List<int>> foundation;
        public List<List<int>> bracelets;
        public List<int> resistanceTemplates;
        public List<int> entry;
        public int genieType;
        public List<int> genie;
        public int weight;
        public int effect;
        public List<int> genieRefinement;
        public int refinement;
        public List<int> jewel;
        public int jewelEquipmentType;
        public List<List<int>> attributeGroup;
        public int attributeGroupNum;
        public List<List<int>> identifyReward;
        public List<int> identifyCostItem;
        public List<List<int>> identifyCostCurrency;
        public List<int> identifySuccess;
        public List<int> canEquip;
        
        /// <summary>
        /// Every list field is replaced with a new list on each call, so reusing an instance
        /// discards earlier data. A short stream makes the next Int16 or Int32 read throw
        /// EndOfStreamException, leaving the fields read so far in place.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			equipType = br.ReadInt32();
			placeApparel = br.ReadInt32();
			tab = br.ReadInt32();
			placeSubdivision = br.ReadInt32();
			equipmentType = br.ReadInt32();
			level = br.ReadInt32();
			type = br.ReadInt32();
			characterType = br.ReadInt32();
			Description = br.ReadInt32();
			characterInterval = new List<List<int>>();
			// A table such as characterInterval is an Int16 row count, then per row an Int16 value
			// count and the Int32 values; bytes for 1, then 2,[10,20] give [[10,20]]. A count of
			// zero or below gives an empty list without reading more.
			var characterIntervalLen = br.ReadInt16();
			for (var i = 0;i<characterIntervalLen;i++) {
				var item = new List<int>();
				characterInterval.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			campType = br.ReadInt32();
			campProbability = new List<List<int>>();
			var campProbabilityLen = br.ReadInt16();
			for (var i = 0;i<campProbabilityLen;i++) {
				var item = new List<int>();
				campProbability.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			campValue = new List<List<int>>();
			var campValueLen = br.ReadInt16();
			for (var i = 0;i<campValueLen;i++) {
				var item = new List<int>();
				campValue.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			foundation = new List<List<int>>();
			var foundationLen = br.ReadInt16();
			for (var i = 0;i<foundationLen;i++) {
				var item = new List<int>();
				foundation.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			bracelets = new List<List<int>>();
			var braceletsLen = br.ReadInt16();
			for (var i = 0;i<braceletsLen;i++) {
				var item = new List<int>();
				bracelets.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			resistanceTemplates = new List<int>();
			// Flat lists differ from tables in having a single Int16 count before the Int32
			// values, so mixing up the two kinds shifts every later read.
			var resistanceTemplatesLen = br.ReadInt16();
			for (var i = 0;i<resistanceTemplatesLen;i++) {
				var item = br.ReadInt32();
				resistanceTemplates.Add(item);
			}
			entry = new List<int>();
			var entryLen = br.ReadInt16();
			for (var i = 0;i<entryLen;i++) {
				var item = br.ReadInt32();
				entry.Add(item);
			}
			genieType = br.ReadInt32();
			genie = new List<int>();
			var genieLen = br.ReadInt16();
			for (var i = 0;i<genieLen;i++) {
				var item = br.ReadInt32();
				genie.Add(item);
			}
			weight = br.ReadInt32();
			effect = br.ReadInt32();
			genieRefinement = new List<int>();
			var genieRefinementLen = br.ReadInt16();
			for (var i = 0;i<genieRefinementLen;i++) {
				var item = br.ReadInt32();
				genieRefinement.Add(item);
			}
			refinement = br.ReadInt32();
			jewel = new List<int>();
			var jewelLen = br.ReadInt16();
			for (var i = 0;i<jewelLen;i++) {
				var item = br.ReadInt32();
				jewel.Add(item);
			}
			jewelEquipmentType = br.ReadInt32();
			attributeGroup = new List<List<int>>();
			var attributeGroupLen = br.ReadInt16();
			for (var i = 0;i<attributeGroupLen;i++) {
				var item = new List<int>();
				attributeGroup.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			attributeGroupNum = br.ReadInt32();
			identifyReward = new List<List<int>>();
			var identifyRewardLen = br.ReadInt16();
			for (var i = 0;i<identifyRewardLen;i++) {
				var item = new List<int>();
				identifyReward.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			identifyCostItem = new List<int>();
			var identifyCostItemLen = br.ReadInt16();
			for (var i = 0;i<identifyCostItemLen;i++) {
				var item = br.ReadInt32();
				identifyCostItem.Add(item);
			}
			identifyCostCurrency = new List<List<int>>();
			var identifyCostCurrencyLen = br.ReadInt16();
			for (var i = 0;i<identifyCostCurrencyLen;i++) {
				var item = new List<int>();
				identifyCostCurrency.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			identifySuccess = new List<int>();
			var identifySuccessLen = br.ReadInt16();
			for (var i = 0;i<identifySuccessLen;i++) {
				var item = br.ReadInt32();
				identifySuccess.Add(item);
			}
			canEquip = new List<int>();
			var canEquipLen = br.ReadInt16();
			for (var i = 0;i<canEquipLen;i++) {
				var item = br.ReadInt32();
				canEquip.Add(item);
			}
			
			
        }
        
		public void parse() {
			parseExt();
		}
		/** 扩展解析 (请将代码写到这里) */
		private void parseExt()
		{
		}
		
		//begin 打开配置工具后在合并代码之前的代码会被保留
		public int foundationMax(int id)
		{
			// Scans every foundation row whose first value equals id and keeps the largest third
			// value, starting from 0. For example, rows [[5,1,30],[5,2,80],[6,1,90]] with id 5
			// give 80. If nothing matches, or every match is zero or negative, the result is 0.
			var max = 0;
			for (var i = 0; i < foundation.Count; i++)
			{
				var l = foundation[i];
				// The length check comes first, so l[2] is only read when the row has at least
				// three values; shorter rows are skipped.
				if (l.Count > 2 && l[0] == id && l[2] > max)
				{
					max = l[2];
				}
			}
			return max;
		}
		public Boolean getGenieRefinement()
		{
			// Returns true as soon as any genieRefinement entry equals 1, and false for an empty
			// list or one with no 1. For [0, 2, 1], the loop stops at the third entry.
			for (var i = 0; i < genieRefinement.Count; i++)
			{
				if (genieRefinement[i] == 1)
				{
					return true;
				}
			}

			return false;
		}
		//end
	}
	
	
}
