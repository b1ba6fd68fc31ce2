/*
 * Binds petSkinButton's lock controller at index 1, a nested model component, a name text and two
 * lists. These are read from non-consecutive child positions after base construction.
 */
namespace UI_Pet
{
	public class UI_petSkinButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isLock;
		public FairyGUI.GComponent m_petModel;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GList m_StatusList;
		public FairyGUI.GList m_AttributeList;
		public const string URL = "ui://cgim7o6chizvbcs";

		public static UI_petSkinButton CreateInstance()
		{
			return (UI_petSkinButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petSkinButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isLock = this.GetControllerAt(1);
			this.m_petModel = (FairyGUI.GComponent)this.GetChildAt(2);
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(3);
			// Children 4, 5 and 7 are skipped, so the two lists are read at positions 6 and 8.
			this.m_StatusList = (FairyGUI.GList)this.GetChildAt(6);
			this.m_AttributeList = (FairyGUI.GList)this.GetChildAt(8);
		}
	}
}
