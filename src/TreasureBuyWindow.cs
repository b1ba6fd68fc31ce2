/*
 * Shows one treasure-court goods record (PBRmbGood) passed to Show, either as an item or as a pet,
 * with its price and remaining time, and lets the player toggle its collected state. Show clears
 * the pet and item fields and rebuilds them from the goods' PetInfo and EqupInfo. It then sets the
 * window's controllers and calls UpdateView, which picks showItemData or showPetData by the
 * m_isItemOrPet controller, and finally calls updateBaseData. The skill and equipment list
 * renderers read the shared petdata field, so petdata must be set before showPetData sets their
 * item counts. Init must run before Show, since it binds the window and every handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Linq;

public class TreasureBuyWindow : UIBaseViewMode
{
	/// <summary>
	/// Generated FairyGUI component bound in Init; every other method reads its children through
	/// it.
	/// </summary>
	private UI_TreasureCourt.UI_TreasureBuyWindow window;
	/// <summary>
	/// Pet built from the goods' PetInfo in Show, or null when the goods carry none; the pet panel,
	/// both list renderers and the tip handlers all read it.
	/// </summary>
	private PetData petdata;
	/// <summary>
	/// Item built from the goods' EqupInfo in Show; showItemData and the collect toggle read it.
	/// </summary>
	private BagItem itemData;
	/// <summary>
	/// Pet animator, created on the first showPetData and reused afterwards so that a later pet
	/// only swaps its skin.
	/// </summary>
	private UIModel model;
	/// <summary>
	/// Goods record from the last Show; unlike petdata and itemData it is not cleared at the start
	/// of Show.
	/// </summary>
	private PBRmbGood rmbGoodData;
	/// <summary>
	/// Derived pet values from PetModel, replaced on each showPetData.
	/// </summary>
	private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();
	/// <summary>
	/// Equipment type keys, one per row of the four-row equipment list.
	/// </summary>
	private List<int> petIndexType = new List<int>();

	public override string name { get { return "TreasureBuyWindow"; } }
	public override string Package { get { return "UI_TreasureCourt"; } }
	public override List<string> DependPackageList { get { List<string> szList = new List<string>(); szList.Add("UI_Public"); return szList; } }
	public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }
	public override EUILayer UILayer { get { return EUILayer.Top; } }

	public override void Init()
	{
		window = (UI_TreasureCourt.UI_TreasureBuyWindow)this.getUiWindow<UI_TreasureCourt.UI_TreasureBuyWindow>();
		window.m_closeButton.onClick.Add(new EventCallback0(closeButtonClick));
		window.m_PetDataTag.m_petSkillList.itemRenderer = new ListItemRenderer(petSkillListRenderer);
		window.m_PetDataTag.m_petEquipList.itemRenderer = new ListItemRenderer(petEquipListRenderer);
		// Adds 101, 102, 103 and 104, so list row 0 maps to type 101 and row 3 to type 104 when
		// petEquipListRenderer looks up petIndexType[index].
		for (int i = 101; i < 105; i++)
		{
			petIndexType.Add(i);
		}
		window.m_examine.onClick.Add(new EventCallback0(magniFierButton));
		window.m_soldOutButton.onClick.Add(new EventCallback0(soldOutButtonClick));
		window.m_anewPutAwayButton.onClick.Add(new EventCallback0(anewPutAwayButtonClick));
		window.m_previousName.onClick.Add(new EventCallback0(previousNameClick));
		// Links inside the item description text are handled by the shared FGUIUtils.ClickLink.
		window.m_itemDec.GetChild("title").onClickLink.Add(new EventCallback1(FGUIUtils.ClickLink));
	}

	/// <summary>
	/// 收藏切换
	/// </summary>
	private void soldOutButtonClick()
	{
		// secondKey stays 0 when no goods record is set.
		int secondKey = 0;
		if (rmbGoodData != null)
		{
			// GoodsType 1 is an item and keys the config lookup by category 1 and the item type;
			// any other value is a pet, keyed by category 2 and the pet's base type.
			if (rmbGoodData.GoodsType == 1)
			{
				//item类型要获取物品小类型
				secondKey = ConfigTreasureHouseMgr.Ins.getSecondIDConfigTreasureData(1, itemData.ItemType);
			}
			else
			{
				//pet类型
				secondKey = ConfigTreasureHouseMgr.Ins.getSecondIDConfigTreasureData(2, petdata.getEnemyBaseType);
			}
		}
		// Toggles the collected flag: controller index 0 sends 1, any other index sends 0; the
		// window then closes.
		ProxyMgr.Ins.treasureCourtProxy.ReqCollectRmbGood(secondKey, rmbGoodData.Id, window.m_isCollect.selectedIndex == 0 ? 1 : 0);
		closeButtonClick();
	}
	/// <summary>
	/// 重新上架 调用SDK
	/// </summary>
	private void anewPutAwayButtonClick()
	{
		SDKManager.Ins.OpenBox();
	}
	/// <summary>
	/// 查看
	/// </summary>
	private void magniFierButton()
	{
		if (petdata != null)
		{
			// Fills the localized text with the pet's name, its creator's name and its creator's
			// id; with no pet a fixed language tip is shown instead.
			string tips = String.Format(FGUIUtils.GetStringByLangID(20010, true), petdata.Name, petdata.CreatePlayerName, petdata.CreatePlayerId);
			TipsMgr.Ins.ShowTips(tips, TipsViewType.WordTips);
		}
		else
		{
			TipsMgr.Ins.ShowLanguageTips(70920);
		}
	}

	private void showPetData()
	{
		if (petdata != null)
		{
			window.m_PetDataTag.m_nowLv.text = petdata.Level.ToString();
			// The former-name button shows only when Transmigration is 1; clicking it runs
			// previousNameClick.
			window.m_previousName.visible = (petdata.Transmigration == 1 ? true : false);
			window.m_PetDataTag.m_initialLv.text = "1";
			window.m_PetDataTag.m_forecastLv.text = "140";
			window.m_PetDataTag.m_growUpLv.text = "140";
			(window.m_gradeButton.GetController("gradeCon")).selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petQuality;
			// Each stat shows "0" when its key is missing, from AttriButes for the current value
			// or BaseAttrs for the initial one.
			window.m_PetDataTag.m_nowHp.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp) ? petdata.AttriButes[ConfigDefinitionVO.maxHp].ToString() : "0";
			window.m_PetDataTag.m_initialHp.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.hp) ? petdata.BaseAttrs[ConfigDefinitionVO.hp].ToString() : "0";
			window.m_PetDataTag.m_nowAtk.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.attack) ? petdata.AttriButes[ConfigDefinitionVO.attack].ToString() : "0";
			window.m_PetDataTag.m_initiaAtk.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack) ? petdata.BaseAttrs[ConfigDefinitionVO.attack].ToString() : "0";
			window.m_PetDataTag.m_nowDef.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.def) ? petdata.AttriButes[ConfigDefinitionVO.def].ToString() : "0";
			window.m_PetDataTag.m_initiaDef.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.def) ? petdata.BaseAttrs[ConfigDefinitionVO.def].ToString() : "0";
			window.m_PetDataTag.m_nowDex.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.quick) ? petdata.AttriButes[ConfigDefinitionVO.quick].ToString() : "0";
			window.m_PetDataTag.m_initiaDex.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick) ? petdata.BaseAttrs[ConfigDefinitionVO.quick].ToString() : "0";
			// Element values fill the "num" template variable; FlushVars makes the new value
			// render.
			window.m_PetDataTag.m_earth.SetVar("num", (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.earth) ? petdata.AttriButes[ConfigDefinitionVO.earth].ToString() : "0")).FlushVars();
			window.m_PetDataTag.m_water.SetVar("num", (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.water) ? petdata.AttriButes[ConfigDefinitionVO.water].ToString() : "0")).FlushVars();
			window.m_PetDataTag.m_fire.SetVar("num", (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.fire) ? petdata.AttriButes[ConfigDefinitionVO.fire].ToString() : "0")).FlushVars();
			window.m_PetDataTag.m_wind.SetVar("num", (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.wind) ? petdata.AttriButes[ConfigDefinitionVO.wind].ToString() : "0")).FlushVars();
			// The result must hold hp, atk, def, dex, their Max keys and growth, because the lines
			// below index it without checking.
			petAttriDic = PetModel.Ins.returnPetAttriButes(petdata);
			window.m_PetDataTag.m_growUpHp.text = petAttriDic[PetAttriButesViewType.hp].ToString();
			window.m_PetDataTag.m_growUpAtk.text = petAttriDic[PetAttriButesViewType.atk].ToString();
			window.m_PetDataTag.m_growUpDef.text = petAttriDic[PetAttriButesViewType.def].ToString();
			window.m_PetDataTag.m_growUpDex.text = petAttriDic[PetAttriButesViewType.dex].ToString();
			//预测成长
			if (petdata.Level <= 1)
			{
				window.m_PetDataTag.m_forecastHp.text = "0.000";
				window.m_PetDataTag.m_forecastAtk.text = "0.000";
				window.m_PetDataTag.m_forecastDef.text = "0.000";
				window.m_PetDataTag.m_forecastDex.text = "0.000";
			}
			else
			{
				window.m_PetDataTag.m_forecastHp.text = petAttriDic[PetAttriButesViewType.hpMax].ToString();
				window.m_PetDataTag.m_forecastAtk.text = petAttriDic[PetAttriButesViewType.atkMax].ToString();
				window.m_PetDataTag.m_forecastDef.text = petAttriDic[PetAttriButesViewType.defMax].ToString();
				window.m_PetDataTag.m_forecastDex.text = petAttriDic[PetAttriButesViewType.dexMax].ToString();
			}
			//成长总值
			window.m_PetDataTag.m_totalGrowth.text = petAttriDic[PetAttriButesViewType.growth].ToString("#0.000");
			//战力
			window.m_PetDataTag.m_fighting.text = PetModel.Ins.returnPetFightingNew(petdata, 0).ToString();
			//经验
			window.m_PetDataTag.m_exp.text = petdata.Exp.ToString();
			//注灵状态
			(window.m_PetDataTag.m_petGrowUpState.GetController("petGrowUpStateCon")).selectedIndex = petdata.Blood;
			//rebirth
			window.m_PetDataTag.m_isRebirth.selectedIndex = (petdata.Transmigration == 1 ? 1 : 0);
			//model
			if (model == null)
			{
				model = AddAnimator((uint)ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petSkin, window.m_petModel);
			}
			else
			{
				model.SetAnimation((uint)ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petSkin, true);
			}
			//highlight effect & ink effect
			if (petdata.PetFightRank != 0)
			{
				model.showOrConcealEffect(petdata.PetFightRank, false, 0, SpriteMaskInteraction.None);
			}
			else
			{
				model.showOrConcealEffect(0, false, 0, SpriteMaskInteraction.None);
			}
			//神兽效果
			if (petdata.Blood == 2)
			{
				model.ChangeHighLight(true);
			}
			else
			{
				model.ChangeHighLight(false);
			}

			window.m_petName.text = petdata.Name;
			(window.m_bindState.GetController("bindStateCon")).selectedIndex = petdata.Binding;
			// There are always 12 skill slots and 4 equipment slots; the renderers decide each
			// slot's state from petdata.
			window.m_PetDataTag.m_petSkillList.numItems = 12;
			window.m_PetDataTag.m_petEquipList.numItems = 4;
		}
	}
	/// <summary>
	/// Slot state 1 shows the learned skill's icon, 2 covers indexes below SkillSize past the
	/// learned skills, and 3 covers the rest. For example, with 3 skills and SkillSize 5, slots 0-2
	/// get 1, slots 3-4 get 2 and slots 5-11 get 3. With no pet the state is left unchanged.
	/// </summary>
	private void petSkillListRenderer(int index, GObject obj)
	{
		UI_TreasureCourt.UI_SkillIcon skillIcon = obj as UI_TreasureCourt.UI_SkillIcon;
		if (petdata != null)
		{
			if (index < petdata.Skills.Count)
			{
				skillIcon.m_addSkillCon.selectedIndex = 1;
				(skillIcon.m_skillIcon).icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigPetSkillMgr.Ins.getVO(petdata.Skills[index]).icon.ToString());
			}
			else if (index < petdata.SkillSize)
			{
				skillIcon.m_addSkillCon.selectedIndex = 2;
			}
			else
			{
				skillIcon.m_addSkillCon.selectedIndex = 3;
			}
		}
		// Stores the slot index for petSkillListRenderClick to read back.
		skillIcon.data = index;
		skillIcon.onClick.Add(new EventCallback1(petSkillListRenderClick));
	}
	private void petSkillListRenderClick(EventContext obj)
	{
		// A slot past the learned skills, or a skill id of 0, opens no popup.
		int index = (int)((GObject)obj.sender).data;
		if (petdata != null)
		{
			if (index < petdata.Skills.Count)
			{
				int skillId = petdata.Skills[index];
				if (skillId != 0)
				{
					TipsMgr.Ins.OpenPopup(skillId, PopupViewType.SkillTips, TipsType.PetSkill, obj.sender);
				}
			}
		}
	}
	/// <summary>
	/// Row 0..3 maps to equipment type 101..104. An equipped row is drawn by setItemData; an empty
	/// row shows the placeholder icon for EquipPetType index+1, quality 0 and no click handler.
	/// </summary>
	private void petEquipListRenderer(int index, GObject obj)
	{
		UI_Public.UI_ItemPublicFrame equipIcon = obj as UI_Public.UI_ItemPublicFrame;
		EquipItem equipData = getPetEquipInfo(petIndexType[index]);
		if (equipData != null)
		{
			CommonConfigEquipData commonConfigData = new CommonConfigEquipData(equipData, 2, index + 1, true, false);
			setItemData(obj, commonConfigData);
		}
		else
		{
			equipIcon.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((EquipPetType)(index + 1));
			equipIcon.m_qualityCon.selectedIndex = 0;
			equipIcon.onClick.Clear();
		}
	}
	/// <summary>
	/// Returns the first equipment whose configured type equals type, or null when none matches or
	/// there is no pet.
	/// </summary>
	private EquipItem getPetEquipInfo(int type)
	{
		if (petdata != null)
		{
			for (int i = 0; i < petdata.EquipInfos.Count; i++)
			{
				EquipItem item = petdata.EquipInfos[i];
				if (ConfigPetEquipMgr.Ins.getPetEquipType(item.ConfigId) == type)
				{
					return item;
				}
			}
		}
		return null;
	}
	private void previousNameClick()
	{
		if (petdata != null)
		{
			// Passes the pet's pre-rebirth data to the popup, anchored on the former-name button.
			TipsMgr.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, window.m_previousName, petdata.PetBeForeRebirth);
		}
	}
	/// <summary>
	/// Fills the item panel from the item config and the BagItem; the description uses the given
	/// color and may contain links, which Init wires up.
	/// </summary>
	private void showItemData()
	{
		if (itemData != null)
		{
			CommonConfigItemData commonConfigData = new CommonConfigItemData().Creation(itemData.ConfigId);
			setItemData(window.m_itemFrame, commonConfigData);
			window.m_name.text = FGUIUtils.GetItemName(itemData.ConfigId);
			window.m_itemDec.text = BagModel.Ins.setAttriBasicsDesc(itemData, 0, "#FFF9D9");
			window.m_itemType.text = itemData.ItemTypeStr;
			window.m_itemLevel.text = itemData.UseLevelStr;
		}
	}

	/// <summary>
	/// Index 0 of m_isItemOrPet is the item panel, which Show selects for GoodsType 1; any other
	/// index shows the pet panel.
	/// </summary>
	public void UpdateView()
	{
		if (window.m_isItemOrPet.selectedIndex == 0)
		{
			showItemData();
		}
		else
		{
			showPetData();
		}
	}

	public override void AddListener()
	{
		base.AddListener();
	}
	public override void RemoveListener()
	{
		base.RemoveListener();
	}
	/// <summary>
	/// Expects data[0] to be a PBRmbGood; any other data leaves petdata and itemData null and keeps
	/// the previous rmbGoodData.
	/// </summary>
	public override void Show(params object[] data)
	{
		base.Show(data);
		petdata = null;
		itemData = null;
		if (data != null && data.Length >= 1)
		{
			if (data[0] is PBRmbGood)
			{
				rmbGoodData = data[0] as PBRmbGood;
				if (rmbGoodData != null)
				{
					if (rmbGoodData.GoodsType == 1)
					{
						window.m_isItemOrPet.selectedIndex = 0;
					}
					else
					{
						window.m_isItemOrPet.selectedIndex = 1;
					}
					if (rmbGoodData.PetInfo != null)
					{
						petdata = FGUIUtils.CreatePetData(rmbGoodData.PetInfo);
					}
					if (rmbGoodData.EqupInfo != null)
					{
						itemData = FGUIUtils.CreateBagItemData(rmbGoodData.EqupInfo);
					}
					// SaleStatus 1 selects controller page 1; any other status selects page 3.
					if (rmbGoodData.SaleStatus == 1)
					{
						window.m_isCanBuy.selectedIndex = rmbGoodData.SaleStatus;
					}
					else
					{
						window.m_isCanBuy.selectedIndex = 3;
					}
					// IsCollect becomes the controller index, which soldOutButtonClick later reads
					// to choose the request flag.
					window.m_isCollect.selectedIndex = rmbGoodData.IsCollect;
				}
			}
		}
		UpdateView();
		updateBaseData();
	}

	/// <summary>
	/// Shows the price with a ￥ prefix and splits EndTime as a millisecond span into days, hours
	/// and minutes.
	/// </summary>
	private void updateBaseData()
	{
		if (rmbGoodData != null)
		{
			window.m_priceText.text = string.Format("￥{0}", rmbGoodData.Price);
			// For example, an EndTime of 90,061,000 gives day 1 (86,400,000), hour 1 (3,600,000 of
			// the remainder) and min 1 (60,000); the remaining 1,000 is not shown.
			int day = Convert.ToInt32(rmbGoodData.EndTime / (1000 * 60 * 60 * 24));
			int hour = Convert.ToInt32((rmbGoodData.EndTime % (1000 * 60 * 60 * 24)) / (1000 * 60 * 60));
			int min = Convert.ToInt32(((rmbGoodData.EndTime % (1000 * 60 * 60 * 24)) % (1000 * 60 * 60)) / (1000 * 60));
			window.m_deadline.SetVar("timeText", string.Format(FGUIUtils.FormatStringByLangID(520448), day, hour, min)).FlushVars();
		}
	}


	/// <summary>
	/// Closing goes through WindowManager; soldOutButtonClick also takes this path after sending
	/// its request.
	/// </summary>
	private void closeButtonClick()
	{
		Singleton<WindowManager>.Instance.Close<TreasureBuyWindow>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	public override void Close()
	{
		base.Close();
	}
}
