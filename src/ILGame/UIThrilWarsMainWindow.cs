/*
 * Sets up a small help window from the UI_ThrillWars package that needs only the public package
 * and uses the Normal live model. Init binds the close button and the tips button.
 */
using UI_ThrillWars;

namespace ILGame
{
    public class UIThrilWarsMainWindow : UIBaseViewMode
    {
        private UI_UIThrilWarsMainWindow window;

        public override string name
        {
            get { return "UIThrilWarsMainWindow"; }
        }

        public override string Package
        {
            get { return "UI_ThrillWars"; }
        }

        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                list.Add(FGUIUtils.UI_Public);
                return list;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            window = getUiWindow<UI_UIThrilWarsMainWindow>();
            window.m_closeBtn.onClick.Add(CloseWindow);
            window.m_tipsButton.onClick.Add(OpenTips);
        }


        private void CloseWindow()
        {
            // Closes through WindowManager by type, not by calling Close on this instance.
            Singleton<WindowManager>.Instance.Close<UIThrilWarsMainWindow>();
        }

        private void OpenTips()
        {
            // Opens help popup entry 74 as HelpTips.
            TipsMgr.Ins.OpenPopup(74, PopupViewType.HelpTips, TipsType.NormalItem);
        }
    }
}
