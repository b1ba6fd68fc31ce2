/*
 * Binds a UI_ChiefFight button to this class and exposes its icon loader and level text. Both are
 * looked up by fixed child position once the base build has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ChiefFight
{
	public class UI_BUFFDescItem : GButton
	{
		public GLoader m_buffImg;
		public GTextField m_buffLV;
		public const string URL = "ui://fw4t9i4jaa0p1v";

		public static UI_BUFFDescItem CreateInstance()
		{
			return (UI_BUFFDescItem)UIPackage.CreateObject("UI_ChiefFight", "BUFFDescItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_buffImg = (GLoader)GetChildAt(0);
			m_buffLV = (GTextField)GetChildAt(2);
		}
	}
}
