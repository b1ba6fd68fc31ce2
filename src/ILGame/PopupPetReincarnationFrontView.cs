/*
 * Shows a pet's stats before rebirth: level, growth state, HP, attack, defense, quick, fighting
 * power, total growth, and a list of items and counts looked up from the pet's config. Show
 * unpacks the arguments, which carry the pet in one of two payload types. It then calls
 * updateAttri, refreshItemView and setViewPos in that order, because the labels read the attribute
 * dictionaries that updateAttri fills. Setting the list's numItems makes itemListRenderer draw one
 * row per entry of backConsumeList. A row click opens item tips for that row's item.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Popup;
using UI_Public;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class PopupPetReincarnationFrontView : PopupBaseView
	{
		public override void Init(GComponent ui)
		{
			base.Init(ui);
			this.m_view = base.getUiWindow<UI_PopupPetReincarnationFrontView>();
			// Bound once here; every later numItems assignment calls itemListRenderer for each
			// visible row.
			this.m_view.m_itemList.itemRenderer = new ListItemRenderer(this.itemListRenderer);
		}

		public override void Show(params object[] data)
		{
			// Reset first so a call with short or missing arguments cannot reuse the target, pet
			// or flag from an earlier Show.
			this.m_clickTarget = null;
			this.petData = null;
			this.petDataTwo = null;
			this.isShowTips = 0;
			// Expected layout: data[0] is a boxed int and data[2] is an object[] holding the click
			// target, the pet payload and an int flag. If data[0] is not an int, the cast throws.
			if (data != null && data.Length >= 3)
			{
				int num = (int)data[0];
				object[] array = data[2] as object[];
				if (array != null && array.Length != 0)
				{
					if (array[0] is GComponent)
					{
						this.m_clickTarget = (array[0] as GComponent);
					}
					if (array.Length > 1)
					{
						// Only one of petData and petDataTwo is set, depending on the runtime type
						// of array[1]. Any other type leaves both null, and refreshItemView then
						// hides the popup.
						if (array[1] is PBPetBeforeRebirth)
						{
							this.petData = (array[1] as PBPetBeforeRebirth);
						}
						if (array[1] is PetBeForeRebirthData)
						{
							this.petDataTwo = (array[1] as PetBeForeRebirthData);
						}
					}
					if (array.Length > 2)
					{
						// Unboxing needs a boxed int. The value becomes the page index of
						// m_isShowTips at the end of Show.
						this.isShowTips = (int)array[2];
					}
				}
				this.updateAttri();
				this.refreshItemView();
				this.setViewPos();
			}
			// This runs even when data is too short, so the tips controller then goes back to page
			// 0.
			this.m_view.m_isShowTips.selectedIndex = this.isShowTips;
		}

		/// <summary>
		/// Builds attributesDic (current attributes) and baseAttrsDic (base attributes), keyed by
		/// attribute key. refreshItemView and the growth calculation both read these two
		/// dictionaries.
		/// </summary>
		private void updateAttri()
		{
			if (this.petData != null)
			{
				this.attributesDic.Clear();
				for (int i = 0; i < this.petData.Attributes.Count; i++)
				{
					int attrKey = this.petData.Attributes[i].AttrKey;
					int attrValue = this.petData.Attributes[i].AttrValue;
					// The indexer overwrites, so a repeated key keeps its last value. For example,
					// entries (5, 10) then (5, 12) leave 12.
					this.attributesDic[attrKey] = attrValue;
				}
				this.baseAttrsDic.Clear();
				for (int j = 0; j < this.petData.BaseAttrs.Count; j++)
				{
					int attrKey2 = this.petData.BaseAttrs[j].AttrKey;
					int attrValue2 = this.petData.BaseAttrs[j].AttrValue;
					this.baseAttrsDic[attrKey2] = attrValue2;
				}
			}
			// A PetBeForeRebirthData already holds both maps, so its dictionaries are copied
			// directly instead of being rebuilt from attribute lists.
			if (this.petDataTwo != null)
			{
				this.attributesDic = new Dictionary<int, int>(this.petDataTwo.Attributes);
				this.baseAttrsDic = new Dictionary<int, int>(this.petDataTwo.BaseAttrs);
			}
		}

		/// <summary>
		/// The two branches differ only in where level, growth state and config id come from. A
		/// PBPetBeforeRebirth payload is checked first. Any attribute key missing from
		/// attributesDic is shown as "0".
		/// </summary>
		private void refreshItemView()
		{
			if (this.petData != null)
			{
				this.m_view.m_nowLv.title = this.petData.Level.ToString();
				// The pet's Blood value is used directly as the page index of the growth-state
				// controller.
				this.m_view.m_petGrowState.GetController("petGrowUpStateCon").selectedIndex = this.petData.Blood;
				this.m_view.m_nowHp.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.maxHp) ? this.attributesDic[ConfigDefinitionVO.maxHp].ToString() : "0");
				this.m_view.m_nowAtk.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.attack) ? this.attributesDic[ConfigDefinitionVO.attack].ToString() : "0");
				this.m_view.m_nowDef.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.def) ? this.attributesDic[ConfigDefinitionVO.def].ToString() : "0");
				this.m_view.m_nowDex.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.quick) ? this.attributesDic[ConfigDefinitionVO.quick].ToString() : "0");
				(this.m_view.m_fighting.GetChild("texttitle") as GTextField).SetVar("num", PetModel.Ins.returnPetFightingDic(this.attributesDic, 2).ToString()).FlushVars();
				this.m_view.m_totalGrowth.title = PetModel.Ins.returnPetCalAttri(this.attributesDic, this.baseAttrsDic, PetSpecialAttri.totalGrowth, this.petData.Level).ToString("0.000");
				// The PBPetBeforeRebirth branch looks up the list by ConfigId; the other branch
				// uses EnemyBaseId.
				this.backConsumeList = ConfigEnemyBaseMgr.Ins.getBackConsume(this.petData.ConfigId);
				if (this.backConsumeList != null)
				{
					// This assignment triggers itemListRenderer. A null list gives zero rows, so
					// the renderer never reads a null list.
					this.m_view.m_itemList.numItems = this.backConsumeList.Count;
				}
				else
				{
					this.m_view.m_itemList.numItems = 0;
				}
			}
			else if (this.petDataTwo != null)
			{
				this.m_view.m_nowLv.title = this.petDataTwo.Level.ToString();
				this.m_view.m_petGrowState.GetController("petGrowUpStateCon").selectedIndex = this.petDataTwo.Blood;
				this.m_view.m_nowHp.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.maxHp) ? this.attributesDic[ConfigDefinitionVO.maxHp].ToString() : "0");
				this.m_view.m_nowAtk.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.attack) ? this.attributesDic[ConfigDefinitionVO.attack].ToString() : "0");
				this.m_view.m_nowDef.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.def) ? this.attributesDic[ConfigDefinitionVO.def].ToString() : "0");
				this.m_view.m_nowDex.title = (this.attributesDic.ContainsKey(ConfigDefinitionVO.quick) ? this.attributesDic[ConfigDefinitionVO.quick].ToString() : "0");
				(this.m_view.m_fighting.GetChild("texttitle") as GTextField).SetVar("num", PetModel.Ins.returnPetFightingDic(this.attributesDic, 2).ToString()).FlushVars();
				this.m_view.m_totalGrowth.title = PetModel.Ins.returnPetCalAttri(this.attributesDic, this.baseAttrsDic, PetSpecialAttri.totalGrowth, this.petDataTwo.Level).ToString("0.000");
				this.backConsumeList = ConfigEnemyBaseMgr.Ins.getBackConsume(this.petDataTwo.EnemyBaseId);
				if (this.backConsumeList != null)
				{
					this.m_view.m_itemList.numItems = this.backConsumeList.Count;
				}
				else
				{
					this.m_view.m_itemList.numItems = 0;
				}
			}
			else
			{
				// With neither payload set, the popup is closed instead of showing stale values.
				GRoot.inst.HidePopup(this.m_view);
			}
		}

		/// <summary>
		/// Each entry of backConsumeList is a List&lt;int&gt;: [0] is the item config id and [1] is
		/// the count. The entry is stored on the row so LittleItemDataClick can read it back.
		/// </summary>
		private void itemListRenderer(int index, GObject obj)
		{
			UI_ItemPublicFrame ui_ItemPublicFrame = obj as UI_ItemPublicFrame;
			if (index < this.backConsumeList.Count)
			{
				List<int> list = this.backConsumeList[index];
				ConfigItemVO vo = ConfigItemMgr.Ins.getVO(list[0]);
				FGUIUtils.ShowItemIcon(ui_ItemPublicFrame.m_itemIcon, vo.icon, IconType.PropItem);
				ui_ItemPublicFrame.m_qualityCon.selectedIndex = vo.itemQuality;
				ui_ItemPublicFrame.m_num.SetVar("num", list[1].ToString()).FlushVars();
				ui_ItemPublicFrame.data = list;
				ui_ItemPublicFrame.onClick.Add(new EventCallback1(this.LittleItemDataClick));
			}
		}

		/// <summary>
		/// An item id of 0 opens nothing. The clicked row is passed along so the item tips can
		/// refer to it.
		/// </summary>
		private void LittleItemDataClick(EventContext obj)
		{
			List<int> list = obj.sender.data as List<int>;
			if (list != null && list[0] != 0)
			{
				TipsMgr.Ins.OpenPopup(list[0], PopupViewType.ItemTips, TipsType.NormalItem, new object[]
				{
					obj.sender
				});
			}
		}

		/// <summary>
		/// Places the popup beside the click target in root coordinates. Example: a target at x=700
		/// (&gt;640) puts the popup's right edge at 700. A target at x=300 puts the popup's left
		/// edge at 300 plus the target's width. Then, if y=600 and height=200, the bottom is at
		/// 800, which is past 720, so the popup moves up by 80 to y=520.
		/// </summary>
		private void setViewPos()
		{
			if (this.m_clickTarget != null)
			{
				GComponent clickTarget = this.m_clickTarget;
				Vector2 vector = clickTarget.LocalToRoot(Vector2.zero, GRoot.inst);
				float width = this.m_view.width;
				if (vector.x > 640f)
				{
					this.m_view.position = new Vector3(vector.x - width, vector.y, 0f);
				}
				else
				{
					this.m_view.position = new Vector3(vector.x + clickTarget.width, vector.y, 0f);
				}
				float num = this.m_view.position.y + this.m_view.height;
				if (num > 720f)
				{
					this.m_view.position = new Vector3(this.m_view.position.x, this.m_view.position.y - (num - 720f), 0f);
					return;
				}
				if (num < 0f)
				{
					// num is negative here, so subtracting it moves the popup down until its
					// bottom edge is at 0.
					this.m_view.position = new Vector3(this.m_view.position.x, this.m_view.position.y - num, 0f);
				}
			}
		}

		private void onClickMoreBtn()
		{
		}

		private PopupViewType m_popupViewType;

		public UI_PopupPetReincarnationFrontView m_view;

		/// <summary>
		/// This is the component that was clicked to open the popup. setViewPos anchors the popup
		/// to it; when it is null, the position is left unchanged.
		/// </summary>
		private GComponent m_clickTarget;

		private PBPetBeforeRebirth petData;

		private PetBeForeRebirthData petDataTwo;

		/// <summary>
		/// State shared by updateAttri, refreshItemView and the fighting-power and growth
		/// calculations.
		/// </summary>
		private Dictionary<int, int> attributesDic = new Dictionary<int, int>();

		private Dictionary<int, int> baseAttrsDic = new Dictionary<int, int>();

		/// <summary>
		/// Holds the rows behind m_itemList; it is null when the config has no entry.
		/// </summary>
		private List<List<int>> backConsumeList;

		private int isShowTips;
	}
}
