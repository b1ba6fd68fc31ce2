/*
 * Button subclass for a rank level reward entry. It stores two controllers, an item list, a nested
 * UI_RankLevelSign and a get button.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankLevelRewardItem : GButton
	{
		public Controller m_awardType;
		public Controller m_rankLevelCtrl;
		public GList m_itemList;
		public UI_RankLevelSign m_rankIcon;
		public GButton m_getBtn;
		public const string URL = "ui://yov1d7jhh2xz18";

		public static UI_RankLevelRewardItem CreateInstance()
		{
			return (UI_RankLevelRewardItem)UIPackage.CreateObject("UI_Arena","RankLevelRewardItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_awardType = GetControllerAt(0);
			m_rankLevelCtrl = GetControllerAt(1);
			// Child indices 1, 2 and 4 are fixed by the package layout. Children 0 and 3 are not
			// stored.
			m_itemList = (GList)GetChildAt(1);
			m_rankIcon = (UI_RankLevelSign)GetChildAt(2);
			m_getBtn = (GButton)GetChildAt(4);
		}
	}
}
