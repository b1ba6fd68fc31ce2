/*
 * Holds one pet's combat stats, flags and extra attribute list, filled from a PBPetBack message by
 * setAttri, which can be called again on the same instance to overwrite them.
 */
using System;
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UnityEngine;

public class PetRehatDataStorage
{
	public int hp;

	public int atk;

	public int def;

	public int dex;

	public double fighting;

	public int bind;

	public int blood;

	public int meltQuality;

	public List<int> boomAttrs;

	public int petEnemyModelId = 0;

	public int sortIndex = 0;

	public int index;

	public void setAttri(PBPetBack data, int petEnemyModelId)
	{
		// Zeroed first so a stat missing from this message reads as 0 instead of keeping a value
		// from an earlier call.
		this.hp = 0;
		this.atk = 0;
		this.def = 0;
		this.dex = 0;
		for (int i = 0; i < data.Attributes.Count; i++)
		{
			int attrKey = data.Attributes[i].AttrKey;
			int attrValue = data.Attributes[i].AttrValue;
			if (attrKey == ConfigDefinitionVO.maxHp)
			{
				this.hp = attrValue;
			}
			if (attrKey == ConfigDefinitionVO.attack)
			{
				this.atk = attrValue;
			}
			if (attrKey == ConfigDefinitionVO.def)
			{
				this.def = attrValue;
			}
			if (attrKey == ConfigDefinitionVO.quick)
			{
				this.dex = attrValue;
			}
		}
		// Health counts a quarter; e.g. hp 400, atk 50, def 30, dex 20 gives 100+50+30+20 = 200.
		this.fighting = (double)this.hp / 4.0 + (double)this.atk + (double)this.def + (double)this.dex;
		this.bind = data.Binding;
		this.blood = data.Blood;
		this.index = data.Index;
		this.meltQuality = data.MeltQuality;
		this.petEnemyModelId = petEnemyModelId;
		if (this.boomAttrs == null)
		{
			this.boomAttrs = new List<int>();
		}
		// Cleared so repeated calls replace the list instead of appending to it.
		this.boomAttrs.Clear();
		for (int j = 0; j < data.BoomAttrs.Count; j++)
		{
			this.boomAttrs.Add(data.BoomAttrs[j]);
		}
	}
}
