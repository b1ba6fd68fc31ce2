/*
 * Binds the CollectionShopNewRanSomView component of UI_Shop: an ownership controller and the pet
 * list. FairyGUI calls the override after building the object from the package.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the CollectionShopNewRanSomView component of UI_Shop.
    /// </summary>
    public class UI_CollectionShopNewRanSomView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isownCon;
        public FairyGUI.GList m_petList;
        public const string URL = "ui://u7shq2pan0h99";

        public static UI_CollectionShopNewRanSomView CreateInstance()
        {
            return (UI_CollectionShopNewRanSomView)FairyGUI.UIPackage.CreateObject("UI_Shop", "CollectionShopNewRanSomView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isownCon = GetControllerAt(0);
            // The list is child 0; the controller at index 0 is counted separately.
            m_petList = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
