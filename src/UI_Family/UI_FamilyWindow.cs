/*
 * Binds FamilyWindow, the top-level component of the UI_Family package. It embeds several views
 * from the other files here: the information view, story, hunting options, rename, guard and pets
 * raise views, plus application list and boss views. Five controllers are bound by index before
 * the children. Because base.ConstructFromXML builds the children first, the embedded views' own
 * fields are already filled when these casts run.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyWindow : GComponent
	{
		public Controller m_Family;
		public Controller m_isShowApplyView;
		public Controller m_isShowFamilyStory;
		public Controller m_isShowHuntingOptionsView;
		public Controller m_familyRenameCon;
		public GButton m_bg;
		public UI_FamilyInforMationView m_FamilyInforMation;
		public GList m_welfareList;
		public GList m_activityList;
		public GList m_Button;
		public UI_ApplicationListView m_ApplicationListView;
		public UI_FamilyStory m_FamilyStory;
		public UI_FamilyHuntingOptionsView m_FamilyHuntingOptionsView;
		public UI_FamilyRename m_FamilyRename;
		public UI_FamilyBossNewView m_FamilyBossNewView;
		public UI_FamilyGuardView m_FamilyGuardView;
		public UI_FamilyPetsRaiseView m_FamilyPetsRaiseView;
		public GComponent m_cnt_resource;
		public const string URL = "ui://afk6ipzjohiq2i";

		public static UI_FamilyWindow CreateInstance()
		{
			return (UI_FamilyWindow)UIPackage.CreateObject("UI_Family", "FamilyWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The five controllers take indices 0 to 4 in a row, each bound to its own field.
			m_Family = GetControllerAt(0);
			m_isShowApplyView = GetControllerAt(1);
			m_isShowFamilyStory = GetControllerAt(2);
			m_isShowHuntingOptionsView = GetControllerAt(3);
			m_familyRenameCon = GetControllerAt(4);
			m_bg = (GButton)GetChildAt(0);
			// Child 1 is skipped. From index 2 to 13 every child is bound, so inserting or
			// removing any child in that run shifts all later casts.
			m_FamilyInforMation = (UI_FamilyInforMationView)GetChildAt(2);
			m_welfareList = (GList)GetChildAt(3);
			m_activityList = (GList)GetChildAt(4);
			m_Button = (GList)GetChildAt(5);
			m_ApplicationListView = (UI_ApplicationListView)GetChildAt(6);
			m_FamilyStory = (UI_FamilyStory)GetChildAt(7);
			m_FamilyHuntingOptionsView = (UI_FamilyHuntingOptionsView)GetChildAt(8);
			m_FamilyRename = (UI_FamilyRename)GetChildAt(9);
			m_FamilyBossNewView = (UI_FamilyBossNewView)GetChildAt(10);
			m_FamilyGuardView = (UI_FamilyGuardView)GetChildAt(11);
			m_FamilyPetsRaiseView = (UI_FamilyPetsRaiseView)GetChildAt(12);
			// m_cnt_resource is typed only as GComponent, so any component at index 13 satisfies
			// the cast.
			m_cnt_resource = (GComponent)GetChildAt(13);
		}
	}
}
