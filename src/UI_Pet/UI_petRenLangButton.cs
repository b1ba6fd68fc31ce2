/*
 * Exposes petRenLangButton's first controller, at index 0, as m_isTransfiguration; none of the
 * button's children get fields.
 */
namespace UI_Pet
{
	public class UI_petRenLangButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isTransfiguration;
		public const string URL = "ui://cgim7o6cpn4ikj";

		public static UI_petRenLangButton CreateInstance()
		{
			return (UI_petRenLangButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petRenLangButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isTransfiguration = this.GetControllerAt(0);
		}
	}
}
