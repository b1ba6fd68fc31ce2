/*
 * Wraps a package component whose first child is a UI_MapCom. That child is fetched after the base
 * build, so m_mapCom is ready when construction returns.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ChiefFight
{
	public class UI_BigMapCom : GComponent
	{
		public UI_MapCom m_mapCom;
		public const string URL = "ui://fw4t9i4jhs5n3f";

		public static UI_BigMapCom CreateInstance()
		{
			return (UI_BigMapCom)UIPackage.CreateObject("UI_ChiefFight", "BigMapCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_mapCom = (UI_MapCom)GetChildAt(0);
		}
	}
}
