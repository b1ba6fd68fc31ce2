/*
 * Lists the things at a picked spot (players, NPCs, drops and stalls) and turns a click on one
 * into the matching request. Show splits the incoming List<FindThingObj> by thingType into
 * playerObj, npcObj and itemObj, picks a controller page and sets list sizes. The two renderers
 * resolve each entry's uid to a live Thing through ThingMgr. Their click handlers then ask for
 * role info, open NPC dialog, pick up a drop or open the stall window, and close the popup. A
 * toggle button writes a simple-mode setting that UpdateView reads back.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using GameStone;
using UI_Popup;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class PopupPlayerTipsView : PopupBaseView
	{
		public override void Init(GComponent ui)
		{
			base.Init(ui);
			this.window = base.getUiWindow<UI_PopupPlayerTipsView>();
			this.playerObj = new List<FindThingObj>();
			this.itemObj = new List<FindThingObj>();
			this.npcObj = new List<FindThingObj>();
			this.window.m_playerNameList.itemRenderer = new ListItemRenderer(this.playerNameListRenderer);
			this.window.m_stallList.itemRenderer = new ListItemRenderer(this.stallListRenderer);
			this.window.m_shieldPlayerBtn.onClick.Add(new EventCallback0(this.shieldPlayerBtnClcik));
		}

		private void shieldPlayerBtnClcik()
		{
			// Stored as 1 or 0; UpdateView treats only 1 as selected.
			int num = this.window.m_shieldPlayerBtn.selected ? 1 : 0;
			SettingModel.Ins.SetSettingMap(SettingType.SettingSimpleModel, num);
		}

		private void playerNameListRenderer(int index, GObject obj)
		{
			UI_playerNameButton ui_playerNameButton = obj as UI_playerNameButton;
			FindThingObj findThingObj = null;
			// This is the index field, not the parameter with the same name. Field value 1 makes
			// this list read playerObj; any other value makes it read npcObj.
			if (this.index == 1)
			{
				if (index < this.playerObj.Count)
				{
					findThingObj = this.playerObj[index];
				}
			}
			else if (index < this.npcObj.Count)
			{
				findThingObj = this.npcObj[index];
			}
			if (findThingObj != null)
			{
				int num = 0;
				// If parsing fails, TryParse leaves num at 0, and that id is then looked up.
				int.TryParse(findThingObj.uid, out num);
				Thing obj2 = ThingMgr.Ins.getObj(num);
				if (obj2 != null)
				{
					ui_playerNameButton.m_playerName.text = obj2.getName();
				}
				// The Thing is stored even when it is null. On a click, playerNameListRenderClick
				// then just hides the popup.
				ui_playerNameButton.data = obj2;
				ui_playerNameButton.onClick.Add(new EventCallback1(this.playerNameListRenderClick));
			}
		}

		private void playerNameListRenderClick(EventContext obj)
		{
			Thing thing = obj.sender.data as Thing;
			if (thing == null || thing.mData == null)
			{
				GRoot.inst.HidePopup(null);
				return;
			}
			// Type 4 entries are NPCs and start NPC dialog. Other entries request role info: on a
			// tribe map through chiefProxy with the server id, and otherwise through a player
			// search with 0 as the second argument.
			if (thing.mData.thingType == 4)
			{
				NpcDialogMgr.Ins.NpcLogic(thing);
			}
			else if (ChiefUtils.CheckIsTribeMap(PlayerModel.Ins.PlayerData.SceneId))
			{
				ProxyMgr.Ins.chiefProxy.ReqTribeRoleInfo(thing.mData.roleId, thing.mData.mainSvrId);
			}
			else
			{
				ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(thing.mData.roleId.ToString(), 0);
			}
			GRoot.inst.HidePopup(null);
		}

		private void stallListRenderer(int index, GObject obj)
		{
			UI_playerStallHeadButton ui_playerStallHeadButton = obj as UI_playerStallHeadButton;
			if (index < this.itemObj.Count)
			{
				FindThingObj findThingObj = this.itemObj[index];
				int num = 0;
				int.TryParse(findThingObj.uid, out num);
				Thing obj2 = ThingMgr.Ins.getObj(num);
				if (obj2 != null)
				{
					// The page is chosen by type. Type 2 is a player head (page 0). Type 99 is a
					// drop: dropType 0 is an item (page 2), dropType 1 is a pet (page 3) and
					// dropType 2 is a stall (page 1).
					if (findThingObj.thingType == 2)
					{
						ui_playerStallHeadButton.m_isTypeCon.selectedIndex = 0;
						// The HeadButton is built only to fill m_btnHead; the instance is not
						// kept.
						new HeadButton(ui_playerStallHeadButton.m_btnHead, obj2.mData.ainId, obj2.mData.eye, obj2.mData.mouth, obj2.mData.nose, obj2.mData.chiefId);
						ui_playerStallHeadButton.m_Name.text = obj2.mData.roleName;
					}
					else if (findThingObj.thingType == 99)
					{
						if (obj2.mData.dropType == 0)
						{
							ui_playerStallHeadButton.m_isTypeCon.selectedIndex = 2;
							FGUIUtils.ShowItemIcon(ui_playerStallHeadButton.m_itemPublicFrame.GetChild("itemIcon") as GLoader, obj2.mData.ainId, IconType.PropItem);
							(ui_playerStallHeadButton.m_itemPublicFrame.GetChild("num") as GTextField).SetVar("num", obj2.mData.dropNum.ToString()).FlushVars();
							ui_playerStallHeadButton.m_Name.text = obj2.mData.roleName;
							// For item drops, roleIcon is parsed as an item id to get the quality.
							// For pet drops it is parsed as an enemy-base id. int.Parse throws on
							// text that is not numeric.
							ui_playerStallHeadButton.m_itemPublicFrame.GetController("qualityCon").selectedIndex = FGUIUtils.GetItemQualityCon(int.Parse(obj2.mData.roleIcon));
						}
						else if (obj2.mData.dropType == 1)
						{
							ui_playerStallHeadButton.m_isTypeCon.selectedIndex = 3;
							ui_playerStallHeadButton.m_petHendShow.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(int.Parse(obj2.mData.roleIcon)).icon_pethead, null);
							ui_playerStallHeadButton.m_petHendShow.GetController("showPetHeadCon").selectedIndex = 1;
							ui_playerStallHeadButton.m_petHendShow.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(int.Parse(obj2.mData.roleIcon)).petQuality;
							ui_playerStallHeadButton.m_Name.text = obj2.mData.roleName;
						}
						else if (obj2.mData.dropType == 2)
						{
							ui_playerStallHeadButton.m_isTypeCon.selectedIndex = 1;
							ui_playerStallHeadButton.m_Name.text = obj2.mData.roleName;
						}
					}
				}
				// The FindThingObj is stored rather than the Thing, so the click handler looks up
				// the uid again when the click happens.
				ui_playerStallHeadButton.data = findThingObj;
				ui_playerStallHeadButton.onClick.Add(new EventCallback1(this.stallListRenderClick));
			}
		}

		private void stallListRenderClick(EventContext obj)
		{
			// If the thing is gone by click time, nothing is sent and the popup stays open.
			FindThingObj findThingObj = obj.sender.data as FindThingObj;
			int num = 0;
			int.TryParse(findThingObj.uid, out num);
			Thing obj2 = ThingMgr.Ins.getObj(num);
			if (obj2 != null)
			{
				if (findThingObj.thingType == 2)
				{
					if (ChiefUtils.CheckIsTribeMap(PlayerModel.Ins.PlayerData.SceneId))
					{
						ProxyMgr.Ins.chiefProxy.ReqTribeRoleInfo(obj2.mData.roleId, obj2.mData.mainSvrId);
					}
					else
					{
						// Unlike the name list, this player search passes the real mainSvrId.
						ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(obj2.mData.roleId.ToString(), obj2.mData.mainSvrId);
					}
					GRoot.inst.HidePopup(null);
					return;
				}
				if (findThingObj.thingType == 99)
				{
					// Item drops and pet drops both send a pickup request with the drop's roleId.
					if (obj2.mData.dropType == 0)
					{
						ProxyMgr.Ins.thingProxy.ReqPickup(obj2.mData.roleId);
						GRoot.inst.HidePopup(null);
						return;
					}
					if (obj2.mData.dropType == 1)
					{
						ProxyMgr.Ins.thingProxy.ReqPickup(obj2.mData.roleId);
						GRoot.inst.HidePopup(null);
						return;
					}
					if (obj2.mData.dropType == 2)
					{
						// A stall whose id equals the local player's RoleId opens the auction
						// window directly. For another player's stall, the stall is first marked
						// as looked over and the seller model is tinted.
						if (obj2.mData.id == PlayerModel.Ins.PlayerData.RoleId)
						{
							Singleton<WindowManager>.Instance.Open<AuctionNewWindow>(new object[]
							{
								2,
								obj2.mData.id
							});
						}
						else
						{
							StallModel.Ins.setLookOverStall(obj2.mData.roleId);
							obj2.mCharacter.setSellModelColor(true);
							Singleton<WindowManager>.Instance.Open<AuctionNewWindow>(new object[]
							{
								2,
								obj2.mData.id
							});
						}
						GRoot.inst.HidePopup(null);
					}
				}
			}
		}

		public void UpdateView()
		{
			this.window.m_shieldPlayerBtn.selected = (SettingModel.Ins.GetSettingValue(SettingType.SettingSimpleModel) == 1);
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
		/// itemInfo layout: [0] is a List&lt;FindThingObj&gt;, [1] and [2] are the popup's int
		/// position, and [3] is an int mode. Mode 1 shows only NPCs; any other mode shows players
		/// and items.
		/// </summary>
		public override void Show(params object[] data)
		{
			if (data != null && data.Length >= 3 && data[2] != null)
			{
				object[] itemInfo = data[2] as object[];
				if (itemInfo.Length >= 4)
				{
					if ((int)itemInfo[3] == 1)
					{
						if (itemInfo[0] is List<FindThingObj>)
						{
							this.obj = (itemInfo[0] as List<FindThingObj>);
							this.npcObj.Clear();
							for (int i = 0; i < this.obj.Count; i++)
							{
								if (this.obj[i].thingType == 4)
								{
									this.npcObj.Add(this.obj[i]);
								}
							}
							// When there are no NPCs, the controller page, index and list size are
							// left unchanged.
							if (this.npcObj.Count >= 1)
							{
								this.window.m_isShowTypeCon.selectedIndex = 2;
								this.index = 2;
								this.window.m_playerNameList.numItems = this.npcObj.Count;
							}
						}
					}
					else if (itemInfo.Length >= 1)
					{
						if (itemInfo[0] is List<FindThingObj>)
						{
							this.obj = (itemInfo[0] as List<FindThingObj>);
							this.playerObj.Clear();
							this.itemObj.Clear();
							for (int j = 0; j < this.obj.Count; j++)
							{
								if (this.obj[j].thingType == 2)
								{
									this.playerObj.Add(this.obj[j]);
								}
								else if (this.obj[j].thingType != 4)
								{
									this.itemObj.Add(this.obj[j]);
								}
							}
							// Example: 3 players and 2 drops give page 1, with 3 name rows and 2
							// stall rows. With 1 player, that player is appended to itemObj and
							// shown on page 0 among the 3 stall rows. index is not changed on page
							// 0.
							if (this.playerObj.Count > 1)
							{
								this.window.m_isShowTypeCon.selectedIndex = 1;
								this.index = 1;
								this.window.m_playerNameList.numItems = this.playerObj.Count;
								this.window.m_stallList.numItems = this.itemObj.Count;
							}
							else
							{
								if (this.playerObj.Count == 1)
								{
									this.itemObj.Add(this.playerObj[0]);
								}
								this.window.m_isShowTypeCon.selectedIndex = 0;
								this.window.m_stallList.numItems = this.itemObj.Count;
							}
						}
						// The list is resized after numItems is set so its height matches the new
						// row count.
						this.window.m_stallList.ResizeToFit();
					}
				}
				if (itemInfo.Length >= 3)
				{
					base.SetViewPos((int)itemInfo[1], (int)itemInfo[2]);
				}
			}
			// This runs on every Show, so the shield toggle always reflects the stored setting.
			this.UpdateView();
		}

		private void closeButtonClick()
		{
		}

		private UI_PopupPlayerTipsView window;

		/// <summary>
		/// This is the last list received from Show; the three lists below are filtered from it.
		/// </summary>
		private List<FindThingObj> obj;

		private List<FindThingObj> playerObj;

		private List<FindThingObj> itemObj;

		private List<FindThingObj> npcObj;

		/// <summary>
		/// Set to 1 for the player page and 2 for the NPC page; playerNameListRenderer reads it to
		/// choose its source list.
		/// </summary>
		private int index;
	}
}
