/*
 * Binds the UI_Family package's FamilyPetsFeedDetailWindow component: a background button at child
 * 0 and a record list at child 2, with child 1 left unbound. Both fields stay null until
 * ConstructFromXML runs.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPetsFeedDetailWindow : GComponent
	{
		public GButton m_bg;
		public GList m_list_record_sell;
		public const string URL = "ui://afk6ipzjs3wkgc";

		public static UI_FamilyPetsFeedDetailWindow CreateInstance()
		{
			return (UI_FamilyPetsFeedDetailWindow)UIPackage.CreateObject("UI_Family", "FamilyPetsFeedDetailWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(0);
			m_list_record_sell = (GList)GetChildAt(2);
		}
	}
}
