/*
 * Wraps a head component whose only cached child, at index 0, is cast to UI_CntPetHeadMask, so
 * that type must be registered before construction.
 */
namespace UI_WorldBoss
{
	public class UI_CntPetHead : FairyGUI.GComponent
	{
		public UI_CntPetHeadMask m_head;
		public const string URL = "ui://3wn4rxy8y8k71u";

		public static UI_CntPetHead CreateInstance()
		{
			return (UI_CntPetHead)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPetHead");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_head = (UI_CntPetHeadMask)this.GetChildAt(0);
		}
	}
}
