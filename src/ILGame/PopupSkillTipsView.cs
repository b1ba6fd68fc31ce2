/*
 * Shows a tooltip for one skill, either an equipment magic skill or a pet skill. Show reads the
 * skill id, the tips type and an extra object[] holding the click target, the equipment config id
 * and the MP cost. It then loads the matching config and calls refreshItemView, which fills the
 * name, icon and description and then the fields specific to each skill kind.
 */
using FairyGUI;
using UI_Popup;
using UI_Public;
using BrinoVex;

namespace ILGame
{
	public class PopupSkillTipsView : PopupBaseView
	{
		public override void Init(GComponent ui)
		{
			base.Init(ui);
			this.m_view = base.getUiWindow<UI_SkillTipsView>();
			// The description text sits inside a scrolling component. Its height is copied to the
			// container after each text change.
			this.m_desText = this.m_view.m_desText.GetChild("title").asTextField;
			this.m_view.m_desText.scrollPane.touchEffect = true;
			this.m_view.m_desText.scrollPane.mouseWheelEnabled = true;
		}

		public override void Show(params object[] data)
		{
			this.m_clickTarget = null;
			this.m_skillConfig = null;
			this.m_petSkillConfig = null;
			this.equipConfigId = 0;
			// data[0] is the skill id and data[1] is a boxed TipsType. Types other than EquipSkill
			// and PetSkill leave both configs null, so only the reset part of refreshItemView
			// runs.
			if (data != null && data.Length >= 3)
			{
				int id = (int)data[0];
				this.m_tipsType = (TipsType)data[1];
				object[] array = data[2] as object[];
				if (array != null && array.Length != 0)
				{
					this.m_clickTarget = (array[0] as GComponent);
					if (array.Length > 1)
					{
						this.equipConfigId = (int)array[1];
					}
					if (array.Length > 2)
					{
						// magicCostMp is not reset at the start of Show, so a call without a third
						// entry keeps the earlier cost.
						this.magicCostMp = (int)array[2];
					}
				}
				if (this.m_tipsType == TipsType.EquipSkill)
				{
					this.m_skillConfig = ConfigMagicMgr.Ins.getVO(id);
				}
				if (this.m_tipsType == TipsType.PetSkill)
				{
					this.m_petSkillConfig = ConfigPetSkillMgr.Ins.getVO(id);
				}
				this.refreshItemView();
				this.setViewPos();
			}
		}

		private void refreshItemView()
		{
			UI_ItemPublicFrame ui_ItemPublicFrame = this.m_view.m_skillItem as UI_ItemPublicFrame;
			// Every skill icon uses quality page 5, and the unlock line starts hidden.
			ui_ItemPublicFrame.m_qualityCon.selectedIndex = 5;
			ui_ItemPublicFrame.m_itemIcon.shrinkOnly = false;
			this.m_view.m_isShowUnLockCon.selectedIndex = 0;
			if (this.m_skillConfig != null)
			{
				this.m_view.m_name.text = FGUIUtils.GetStringByLangID(this.m_skillConfig.name, true);
				ui_ItemPublicFrame.m_itemIcon.url = FGUIUtils.GetLoaderUrl("UI_Public", this.m_skillConfig.icon, null);
				this.m_desText.text = FGUIUtils.GetStringByLangID(this.m_skillConfig.text, true);
				this.m_view.m_desText.height = this.m_desText.height;
				this.m_view.m_consumeText.SetVar("num", this.magicCostMp.ToString()).FlushVars();
				this.m_view.m_consumeText.visible = true;
				this.m_view.m_skillTypeCon.selectedIndex = 0;
				// The hit text shows the second value of the first buff entry. Without buffs it
				// shows 100.
				if (this.m_skillConfig.buffIds.Count > 0)
				{
					this.m_view.m_hitText.SetVar("num", this.m_skillConfig.buffIds[0][1].ToString()).FlushVars();
				}
				else
				{
					this.m_view.m_hitText.SetVar("num", "100").FlushVars();
				}
				// The unlock level is shown only when a nonzero equipment config id was passed.
				if (this.equipConfigId != 0)
				{
					this.m_view.m_unLockText.SetVar("level", ConfigEquipMgr.Ins.getMagicUnLockLevel(this.equipConfigId).ToString()).FlushVars();
					this.m_view.m_isShowUnLockCon.selectedIndex = 1;
				}
			}
			if (this.m_petSkillConfig != null)
			{
				this.m_view.m_name.text = FGUIUtils.GetStringByLangID(this.m_petSkillConfig.name, true);
				ui_ItemPublicFrame.m_itemIcon.url = FGUIUtils.GetLoaderUrl("UI_Public", this.m_petSkillConfig.icon, null);
				this.m_desText.text = FGUIUtils.GetStringByLangID(this.m_petSkillConfig.text, true);
				this.m_view.m_desText.height = this.m_desText.height;
				// Pet skills hide the MP cost and use skill-type page 1.
				this.m_view.m_consumeText.visible = false;
				this.m_view.m_skillTypeCon.selectedIndex = 1;
			}
		}

		private void setViewPos()
		{
		}

		public UI_SkillTipsView m_view;

		private GTextField m_desText;

		private int m_id;

		private TipsType m_tipsType;

		private ConfigMagicVO m_skillConfig;

		private ConfigPetSkillVO m_petSkillConfig;

		private GComponent m_clickTarget;

		private int equipConfigId;

		private int magicCostMp;
	}
}
