/*
 * A button-derived item whose ConstructFromXML, after the base button setup, binds controllers 1
 * and 2. It also binds three children: a name field, an avatar button and a level field.
 */
namespace UI_Dungeon
{
	public class UI_PetRecalInfo : FairyGUI.GButton
	{
		public FairyGUI.Controller m_showTypeCon;
		public FairyGUI.Controller m_isState;
		public FairyGUI.GTextField m_petName;
		public FairyGUI.GButton m_PetAvatar;
		public FairyGUI.GTextField m_petLevel;
		public const string URL = "ui://gmqu1ewgh3sr13n";

		public static UI_PetRecalInfo CreateInstance()
		{
			return (UI_PetRecalInfo)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetRecalInfo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound by this class.
			m_showTypeCon = GetControllerAt(1);
			m_isState = GetControllerAt(2);
			m_petName = (FairyGUI.GTextField)GetChildAt(1);
			m_PetAvatar = (FairyGUI.GButton)GetChildAt(3);
			m_petLevel = (FairyGUI.GTextField)GetChildAt(9);
		}
	}
}
