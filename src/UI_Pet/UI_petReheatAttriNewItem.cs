/*
 * Binds petReheatAttriNewItem's controllers 0 and 1 and six children to fields. The children
 * include a progress bar, a nested component, a list, a button and a quality text, all fetched by
 * position after base construction.
 */
namespace UI_Pet
{
	public class UI_petReheatAttriNewItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isNow;
		public FairyGUI.Controller m_aptitudeLevelCon;
		public UI_petAttriProgressBarNew m_totalGrowth;
		public FairyGUI.GComponent m_petAptitudeTextItem;
		public FairyGUI.GList m_attriList;
		public FairyGUI.GButton m_bindState;
		public FairyGUI.GTextField m_meltQualityNum;
		public const string URL = "ui://cgim7o6ccc39bew";

		public static UI_petReheatAttriNewItem CreateInstance()
		{
			return (UI_petReheatAttriNewItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petReheatAttriNewItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isNow = this.GetControllerAt(0);
			this.m_aptitudeLevelCon = this.GetControllerAt(1);
			// m_totalGrowth is cast to UI_petAttriProgressBarNew, so that child must be created as
			// that class for the cast to succeed.
			this.m_totalGrowth = (UI_petAttriProgressBarNew)this.GetChildAt(2);
			this.m_petAptitudeTextItem = (FairyGUI.GComponent)this.GetChildAt(3);
			this.m_attriList = (FairyGUI.GList)this.GetChildAt(4);
			this.m_bindState = (FairyGUI.GButton)this.GetChildAt(5);
			// Child 6 is skipped, so m_meltQualityNum is read at index 7 rather than the position
			// after m_bindState.
			this.m_meltQualityNum = (FairyGUI.GTextField)this.GetChildAt(7);
		}
	}
}
