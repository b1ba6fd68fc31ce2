/*
 * Wraps a description component; ConstructFromXML caches the text field at child index 1, and
 * CreateInstance casts the object built from the package.
 */
namespace UI_WorldBoss
{
	public class UI_CntDesc1 : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_txt_content;
		public const string URL = "ui://3wn4rxy8y8k71r";

		public static UI_CntDesc1 CreateInstance()
		{
			return (UI_CntDesc1)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntDesc1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_txt_content = (FairyGUI.GTextField)this.GetChildAt(1);
		}
	}
}
