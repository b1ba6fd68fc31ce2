/*
 * Component that binds a close button and two lists at children 3, 5 and 6, after the base
 * constructor has built its children. CreateInstance casts the package object to this type.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBattleAwardView : GComponent
	{
		public GButton m_closeButton;
		public GList m_awardRankingList;
		public GList m_manorList;
		public const string URL = "ui://afk6ipzjlkw33e";

		public static UI_FamilyBattleAwardView CreateInstance()
		{
			return (UI_FamilyBattleAwardView)UIPackage.CreateObject("UI_Family", "FamilyBattleAwardView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeButton = (GButton)GetChildAt(3);
			m_awardRankingList = (GList)GetChildAt(5);
			m_manorList = (GList)GetChildAt(6);
		}
	}
}
