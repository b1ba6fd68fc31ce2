/*
 * Component for ComTipsItem whose only binding is the text field at child 0, read after FairyGUI
 * builds the item from XML.
 */
namespace UI_SoulBattle
{
	public class UI_ComTipsItem : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_title;
		public const string URL = "ui://elpoh1k1ykcxp";

		public static UI_ComTipsItem CreateInstance()
		{
			return (UI_ComTipsItem)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComTipsItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
