/*
 * Button subclass for one ranking row. It binds the controller at index 1, six text fields and a
 * nested UI_RankLevelSign.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankItem : GButton
	{
		public Controller m_ranking;
		public GTextField m_name;
		public GTextField m_severName;
		public GTextField m_integral;
		public GTextField m_victories;
		public GTextField m_ohterRank;
		public GTextField m_myRank;
		public UI_RankLevelSign m_rankSign;
		public const string URL = "ui://yov1d7jhh2xz15";

		public static UI_RankItem CreateInstance()
		{
			return (UI_RankItem)UIPackage.CreateObject("UI_Arena","RankItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controller 0 is not stored; this row exposes only the controller at index 1.
			m_ranking = GetControllerAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_severName = (GTextField)GetChildAt(3);
			m_integral = (GTextField)GetChildAt(4);
			m_victories = (GTextField)GetChildAt(5);
			m_ohterRank = (GTextField)GetChildAt(6);
			m_myRank = (GTextField)GetChildAt(7);
			// UI_RankLevelSign must be registered first, or this cast fails.
			m_rankSign = (UI_RankLevelSign)GetChildAt(8);
		}
	}
}
