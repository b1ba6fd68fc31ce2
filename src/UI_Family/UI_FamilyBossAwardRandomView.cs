/*
 * Exposes an item button, a name text field and a description label from this package item,
 * fetched by position after base construction.
 */
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBossAwardRandomView : GComponent
	{
		public GButton m_item;
		public GTextField m_name;
		public GLabel m_desText;
		public const string URL = "ui://afk6ipzjdgigap";

		public static UI_FamilyBossAwardRandomView CreateInstance()
		{
			return (UI_FamilyBossAwardRandomView)UIPackage.CreateObject("UI_Family", "FamilyBossAwardRandomView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 gets no field. These three sit at positions 1 to 3 and shift if the layout
			// changes.
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_desText = (GLabel)GetChildAt(3);
		}
	}
}
