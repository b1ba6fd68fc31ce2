/*
 * Wraps a recommendation award entry, binding state and claim controllers, an item button and
 * three text fields from children 2 to 5.
 */
namespace UI_Welfare
{
	public class UI_recommendAwardItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_stateCtr;
		public FairyGUI.Controller m_isGet;
		public FairyGUI.GButton m_generalItem;
		public FairyGUI.GTextField m_countAward;
		public FairyGUI.GTextField m_newAward;
		public FairyGUI.GTextField m_newPeopleOneText;
		public const string URL = "ui://3in80djympia1m";

		public static UI_recommendAwardItem CreateInstance()
		{
			return (UI_recommendAwardItem)FairyGUI.UIPackage.CreateObject("UI_Welfare", "recommendAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_stateCtr = this.GetControllerAt(0);
			this.m_isGet = this.GetControllerAt(1);
			// Children 0 and 1 are not bound.
			this.m_generalItem = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_countAward = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_newAward = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_newPeopleOneText = (FairyGUI.GTextField)this.GetChildAt(5);
		}
	}
}
