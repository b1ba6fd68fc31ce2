/*
 * Wraps a package component with one list at child index 0. The list is exposed as m_BUFFDescList
 * after the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ChiefFight
{
	public class UI_BuffInfoCom : GComponent
	{
		public GList m_BUFFDescList;
		public const string URL = "ui://fw4t9i4jwayd3m";

		public static UI_BuffInfoCom CreateInstance()
		{
			return (UI_BuffInfoCom)UIPackage.CreateObject("UI_ChiefFight", "BuffInfoCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_BUFFDescList = (GList)GetChildAt(0);
		}
	}
}
