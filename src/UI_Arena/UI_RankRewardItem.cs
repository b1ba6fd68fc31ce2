/*
 * Button subclass for one rank reward row. It binds the controller at index 1, a rank text field
 * at child 3 and an item list at child 4.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankRewardItem : GButton
	{
		public Controller m_rankCtrl;
		public GTextField m_rank;
		public GList m_itemList;
		public const string URL = "ui://yov1d7jhevtk1r";

		public static UI_RankRewardItem CreateInstance()
		{
			return (UI_RankRewardItem)UIPackage.CreateObject("UI_Arena","RankRewardItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_rankCtrl = GetControllerAt(1);
			m_rank = (GTextField)GetChildAt(3);
			m_itemList = (GList)GetChildAt(4);
		}
	}
}
