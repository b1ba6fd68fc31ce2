/*
 * Exposes the petMeltBackTitle label's first controller and the graph at child position 1, both
 * looked up by index after the base XML construction has created them.
 */
namespace UI_Pet
{
	public class UI_petMeltBackTitle : FairyGUI.GLabel
	{
		public FairyGUI.Controller m_petMeltBackShow;
		public FairyGUI.GGraph m_tiaoKuang;
		public const string URL = "ui://cgim7o6c5lzpb4";

		public static UI_petMeltBackTitle CreateInstance()
		{
			return (UI_petMeltBackTitle)FairyGUI.UIPackage.CreateObject("UI_Pet", "petMeltBackTitle");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_petMeltBackShow = this.GetControllerAt(0);
			this.m_tiaoKuang = (FairyGUI.GGraph)this.GetChildAt(1);
		}
	}
}
