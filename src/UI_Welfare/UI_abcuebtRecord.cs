/*
 * Binds one blessing record entry: time text, number text and an item button from children 0 to 2
 * in order.
 */
namespace UI_Welfare
{
	public class UI_abcuebtRecord : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_timeText;
		public FairyGUI.GTextField m_numText;
		public FairyGUI.GButton m_item;
		public const string URL = "ui://3in80djyikk7p3t";

		public static UI_abcuebtRecord CreateInstance()
		{
			return (UI_abcuebtRecord)FairyGUI.UIPackage.CreateObject("UI_Welfare", "abcuebtRecord");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_timeText = (FairyGUI.GTextField)this.GetChildAt(0);
			this.m_numText = (FairyGUI.GTextField)this.GetChildAt(1);
			this.m_item = (FairyGUI.GButton)this.GetChildAt(2);
		}
	}
}
