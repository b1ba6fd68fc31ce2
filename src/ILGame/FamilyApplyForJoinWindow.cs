/*
 * Sends a request to join a family, along with a typed reason. Show stores the family ID passed as
 * an int in data[0]. The confirm button sends that ID and the text of m_excuseText through
 * familyProxy, then closes the window. While the ID is 0 the button does nothing.
 */
using System.Collections.Generic;
using UI_Family;
using BrinoVex;


namespace ILGame
{
    /// <summary> 家族 - 响应邀请/申请加入 </summary>
    public class FamilyApplyForJoinWindow : UIBaseViewMode
    {
        public override string name => nameof(FamilyApplyForJoinWindow);
        public override string Package => ILUIPackageName.UI_Family;
        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>() { "UI_Public" };
            }
        }
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;


        private UI_FamilyApplyForJoinWindow window;
        /// <summary>
        /// Family ID to apply to; 0 means none has been given. It keeps its value between Show
        /// calls unless a new int is passed.
        /// </summary>
        private int info;
        public override void Init()
        {
            window = getUiWindow<UI_FamilyApplyForJoinWindow>();
            window.m_closeButton.onClick.Add(closeButtonClick);
            window.m_sponsorImpeachButton.onClick.Add(sponsorImpeachButtonClick);
        }


        public void UpdateView()
        {
        }

        private void sponsorImpeachButtonClick()
        {
            // A zero ID skips both the request and the close, so the window stays open.
            if (info != 0)
            {
                // The reason is sent exactly as typed, empty text included.
                HotSingleton<ProxyMgr>.Ins.familyProxy.ReqApplyJoinFamily(info, window.m_excuseText.text);
                closeButtonClick();
            }
        }


        /// <summary> 添加事件监听 </summary>
        public override void AddListener()
        {
            base.AddListener();
        }

        /// <summary> 移除事件监听 </summary>
        public override void RemoveListener()
        {
            base.RemoveListener();
        }


        /// <summary> 显示 </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
            
            // data[0] is read only when the array has an element; a value that is missing or
            // not an int keeps the earlier ID.
            if (data != null && data.Length > 0 && data[0] is int)
                info = (int)data[0];
            UpdateView();
            

        }

        #region 按钮事件
        private void closeButtonClick()
        {
            // Closing goes through WindowManager, which handles the window's teardown.
            Singleton<WindowManager>.Instance.Close<FamilyApplyForJoinWindow>();
        }

     
        #endregion

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary> 关闭 </summary>
        public override void Close()
        {
            base.Close();
        }
    }
}
