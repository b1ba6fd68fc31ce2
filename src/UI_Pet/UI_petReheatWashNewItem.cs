/*
 * Binds petReheatWashNewItem's controller 1 and five children. Its field names match
 * UI_petReheatAttriNewItem, but they are read from different positions, so the two classes'
 * indices are not interchangeable.
 */
namespace UI_Pet
{
	public class UI_petReheatWashNewItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_aptitudeLevelCon;
		public UI_petAptitudeTextItemNew m_petAptitudeTextItem;
		public FairyGUI.GTextField m_meltQualityNum;
		public FairyGUI.GButton m_bindState;
		public UI_petAttriProgressBarNew m_totalGrowth;
		public FairyGUI.GList m_attriList;
		public const string URL = "ui://cgim7o6caapzbg5";

		public static UI_petReheatWashNewItem CreateInstance()
		{
			return (UI_petReheatWashNewItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petReheatWashNewItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_aptitudeLevelCon = this.GetControllerAt(1);
			// Child 1 must be a UI_petAptitudeTextItemNew instance for this cast to work.
			this.m_petAptitudeTextItem = (UI_petAptitudeTextItemNew)this.GetChildAt(1);
			this.m_meltQualityNum = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_bindState = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_totalGrowth = (UI_petAttriProgressBarNew)this.GetChildAt(4);
			// Child 5 has no field, so the list is read at index 6.
			this.m_attriList = (FairyGUI.GList)this.GetChildAt(6);
		}
	}
}
