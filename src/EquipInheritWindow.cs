/*
 * Runs equipment feature inheritance between two items of one equipment position. Three tabs
 * select the position, and the virtual list shows that position's bag items sorted by Character,
 * highest first. Clicks on list items fill the parent (left) slot first and then the child (right)
 * slot, and checkCellCondition validates each placement. The inherit button sends
 * ReqEquipFeatureInheritance with the child's id and IsEquip and the parent's id after one or two
 * confirmations. currentSelectPos, parentCellEquip, childCellEquip and currShowEquips are shared
 * by all handlers, and each change to them is followed by refreshEquipList and/or
 * refreshInheritView.
 */
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;
using UI_Equip;
using UI_Public;
using Object = UnityEngine.Object;

public class EquipInheritWindow : UIBaseViewMode
{
	private UI_EquipInheritWindow window;
	/// <summary>
	/// Tabs carry data 1 to 3, which equipTypeListClick casts to EquipPos.
	/// </summary>
	private EquipPos currentSelectPos;
	/// <summary>
	/// Left slot, always filled before the child. Its Character selects the cost row and the tip
	/// wording.
	/// </summary>
	private EquipItem parentCellEquip;
	/// <summary>
	/// Right slot; it can only be filled while a parent is set, and its FeatureArg must be lower
	/// than the parent's.
	/// </summary>
	private EquipItem childCellEquip;

	public override string name => "EquipInheritWindow";

	public override string Package => "UI_Equip";

	/// <summary>
	/// A new list is built on every read.
	/// </summary>
	public override List<string> DependPackageList => new List<string> { "UI_Public" };

	public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    public override void Init()
    {
		window = getUiWindow<UI_EquipInheritWindow>();
		InitResource(window.m_cnt_resource);
		(window.m_Bg as UI_BgPublicView).m_closeButton.onClick.Add(closeButtonClick);
		window.m_equipList.itemRenderer = equipListRenderer ;
		// Cells are reused in a virtual list, so equipListRenderer sets every visible state each
		// time, including the selected highlight.
		window.m_equipList.SetVirtual();
		for (int i = 0; i < 3; i++)
		{
			// Tab index i maps to position i + 1.
			window.m_equipTypeList.GetChildAt(i).data = i + 1 ;
			window.m_equipTypeList.GetChildAt(i).onClick.Add(equipTypeListClick);				
		}
		window.m_leftSub.onClick.Add(onLeftSubClick);
		window.m_rightSub.onClick.Add(onRightSubClick);
		window.m_inherit.onClick.Add(OnInheritClick);
		window.m_left.onClick.Add(()=> { OnClickEquip(window.m_left, false); });
		window.m_right.onClick.Add(() => { OnClickEquip(window.m_right, true); });
		window.m_childTips.text = FGUIUtils.GetStringByLangID(751509);
		window.m_tipsBtn.onClick.Add(openHelp);
	}

    public override void Show(params object[] data)
    {
		base.Show(data);
		// Calling the first tab's click handler clears both slots and lists position 1 on every
		// opening.
		window.m_equipTypeList.GetChildAt(0).onClick.Call();
		window.m_equipTypeList.selectedIndex = 0;
    }

	void equipListRenderer(int index,GObject obj)
    {
		var item = obj as UI_composeItem;
		var data = currShowEquips[index];
		CommonConfigItemData cData = new CommonConfigItemData().Creation(data.ConfigId,
			0, 0, 0, data.Bind, false, false);
		setItemData(item.m_item, cData);
		FGUIUtils.TryShowEquipMagicIcon(item.m_item, data);
		// Highlights items currently placed in either slot.
		item.GetController("button").selectedIndex = (data == childCellEquip || data == parentCellEquip) ? 1 : 0;
		item.m_featureState.selectedIndex = data.Character;
		item.m_name.text = data.ItemName;
		item.m_isPullOnCon.selectedIndex = data.IsEquip;
		item.m_level.text = FGUIUtils.FormatStringByLangID(data.EquipConfig.Description, data.FeatureArg);
		// The index into currShowEquips is read back by onEquipItemClick.
		item.data = index;
		item.onClick.Add(onEquipItemClick);
    }

