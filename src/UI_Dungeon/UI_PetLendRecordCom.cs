/*
 * Wraps a small UI_Dungeon component. Once base.ConstructFromXML has built it, this code stores
 * controller 0 and the text fields at children 1 to 3. Child 0 is left without a field.
 */
namespace UI_Dungeon
{
	public class UI_PetLendRecordCom : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_typeCtr;
		public FairyGUI.GTextField m_petNameText;
		public FairyGUI.GTextField m_maxLevText;
		public FairyGUI.GTextField m_currentTypeText;
		public const string URL = "ui://gmqu1ewgcnxx13k";

		public static UI_PetLendRecordCom CreateInstance()
		{
			return (UI_PetLendRecordCom)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetLendRecordCom");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_typeCtr = GetControllerAt(0);
			m_petNameText = (FairyGUI.GTextField)GetChildAt(1);
			m_maxLevText = (FairyGUI.GTextField)GetChildAt(2);
			m_currentTypeText = (FairyGUI.GTextField)GetChildAt(3);
		}
	}
}
