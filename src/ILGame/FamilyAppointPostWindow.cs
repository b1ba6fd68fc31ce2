/*
 * Lets the player pick a post to give to one family member. Show stores the member passed in
 * data[0]. It then asks ConfigClanJobMgr for the posts allowed at the local player's own family
 * position and sets the list length to that count. That makes postListRneder fill each row with
 * the localized post name and its ConfigClanJobVO. Clicking a row stores that post. Confirm sends
 * the member's RoleId and the post's id through familyProxy and closes the window, but only once
 * both a member and a post are set.
 */
using System.Collections.Generic;
using UI_Family;
using BrinoVex;

namespace ILGame
{
    /// <summary> 家族 - 任命职务窗口 </summary>
    public class FamilyAppointPostWindow : UIBaseViewMode
    {
        public override string name => nameof(FamilyAppointPostWindow);
        public override string Package => ILUIPackageName.UI_Family;
        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>() { "UI_Public" };
            }
        }
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        private UI_FamilyAppointPostWindow window;
        private ProtoVO.PBFamilyMember nowSelectData; // 选中的角色数据
        private List<ConfigClanJobVO> clanJobVo; // 该家族该玩家能任命的职务
        /// <summary>
        /// Set only by a row click.
        /// </summary>
        private ConfigClanJobVO configClan; // 选中的职务


        public override void Init()
        {
            window = getUiWindow<UI_FamilyAppointPostWindow>();
            window.m_cancelButton.onClick.Add(closeButtonClick);
            window.m_postList.itemRenderer = postListRneder;
            window.m_confirmButton.onClick.Add(confirmButtonClick);
        }

        /// <summary> 确认按钮 </summary>
        private void confirmButtonClick()
        {
            // Without a chosen post or member the click does nothing and the window stays open.
            if (configClan != null && nowSelectData != null)
            {
                HotSingleton<ProxyMgr>.Ins.familyProxy.ReqAppointFamilyPosition(nowSelectData.PlayerInfo.RoleId, configClan.id);
                closeButtonClick();
            }
        }

        /// <summary> 职务列表渲染 </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        private void postListRneder(int index, FairyGUI.GObject obj)
        {
            var itemUI = obj as UI_Family.UI_postItem;
            if (index < clanJobVo.Count)
            {
                var postData = clanJobVo[index];
                itemUI.m_postName.text = FGUIUtils.FormatStringByLangID(postData.name);
                // The row's data carries the post so that the click handler can read it back.
                itemUI.data = postData;
            }
            itemUI.onClick.Add(postListRnederClick);
        }

        /// <summary> 点击选中职务 </summary>
        /// <param name="obj"></param>
        private void postListRnederClick(FairyGUI.EventContext obj)
        {
            // A row whose data is not a ConfigClanJobVO sets configClan to null, since the cast
            // uses as.
            var data = (obj.sender as FairyGUI.GObject).data as ConfigClanJobVO;
            configClan = data;
        }
        public void UpdateView()
        {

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
            // A missing or wrong-type data[0] keeps the member from an earlier Show.
            if (data.Length > 0 && data[0] is ProtoVO.PBFamilyMember)
            {
                nowSelectData = (data[0] as ProtoVO.PBFamilyMember);
            }
            // The post list depends on the local player's position, not on the member being
            // appointed.
            clanJobVo = HotSingleton<ConfigClanJobMgr>.Ins.getNowFamilyAppointPostList(HotSingleton<FamilyMoedl>.Ins.getFamilyPosition(HotSingleton<PlayerModel>.Ins.PlayerData.RoleId));
            // Setting numItems triggers postListRneder for the rows, so clanJobVo has to be
            // assigned first.
            window.m_postList.numItems = clanJobVo.Count;
            UpdateView();
          

        }

        #region 按钮事件
        private void closeButtonClick()
        {
            Singleton<WindowManager>.Instance.Close<FamilyAppointPostWindow>();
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