	void refreshEquipList()
    {
		getShowList();
		window.m_equipList.numItems = currShowEquips.Count;
		window.m_NoEquip.visible = currShowEquips.Count == 0;
	}

	void clearSelectData()
    {
		parentCellEquip = null;
		childCellEquip = null;
    }

	/// <summary>
	/// Both slots are cleared even when the same tab is clicked again.
	/// </summary>
	void equipTypeListClick(EventContext evt)
    {
		int idx = (int)evt.sender.data;
		if(idx != (int)currentSelectPos)
        {
			currentSelectPos = (EquipPos)idx;
		}
		clearSelectData();
		refreshEquipList();
		refreshInheritView();
	}

	/// <summary>
	/// Insertion sort. Each bag item goes before the first listed item with a lower Character, so
	/// equal values keep bag order. Example: Characters 1, 3, 2, 3 give 3, 3, 2, 1, with the two 3s
	/// in bag order. A position missing from the dictionary yields an empty list.
	/// </summary>
	void getShowList()
    {
		var equipDic = BagModel.Ins.GetEquipSmithingItemList(EquipCultivateBagList.Default, 0);
		var list = equipDic.ContainsKey(currentSelectPos) ? equipDic[currentSelectPos] : new List<BagItem>();
		currShowEquips.Clear();
		for (int i = 0; i < list.Count; i++)
		{
			var item = list[i];
			if (currShowEquips.Count == 0)//如果是第一个，直接加上去
			{
				currShowEquips.Add(item);
			}
			else
			{
				int index = -1;//排入队列中的下标
				for (int j = 0; j < currShowEquips.Count; j++)
				{
					if (currShowEquips[j].Character < item.Character)//从大到小排序
					{
						index = j;
						break;
					}
				}
				if (index >= 0)//如果是插入队列中
				{
					currShowEquips.Insert(index, item);
				}
				else//如果不大于队列中任何一个，加到末尾
				{
					currShowEquips.Add(item);
				}
			}
		}
	}

	List<BagItem> currShowEquips = new List<BagItem>();
	

	/// <summary>
	/// m_showType is 0 with no child, 1 with only a child, and 2 with both slots filled.
	/// refreshPrice runs last so the cost follows the current parent.
	/// </summary>
	void refreshInheritView()
    {
		refreshEquip(window.m_left as UI_ItemPublicFrame, parentCellEquip);
		refreshEquip(window.m_right as UI_ItemPublicFrame, childCellEquip);
		if(parentCellEquip == null)
        {
			window.m_parentTips.text = FGUIUtils.GetStringByLangID(751507);
			window.m_txtLeftName.text = string.Empty;
			window.m_leftSub.visible = false;
		}
		else
        {
			window.m_parentTips.text = string.Format(FGUIUtils.GetStringByLangID(751508),
				FGUIUtils.GetStringByLangID(parentCellEquip.Character > 1 ? 747104 : 747103));
			window.m_txtLeftName.text = parentCellEquip.ItemName;
			window.m_txtRightFeature.text = parentCellEquip.FeatureArg.ToString();
			window.m_leftSub.visible = true;
		}
		if (childCellEquip == null)
		{
			window.m_rightSub.visible = false;
			window.m_txtRightName.text = string.Empty;
			window.m_showType.selectedIndex = 0;
		}
		else
		{
			window.m_rightSub.visible = true;
			window.m_txtLeftFeature.text = childCellEquip.FeatureArg.ToString();
			if (parentCellEquip == null)
            {
				window.m_showType.selectedIndex = 1;
			}
            else
            {
				window.m_showType.selectedIndex = 2;
			}
			window.m_txtRightName.text = childCellEquip.ItemName;
		}
		refreshPrice();
    }

