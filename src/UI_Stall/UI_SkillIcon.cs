/*
 * Button subclass for SkillIcon that binds controllers 1 and 2 and the loader at child 1, leaving
 * controller 0 and child 0 unbound.
 */
namespace UI_Stall
{
	public class UI_SkillIcon : FairyGUI.GButton
	{
		public FairyGUI.Controller m_addSkillCon;
		public FairyGUI.Controller m_isEquipCon;
		public FairyGUI.GLoader m_skillIcon;
		public const string URL = "ui://954w4d4gjdl4o";

		public static UI_SkillIcon CreateInstance()
		{
			return (UI_SkillIcon)FairyGUI.UIPackage.CreateObject("UI_Stall", "SkillIcon");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_addSkillCon = GetControllerAt(1);
			m_isEquipCon = GetControllerAt(2);
			m_skillIcon = (FairyGUI.GLoader)GetChildAt(1);
		}
	}
}
