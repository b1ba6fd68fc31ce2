/*
 * Binds the text child at index 2 of the UI_Popup playerNameButton to m_playerName after
 * base.ConstructFromXML has built the button's children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_playerNameButton : GButton
	{
		public GTextField m_playerName;

		public const string URL = "ui://ipdp1w81gx5w6e";

		public static UI_playerNameButton CreateInstance()
		{
			return (UI_playerNameButton)UIPackage.CreateObject("UI_Popup", "playerNameButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_playerName = (GTextField)GetChildAt(2);
		}
	}
}
