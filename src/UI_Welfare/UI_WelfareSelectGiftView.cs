/*
 * Wraps the gift selection page, binding a time label and the gift list by child position.
 */
namespace UI_Welfare
{
	public class UI_WelfareSelectGiftView : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_time;
		public FairyGUI.GList m_giftList;
		public const string URL = "ui://3in80djygj71p2k";

		public static UI_WelfareSelectGiftView CreateInstance()
		{
			return (UI_WelfareSelectGiftView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareSelectGiftView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 2 and 4 are not bound.
			this.m_time = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_giftList = (FairyGUI.GList)this.GetChildAt(5);
		}
	}
}
