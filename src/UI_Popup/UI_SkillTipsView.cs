/*
 * Typed view of the UI_Popup SkillTipsView component that binds two controllers and seven
 * children, from the background image through the unlock text, by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_SkillTipsView : GComponent
	{
		public Controller m_skillTypeCon;
		public Controller m_isShowUnLockCon;
		public GImage m_bg;
		public GTextField m_name;
		public GButton m_skillItem;
		public GLabel m_desText;
		public GTextField m_consumeText;
		public GTextField m_hitText;
		public GTextField m_unLockText;

		public const string URL = "ui://ipdp1w81fvl46f";

		public static UI_SkillTipsView CreateInstance()
		{
			return (UI_SkillTipsView)UIPackage.CreateObject("UI_Popup", "SkillTipsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_skillTypeCon = GetControllerAt(0);
			m_isShowUnLockCon = GetControllerAt(1);
			// Children 1 and 2 have no field; the bindings resume at index 3 and then run without
			// gaps to 8.
			m_bg = (GImage)GetChildAt(0);
			m_name = (GTextField)GetChildAt(3);
			m_skillItem = (GButton)GetChildAt(4);
			m_desText = (GLabel)GetChildAt(5);
			m_consumeText = (GTextField)GetChildAt(6);
			m_hitText = (GTextField)GetChildAt(7);
			m_unLockText = (GTextField)GetChildAt(8);
		}
	}
}
