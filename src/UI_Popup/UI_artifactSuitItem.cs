/*
 * Binds the name text at child 0 and the rich text at child 1 of the UI_Popup artifactSuitItem
 * component; a plain text field at index 1 would make the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_artifactSuitItem : GComponent
	{
		public GTextField m_suitName;
		public GRichTextField m_suitText;

		public const string URL = "ui://ipdp1w81lkgu7f";

		public static UI_artifactSuitItem CreateInstance()
		{
			return (UI_artifactSuitItem)UIPackage.CreateObject("UI_Popup", "artifactSuitItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_suitName = (GTextField)GetChildAt(0);
			m_suitText = (GRichTextField)GetChildAt(1);
		}
	}
}
