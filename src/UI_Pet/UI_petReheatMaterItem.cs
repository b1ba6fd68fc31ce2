/*
 * Wraps the petReheatMaterItem button, binding its controller at index 1, the nested item button
 * at child 0 and the count text at child 3.
 */
namespace UI_Pet
{
	public class UI_petReheatMaterItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_textCon;
		public FairyGUI.GButton m_item;
		public FairyGUI.GTextField m_num;
		public const string URL = "ui://cgim7o6crmk4bmr";

		public static UI_petReheatMaterItem CreateInstance()
		{
			return (UI_petReheatMaterItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petReheatMaterItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_textCon = this.GetControllerAt(1);
			// Children 1 and 2 get no fields; only positions 0 and 3 are read.
			this.m_item = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_num = (FairyGUI.GTextField)this.GetChildAt(3);
		}
	}
}
