/*
 * Shows a localized text in an input field and offers close and copy buttons. Every Show refills
 * the field from language ID 1000021. The copy button puts the string for language ID 1000022 on
 * the system clipboard and then shows a language tip.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_ExclusiveVip;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ExclusiveVipWindow : UIBaseViewMode
    {
        public override string name => nameof(ExclusiveVipWindow);
        public override string Package => ILUIPackageName.UI_ExclusiveVip;
        public override EUILayer UILayer => EUILayer.Middle;
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>() { "UI_Public" };
            }
        }
        private UI_ExclusiveVipWindow window;
        public override void Init()
        {
            window = getUiWindow<UI_ExclusiveVipWindow>();
            window.m_btnClose.onClick.Add(() =>
            {
                Singleton<WindowManager>.Instance.Close<ExclusiveVipWindow>();
            });
            window.m_BtnCopy.onClick.Add(() =>
            {
                // Copies the localized string, not the field's text, so edits to m_Input do not
                // change what is copied.
                GUIUtility.systemCopyBuffer = FGUIUtils.GetStringByLangID(1000022);
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520499);
            });
        }

        ActivityType m_activityType;

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Refilled on each Show, so anything typed earlier is replaced.
            window.m_Input.text = FGUIUtils.GetStringByLangID(1000021);

        }
    }
}
