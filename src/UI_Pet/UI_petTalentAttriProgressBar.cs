/*
 * petTalentAttriProgressBar subclasses GProgressBar, so the base keeps its progress behaviour
 * while this class adds controller 0 and the image at child 2.
 */
namespace UI_Pet
{
	public class UI_petTalentAttriProgressBar : FairyGUI.GProgressBar
	{
		public FairyGUI.Controller m_isMaxCon;
		public FairyGUI.GImage m_showIcon;
		public const string URL = "ui://cgim7o6cbbijbkz";

		public static UI_petTalentAttriProgressBar CreateInstance()
		{
			return (UI_petTalentAttriProgressBar)FairyGUI.UIPackage.CreateObject("UI_Pet", "petTalentAttriProgressBar");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isMaxCon = this.GetControllerAt(0);
			this.m_showIcon = (FairyGUI.GImage)this.GetChildAt(2);
		}
	}
}
