/*
 * Binds seven children of a UI_Dungeon window, four buttons and three lists, to fields once
 * base.ConstructFromXML has created them.
 */
namespace UI_Dungeon
{
	public class UI_PetLendWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GButton m_bossNameText;
		public FairyGUI.GList m_petList;
		public FairyGUI.GButton m_lendBtn;
		public FairyGUI.GButton m_returnBtn;
		public FairyGUI.GList m_petLendRecordList;
		public FairyGUI.GList m_levelRewardList;
		public const string URL = "ui://gmqu1ewgcnxx13i";

		public static UI_PetLendWindow CreateInstance()
		{
			return (UI_PetLendWindow)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetLendWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices jump from 4 to 16 and from 18 to 23. The children in between have no field
			// here, so reordering them in the package still shifts these lookups.
			m_closeButton = (FairyGUI.GButton)GetChildAt(1);
			m_bossNameText = (FairyGUI.GButton)GetChildAt(2);
			m_petList = (FairyGUI.GList)GetChildAt(4);
			m_lendBtn = (FairyGUI.GButton)GetChildAt(16);
			m_returnBtn = (FairyGUI.GButton)GetChildAt(17);
			m_petLendRecordList = (FairyGUI.GList)GetChildAt(18);
			m_levelRewardList = (FairyGUI.GList)GetChildAt(23);
		}
	}
}
