/*
 * Pet ranking row with extra parts. The first five fields use the same controller and child
 * indices as UI_PetRanking, and a grow-state button and a loader are added from children 10 and
 * 11.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRanking1 : GButton
	{
		public Controller m_showTypeCon;
		public Controller m_isState;
		public GTextField m_petName;
		public GTextField m_hp;
		public GButton m_PetAvatar;
		public GButton m_petGrowState;
		public GLoader m_petNature;
		public const string URL = "ui://cgim7o6cguxabde";

		public static UI_PetRanking1 CreateInstance()
		{
			return (UI_PetRanking1)UIPackage.CreateObject("UI_Pet", "PetRanking1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// These controller and child indices repeat UI_PetRanking's. Moving a shared child in
			// one layout without the other leaves the classes out of step.
			m_showTypeCon = GetControllerAt(1);
			m_isState = GetControllerAt(2);
			m_petName = (GTextField)GetChildAt(1);
			m_hp = (GTextField)GetChildAt(4);
			m_PetAvatar = (GButton)GetChildAt(5);
			m_petGrowState = (GButton)GetChildAt(10);
			m_petNature = (GLoader)GetChildAt(11);
		}
	}
}
