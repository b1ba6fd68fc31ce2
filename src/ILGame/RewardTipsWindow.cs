/*
 * Popup that shows a reward in one of three modes, selected by data[1]. Mode 1 shows an item's
 * name, description and count. Mode 2 shows a pet with its properties, quality and animated model.
 * Any other value shows the item frame and closes the window on its own after three seconds. The
 * back button closes the window in every mode.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
	public class RewardTipsWindow : UIBaseViewMode
	{
		public override string name
		{
			get
			{
				return "RewardTipsWindow";
			}
		}

		public override string Package
		{
			get
			{
				return "UI_Public";
			}
		}

		public override EUILayer UILayer
		{
			get
			{
				return EUILayer.PopUp;
			}
		}

		public override EUILiveModel UILiveModel
		{
			get
			{
				return EUILiveModel.Normal;
			}
		}

		public override List<string> DependPackageList
		{
			get
			{
				return new List<string>
				{
					"UI_LimitActivityAniIcon"
				};
			}
		}

		public override void Init()
		{
			this.window = base.getUiWindow<UI_RewardTipsWindow>();
			this.mItem = this.window.m_item;
		}

		public override void AddListener()
		{
		}

		public override void RemoveListener()
		{
		}

		public override void Show(params object[] data)
		{
			base.Show(data);
			int num = 0;
			if (data != null)
			{
				if (data.Length > 1)
				{
					// data[0] is the payload. If data[1] is missing, the mode is 0.
					num = (int)data[1];
				}
				this.window.m_showTypeCon.selectedIndex = num;
				if (this.window.m_showTypeCon.selectedIndex == 1)
				{
					CommonConfigItemData commonConfigItemData = data[0] as CommonConfigItemData;
					this.window.m_itemName.text = FGUIUtils.GetItemName(commonConfigItemData.ItemId, false);
					this.window.m_itemDesc.text = FGUIUtils.GetItemDes(commonConfigItemData.ItemId);
					this.window.m_itemNum.text = commonConfigItemData.Count.ToString();
				}
				else if (this.window.m_showTypeCon.selectedIndex == 2)
				{
					// Mode 2 takes the pet from data[2]. If that entry is missing or is not a
					// PetData, the pet fields are left unchanged.
					if (data.Length > 2 && data[2] is PetData)
					{
						PetData petData = data[2] as PetData;
						this.window.m_petName.text = petData.Name;
						PetUtil.petPropertyShowTwo(this.window.m_natureList, petData);
						this.window.m_petQuity.GetController("gradeCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
						// The model is created on the first pet show. Later shows reuse it and
						// only switch its animation.
						if (this.model == null)
						{
							this.model = this.AddAnimator(PetModel.Ins.getPetShowModelId(petData), this.window.m_petModel);
						}
						else
						{
							this.model.SetAnimation(PetModel.Ins.getPetShowModelId(petData), true);
						}
						this.window.m_ani.Play();
					}
				}
				else
				{
					// Any mode other than 1 or 2, for example 5, is reset to page 0 here.
					this.window.m_showTypeCon.selectedIndex = 0;
					CommonConfigItemData commonConfigItemData2 = data[0] as CommonConfigItemData;
					base.setItemData(this.mItem, commonConfigItemData2, null);
					// A one-shot timer calls OnClickClose after 3 seconds.
					HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(3f, delegate(FixedTimer timer)
					{
						this.OnClickClose();
					}).Start(0);
				}
			}
			this.window.m_back.onClick.Add(new EventCallback0(this.OnClickClose));
		}

		private void initView()
		{
		}

		private void refreshView()
		{
		}

		public override void Close()
		{
			base.Close();
		}

		private UI_RewardTipsWindow window;

		private UI_ItemPublicFrame mItem;

		private UIModel model;
	}
}
