/*
 * Shows a grid of bag items so the player can pick one and use it, with a pet-stone path that runs
 * limit checks and confirm dialogs before sending the use request. Show picks where the list comes
 * from and stores it in bagItemList. updateItemList sizes the virtual grid and preselects the
 * first item by firing its click. Each cell stores either its BagItem or its slot index, and
 * onClickSelectItem reads that to fill the detail panel and set m_selectBagItem. selectBtnClick
 * then reads m_selectBagItem, selectParam and nowSelectPetData, so Show must run before the button
 * is used.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using BrinoVex;

public class UseItemTipsNewWindow: UIBaseViewMode
{

	UI_Bag.UI_UseItemTipsNewWindow window;

    /// <summary>
    /// Argument passed to Show; its useItemType decides both the list source and which branch
    /// selectBtnClick takes.
    /// </summary>
    UseItemTipsNewParam selectParam;

	/// <summary>
	/// Cell i shows bagItemList[i]; stays null when Show finds no source, and then every cell
	/// renders empty.
	/// </summary>
	List<BagItem> bagItemList;

	/// <summary>
	/// Assigned only in the PetStone path of Show; selectBtnClick does nothing for pet stones while
	/// it is null.
	/// </summary>
	PetData nowSelectPetData;

    /// <summary>
    /// Set by onClickSelectItem and cleared by resetData; confirm callbacks read it when they run,
    /// not when they are created.
    /// </summary>
    BagItem m_selectBagItem;



    public override string name
	{
		get
		{
			return "UseItemTipsNewWindow";
		}
	}

	public override string Package
	{
		get
		{
			return FGUIResConstDefine.UI_Bag;
		}
	}

	public override List<string> DependPackageList
	{
		get
		{
			var ret = new List<string>();
			ret.Add(FGUIResConstDefine.UI_Public);
			return ret;
		}
	}

	public override EUILiveModel UILiveModel
	{
		get
		{
			return EUILiveModel.Normal;
		}
	}

	public override void Init()
	{
		window = getUiWindow<UI_Bag.UI_UseItemTipsNewWindow>();
		window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
		window.m_bagList.itemRenderer = bagListRenderer;
		window.m_bagList.onClickItem.Add(onClickSelectItem);
		// Virtual list: cells are reused for other indices, so the renderer must overwrite every
		// field it sets.
		window.m_bagList.SetVirtual();
		window.m_selectBtn.onClick.Add(selectBtnClick);
	}

	public override void AddListener()
	{
		base.AddListener();
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// Only the first argument is read, and only when it is a UseItemTipsNewParam; other calls
		// leave the fields as they were.
		if (data != null && data[0] is UseItemTipsNewParam)
		{
			selectParam = data[0] as UseItemTipsNewParam;

			if (selectParam.useItemType == UseItemTipsNewType.PetStone)
            {
                // Pet stones are listed by item type, so Bagitem and Id are ignored in this
                // branch.
                bagItemList = BagModel.Ins.GetBagItemTypeList(new List<int>() { 39 }, -1, 0);
                
                if (selectParam.Param!=null && selectParam.Param is PetData)
                {
                    nowSelectPetData = selectParam.Param as PetData;
                }
            }
			else if (selectParam.Bagitem != null)
			{
				// A caller-supplied list takes precedence over a lookup by config id.
				bagItemList = selectParam.Bagitem;
			}
			else if (selectParam.Id !=0)
			{
				bagItemList = BagModel.Ins.GetBagItemListByConfigId(selectParam.Id);
			}
			else
			{
                TipsMgr.Ins.ShowLanguageTips(20126);
				closeButtonClick();
			}

			updateItemList();
		}
	}


	void updateItemList()
	{
		// The grid always has as many cells as the bag's maximum capacity; with 40 cells and 3
		// items, cells 3 to 39 render as empty frames.
		window.m_bagList.numItems = BrinoVex.HotSingleton<BagModel>.Ins.bagMaxCellCount;
		if (bagItemList != null)
		{
			if (bagItemList.Count > 0)
			{
				// Firing the first cell's click makes the list forward it to onClickSelectItem, so
				// the first item is selected without user input.
				window.m_bagList.GetChildAt(0).onClick.Call();
			}
            else
            {
                // Controller index 0 hides the detail panel when there is nothing to select.
                window.m_isShowItemCon.selectedIndex = 0;
            }
        }
        else
        {
            window.m_isShowItemCon.selectedIndex = 0;
        }
    }

    void bagListRenderer(int index, GObject obj)
	{
		UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
		item.m_selectFrame.visible = true;
		// Covers both a null list and cells past the item count.
		if (bagItemList != null && bagItemList.Count> index)
		{
			var temp = bagItemList[index];
			CommonConfigItemData itemData = new CommonConfigItemData().Creation(temp.ConfigId, 0, temp.Count, 0, temp.Bind);
            setItemData(item, itemData);
            // Storing the BagItem lets the click handler tell a real item from an empty slot by
            // its type.
            item.data = temp;
        }
        else
        {
			// Empty slots store their int index, and every visual field is reset because a
			// recycled cell may still show an earlier item.
			item.data = index;
			item.m_itemIcon.icon = "";
			item.m_qualityCon.selectedIndex = 7;
			item.m_isMaxCount.selectedIndex = 0;
			item.m_num.SetVar("num", "").FlushVars();
			item.m_isSelectCon.selectedIndex = 0;
			item.m_bindCtrl.selectedIndex = 0;
        }
    }

	void onClickSelectItem(EventContext context)
	{
		var item = context.data as UI_ItemPublicFrame;
		// Only cells holding a BagItem select; empty slots clear the selection and hide the panel.
		if (item.data is BagItem)
        {
			m_selectBagItem = item.data as BagItem;
			window.m_isShowItemCon.selectedIndex = 1;
			CommonConfigItemData itemData = new CommonConfigItemData().Creation(m_selectBagItem.ConfigId, 0, m_selectBagItem.Count, 0, m_selectBagItem.Bind, false);
			setItemData(window.m_selectTargetIcon,itemData);
			window.m_targetName.text = m_selectBagItem.ItemName;
			window.m_targetText.text = m_selectBagItem.Description;
			window.m_targetDes.title = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(m_selectBagItem, 0, "#534336");
        }
        else
        {
			resetData();
			window.m_isShowItemCon.selectedIndex = 0;
		}
    }


	void resetData()
	{
		m_selectBagItem = null;

	}


	void selectBtnClick()
	{
		// Pet stones go through the limit checks below; any other type uses the item directly.
		if (selectParam.useItemType == UseItemTipsNewType.PetStone)
		{
			// Without both a selected item and a target pet the click does nothing.
			if (m_selectBagItem!=null && nowSelectPetData!=null)
			{
                // The config argument holds the attribute type and must parse as an integer, since
                // int.Parse throws otherwise; an empty argument skips the limit checks.
                if (m_selectBagItem.Config.argument != "")
                {
					int attrType = int.Parse(m_selectBagItem.Config.argument);
					// Both counts default to 0 when the pet has no entry for this attribute.
					int oneAttriNum = nowSelectPetData.UseItemList.ContainsKey(attrType) ? nowSelectPetData.UseItemList[attrType] : 0;
					int nowattriNum = nowSelectPetData.ItemAttrs.ContainsKey(attrType) ? nowSelectPetData.ItemAttrs[attrType] : 0;
                    // The cap is oneAttriNum * attriMaxNum: 2 stones used with attriMaxNum 5 gives
                    // 10, so nowattriNum 10 reaches the full-cap notice and no request is sent.
                    int attriMaxNum = ConfigAllControlMgr.Ins.getNowAttriGiftedPearlAdd(attrType);
                    // Pets with Binding 3 get an extra confirmation first and the same checks then
                    // run inside its callback; other values run them straight away.
                    if (nowSelectPetData.Binding != 3)
                    {
						if (oneAttriNum >= ConfigAllControlVO.GiftedPearlLimit[0])
						{
                            if (nowattriNum >= oneAttriNum * attriMaxNum)
                            {
                                // Empty callback: nothing is sent and the window stays open.
                                TipsMgr.Ins.OpenNoticeConfirmWindow(170023, () =>
                                {
                                });
                            }
                            else
                            {
                                TipsMgr.Ins.OpenNoticeConfirmWindow(170024, () =>
                                {
                                    // Uses one of the selected item on this pet, then closes.
                                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
                                    closeButtonClick();
                                });
                            }
						}
						else if (nowSelectPetData.UseItemCount >= ConfigAllControlVO.GiftedPearlLimit[1]&&oneAttriNum==0)
						{
                            // Second limit reached on an attribute not fed before: a different
                            // confirmation precedes the use.
                            TipsMgr.Ins.OpenNoticeConfirmWindow(170025, () =>
                            {
                                ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
                                closeButtonClick();
                            });
                        }
						else if (nowSelectPetData.UseItemCount >= ConfigAllControlVO.GiftedPearlLimit[1] && oneAttriNum!=0)
						{
                            // Both outcomes here send the request; only the confirmation text
                            // differs by whether the attribute is at its cap.
                            if (nowattriNum >= oneAttriNum * attriMaxNum)
                            {
                                TipsMgr.Ins.OpenNoticeConfirmWindow(170025, () =>
                                {
                                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
                                    closeButtonClick();
                                });
                            }
                            else
                            {
                                TipsMgr.Ins.OpenNoticeConfirmWindow(170024, () =>
                                {
                                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
                                    closeButtonClick();
                                });
                            }
                        }
                        else
                        {
							// Below both limits the item is used with no dialog.
							ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
							closeButtonClick();
						}
                    }
                    else
                    {
						// Repeats the checks above after this confirmation; the only difference is
						// that the full-cap notice closes the window.
						TipsMgr.Ins.OpenNoticeConfirmWindow(102005, () =>
							{
								if (oneAttriNum >= ConfigAllControlVO.GiftedPearlLimit[0])
								{
									if (nowattriNum >= oneAttriNum * attriMaxNum)
									{
										TipsMgr.Ins.OpenNoticeConfirmWindow(170023, () =>
										{
											closeButtonClick();

										});
									}
									else
									{
										TipsMgr.Ins.OpenNoticeConfirmWindow(170024, () =>
										{
											ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
											closeButtonClick();
										});
									}
								}
								else if (nowSelectPetData.UseItemCount >= ConfigAllControlVO.GiftedPearlLimit[1] && oneAttriNum == 0)
								{
									TipsMgr.Ins.OpenNoticeConfirmWindow(170025, () =>
									{
										ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
										closeButtonClick();
									});
								}
								else if (nowSelectPetData.UseItemCount >= ConfigAllControlVO.GiftedPearlLimit[1] && oneAttriNum != 0)
								{
									if (nowattriNum >= oneAttriNum * attriMaxNum)
									{
										TipsMgr.Ins.OpenNoticeConfirmWindow(170025, () =>
										{
											ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
											closeButtonClick();
										});
									}
									else
									{
										TipsMgr.Ins.OpenNoticeConfirmWindow(170024, () =>
										{
											ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
											closeButtonClick();
										});
									}
								}
								else
								{
									ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
									closeButtonClick();
								}

							});
					}
				}
				else
				{
					TipsMgr.Ins.OpenNoticeConfirmWindow(170026, () =>
					{
						ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, nowSelectPetData.Id);
						closeButtonClick();
					});
				}
			}
		}
		else
		{
			if (m_selectBagItem!=null)
			{
				// Non-pet uses pass 0 as the last argument.
				ProxyMgr.Ins.bagProxy.ReqUseItem(m_selectBagItem.Id, m_selectBagItem.Index, 1, PlayerModel.Ins.PlayerData.RoleId, 0);
				closeButtonClick();
			}
		}
	}


	void closeButtonClick()
	{
		WindowManager.Instance.Close<UseItemTipsNewWindow>();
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
