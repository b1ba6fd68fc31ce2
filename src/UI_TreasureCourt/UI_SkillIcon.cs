/*
 * Binds a skill icon button to two controllers and the loader that shows its image, looking each
 * up by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_SkillIcon : GButton
	{
		public Controller m_addSkillCon;
		public Controller m_isEquipCon;
		public GLoader m_skillIcon;
		public const string URL = "ui://3ufhdtfim4bt1s";

		public static UI_SkillIcon CreateInstance()
		{
			return (UI_SkillIcon)UIPackage.CreateObject("UI_TreasureCourt", "SkillIcon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_addSkillCon = GetControllerAt(1);
			m_isEquipCon = GetControllerAt(2);
			// This is child 1, which is unrelated to controller 1 above.
			m_skillIcon = (GLoader)GetChildAt(1);
		}
	}
}