	void refreshEquip(UI_ItemPublicFrame item,EquipItem data)
    {
		// An empty slot gets the blank look: quality state 7, no title, icon or count, and no
		// magic icon.
		if(data == null)
        {
			item.m_qualityCon.selectedIndex = 7;
			item.title = "";
			item.m_itemIcon.url = "";
			item.m_isMaxCount.selectedIndex = 0;
			item.m_num.SetVar("num", "").FlushVars();
			FGUIUtils.TryShowEquipMagicIcon(item, null);
			return;
		}
		CommonConfigItemData cData = new CommonConfigItemData().Creation(data.ConfigId,
			0, 0, 0, 0, false, false);
		setItemData(item, cData);
		item.title = FGUIUtils.GetItemName(data.ConfigId, false);
		FGUIUtils.TryShowEquipMagicIcon(item, data);
	}

	void refreshPrice()
    {
		// Cost comes from ConfigEquipInheritanceMgr by the parent's Character, with consumption[0]
		// the currency id for the icon and consumption[1] the amount.
		if(parentCellEquip == null)
        {
			window.m_Diamond.visible = false;
        }
        else
        {
			window.m_Diamond.visible = true;
			var vo = ConfigEquipInheritanceMgr.Ins.getVO(parentCellEquip.Character);
			window.m_costIcon.url = FGUIUtils.GetCoinUrl(vo.consumption[0]);
			window.m_costNum.text = string.Format("{0}", vo.consumption[1]);
		}
    }

	//注意 -- if的顺序是不能颠倒的，进入队列的顺序，先填充父装备，再子装备
	int checkBagItemIntoPos(BagItem item)
    {
		if(parentCellEquip == null)
        {
			return 1;
        }
		if(childCellEquip == null)
        {
			return 2;
        }
		return 0;
    }

	/// <summary>
	/// Each failed rule shows its tip and returns false. A parent needs no jewels, Character above
	/// 0, and must not be worn. If a child is already set, the parent needs the same equipmentType
	/// and a higher FeatureArg. A child needs a parent, the same type and a lower FeatureArg;
	/// example: parent 5 rejects child 5 but accepts 4. Position 0 means both slots are full.
	/// </summary>
	bool checkCellCondition(EquipItem item,int intoPos)
    {
		if(intoPos == 1)
        {
			if (item.Jewels.Count > 0)
			{
				TipsMgr.Ins.ShowLanguageTips(751504);
				return false;
			}
			if (item.Character <= 0)
			{
				TipsMgr.Ins.ShowLanguageTips(751510);
				return false;
			}
			if (item.IsEquip == 1)
			{
				TipsMgr.Ins.ShowLanguageTips(751515);
				return false;
			}
			if (childCellEquip != null)
			{
				if (childCellEquip.EquipConfig.equipmentType != item.EquipConfig.equipmentType)
				{
					TipsMgr.Ins.ShowLanguageTips(751505);
					return false;
				}
				if (childCellEquip.FeatureArg >= item.FeatureArg)
				{
					TipsMgr.Ins.ShowLanguageTips(751512);
					return false;
				}
			}
			return true;
		}
		if(intoPos == 2)
        {
			if(parentCellEquip == null)
            {
				Zero.Log.ZeroError("不能在未填充父装备时填充子装备");
				return false;
            }
			if(parentCellEquip.EquipConfig.equipmentType != item.EquipConfig.equipmentType)
            {
				TipsMgr.Ins.ShowLanguageTips(751505);
				return false;
			}
			if(parentCellEquip.FeatureArg <= item.FeatureArg)
            {
				TipsMgr.Ins.ShowLanguageTips(751511);
				return false;
			}
			return true;
		}
		TipsMgr.Ins.ShowLanguageTips(747086);
		return false;
    }

