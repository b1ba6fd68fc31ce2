/*
 * Lets the player pick one totem from an offered set. Show requires an AckImpactFortBuff in
 * data[0], and refreshView clears the selection and sizes the list. Each rendered card stores its
 * totem ID, and a click copies that ID into m_selectId. The confirm button sends the ID and closes
 * the window. Nothing is sent until a card with a positive ID has been clicked.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_ImpactFort;
using BrinoVex;

namespace ILGame
{
    public class ImpactFortSelectBuffWindow : UIBaseViewMode
    {
        private UI_ImpactFortSelectBuffWindow window;
        private AckImpactFortBuff m_buffList;
        /// <summary>
        /// Selected totem ID. It is -1 after each refresh and 0 for a card without config, and both
        /// values block confirmation.
        /// </summary>
        private int m_selectId = 0;

        public override string name => "ImpactFortSelectBuffWindow";
        public override string Package => "UI_ImpactFort";
        public override EUILayer UILayer => EUILayer.Top;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ImpactFortSelectBuffWindow>();
            window.m_sureBtn.onClick.Add(onClickSureBtn);
            initView();
        }

        private void initView()
        {
            window.m_buffList.onClickItem.Add(onClickBuffItem);
            window.m_buffList.itemRenderer = onRenderBuffList;
            window.m_buffList.SetVirtual();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            m_buffList = data[0] as AckImpactFortBuff;
            refreshView();
        }

        private void refreshView()
        {
            // Clearing the selection here stops a reopened window from reusing a pick made for a
            // previous offer.
            m_selectId = -1;
            window.m_buffList.numItems = m_buffList.Buffs.Count;
        }

        private void onRenderBuffList(int index, GObject cell)
        {
            if (m_buffList.Buffs.Count > index)
            {
                int id = m_buffList.Buffs[index];
                ConfigFortTotemVO vo = HotSingleton<ConfigFortTotemMgr>.Ins.getVO(id);
                if (vo != null)
                {
                    (cell as UI_BuffCardItem).icon = FGUIUtils.GetLoaderUrl(Package, vo.Image);
                    UI_BuffCardItem item = cell as UI_BuffCardItem;
                    item.m_quality.selectedIndex = vo.Quality;
                    ConfigBuffVO svo = HotSingleton<ConfigBuffMgr>.Ins.getVO(vo.TotemEffect);
                    item.m_name.text = FGUIUtils.GetStringByLangID(svo.name);
                    item.m_des.text = FGUIUtils.GetStringByLangID(svo.desc);
                    // The totem id is stored on the cell; cells with no config get id 0.
                    item.data = id;
                }
                else
                {
                    Zero.Log.ZeroError("no find ConfigFortTotemVO config +++++++++++" + id);
                    UI_BuffCardItem item = cell as UI_BuffCardItem;
                    // The card is blanked so a recycled cell in the virtual list does not keep
                    // showing the previous totem's icon and text.
                    item.icon = null;
                    item.m_name.text = string.Empty;
                    item.m_des.text = string.Empty;
                    item.data = 0;
                }
            }
        }

        void onClickBuffItem(EventContext obj)
        {
            // Reads the ID stored on the clicked card; any data that is not an int gives 0.
            m_selectId = (obj.data as UI_BuffCardItem).data is int selId ? selId : 0;
        }

        void onClickSureBtn()
        {
            // Only positive IDs are sent. Both -1 and 0 leave the window open with no request.
            if (m_selectId > 0)
            {
                HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortTotem(m_selectId);
                Singleton<WindowManager>.Instance.Close<ImpactFortSelectBuffWindow>();
            }
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
