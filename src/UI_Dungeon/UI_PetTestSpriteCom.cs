/*
 * Wraps one text field at child 0, bound after base.ConstructFromXML. UI_PetTestPage holds this
 * component at its child 10.
 */
namespace UI_Dungeon
{
	public class UI_PetTestSpriteCom : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_spiritNameText;
		public const string URL = "ui://gmqu1ewgaa5n13r";

		public static UI_PetTestSpriteCom CreateInstance()
		{
			return (UI_PetTestSpriteCom)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetTestSpriteCom");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_spiritNameText = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
