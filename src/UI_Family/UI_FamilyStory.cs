/*
 * Binds the UI_Family package's FamilyStory component to its close button at child 4 and its event
 * list at child 5. Children 0 to 3 are left unbound.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyStory : GComponent
	{
		public GButton m_closeButton;
		public GList m_familyEventList;
		public const string URL = "ui://afk6ipzjohiq2n";

		public static UI_FamilyStory CreateInstance()
		{
			return (UI_FamilyStory)UIPackage.CreateObject("UI_Family", "FamilyStory");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeButton = (GButton)GetChildAt(4);
			m_familyEventList = (GList)GetChildAt(5);
		}
	}
}