	void onEquipItemClick(EventContext @event)
    {
		var idx = (int)(@event.sender as UI_composeItem).data;
		var data = currShowEquips[idx];
		// Clicking an item that sits in a slot takes it out. If only the parent is removed, the
		// next click refills the parent slot and is checked against the remaining child.
		if (data == childCellEquip || data == parentCellEquip)
		{
			if (data == childCellEquip)
			{
				childCellEquip = null;
			}
			else
			{
				parentCellEquip = null;
			}
			refreshInheritView();
		}
		else//校验物品是否可以放进队列中
		{
			int intoPos = checkBagItemIntoPos(data);
			if (checkCellCondition(data, intoPos))
			{
				if (intoPos == 1)
				{
					parentCellEquip = data;
				}
				else if (intoPos == 2)
				{
					childCellEquip = data;
				}
				refreshInheritView();
			}
		}
		// Re-rendering the list updates the highlights after any change.
		refreshEquipList();
	}

    public override void AddListener()
    {
        base.AddListener();
		EventDispatcher.AddEventListener(EventID.Equip_Inheritance_Succ, OnInheritSucceed);
    }

    public override void RemoveListener()
    {
		EventDispatcher.RemoveEventListener(EventID.Equip_Inheritance_Succ, OnInheritSucceed);
		base.RemoveListener();
    }

    /// <summary>
    /// The inherited items may have changed, so both slots are cleared and the list is rebuilt from
    /// the bag.
    /// </summary>
    void OnInheritSucceed()
    {
		clearSelectData();
		refreshEquipList();
		refreshInheritView();
	}

	void openHelp()
	{
		TipsMgr.Ins.OpenPopup(82, PopupViewType.HelpTips, TipsType.NormalItem);
	}

	void OnInheritClick()
    {
		// Both slots are required before any confirmation opens.
		if(parentCellEquip == null || childCellEquip == null)
        {
			TipsMgr.Ins.ShowLanguageTips(751513);
			return;
        }
		
		TipsMgr.Ins.OpenNoticeConfirmWindow(180028,
			() =>
			{
				// A second confirmation is added only when the child is unbound (NotBindNotTrade
				// or NotBindButLimitTrade) and the parent's Bind is HaveBindAndCanTrade; otherwise
				// the request goes out after the first confirmation. The lambdas read the slots
				// when confirmed, not when clicked.
				if(childCellEquip.Bind == BinTradeModel.NotBindNotTrade ||
					childCellEquip.Bind == BinTradeModel.NotBindButLimitTrade)
                {
					if(parentCellEquip.Bind == BinTradeModel.HaveBindAndCanTrade)
                    {
						TipsMgr.Ins.OpenNoticeConfirmWindow(180029,
							()=> 
							{
								ProxyMgr.Ins.smithingProxy.ReqEquipFeatureInheritance(childCellEquip.Id, childCellEquip.IsEquip, parentCellEquip.Id);
							}
							);
						return;
					}
                }
				ProxyMgr.Ins.smithingProxy.ReqEquipFeatureInheritance(childCellEquip.Id, childCellEquip.IsEquip, parentCellEquip.Id);
			},
			null,
			childCellEquip.ItemName, FGUIUtils.GetStringByLangID(parentCellEquip.Character > 1 ? 747104 : 747103), parentCellEquip.ItemName
			);
	}

	void onLeftSubClick()
    {
		parentCellEquip = null;
		refreshEquipList();
		refreshInheritView();
	}

	void onRightSubClick()
    {
		childCellEquip = null;
		refreshEquipList();
		refreshInheritView();
    }

	/// <summary>
	/// Opens an item tip anchored at the clicked frame; clicking an empty slot does nothing.
	/// </summary>
	void OnClickEquip(GObject obj, bool isChild)
    {
		if(isChild)
        {
			if (childCellEquip == null) return;
			TipsMgr.Ins.OpenPopup(childCellEquip.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj, childCellEquip);
		}
		else
        {
			if (parentCellEquip == null) return;
			TipsMgr.Ins.OpenPopup(parentCellEquip.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj, parentCellEquip);
        }
	}

	void closeButtonClick()
	{
		Singleton<WindowManager>.Instance.Close<EquipInheritWindow>();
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
