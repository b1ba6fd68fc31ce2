/*
 * Shows four element bars (earth, water, fire, wind) with left and right buttons. The chosen
 * values are sent either as an item-use parameter or as a point-reset request. Init builds a
 * UIComNatureInfo over the bars on top of a BaseAttributes whose values all start at zero.
 * refreshView copies the four values from that store into fields, and the use button sends those
 * fields. Show takes either a BagItem or a NatureStrategy as its first argument, and the use
 * button checks the item first.
 */
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using FairyGUI;
using UI_Bag;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class NatureAttrSettingWindow : UIWindowBase
    {
        private UI_NatureAttrSettingWindow window;
        private Item m_item;
        /// <summary>
        /// Set only when Show receives a NatureStrategy; used for the point-reset branch of
        /// onClickUseBtn.
        /// </summary>
        private NatureStrategy m_nature;

        private int m_curSelectAttrId = 0;
        private GComponent m_bar_earth;
        private GComponent m_bar_water;
        private GComponent m_bar_fire;
        private GComponent m_bar_wind;
        private GComponent m_btn_earth_l;
        private GComponent m_btn_earth_r;
        private GComponent m_btn_fire_l;
        private GComponent m_btn_fire_r;
        private GComponent m_btn_water_l;
        private GComponent m_btn_water_r;
        private GComponent m_btn_wind_l;
        private GComponent m_btn_wind_r;
        private GTextField m_txt_nature_point;
        /// <summary>
        /// Shared attribute store. mAttNature is built over it, so the values set on the bars are
        /// read back from here.
        /// </summary>
        private BaseAttributes mAttParams;
        private UIComNatureInfo mAttNature;
        private UI_ComNatureInfoSetting mSetting;

        /// <summary>
        /// Copies of the element values taken by refreshView. The use button sends these, not live
        /// reads from mAttParams.
        /// </summary>
        private int earth_att = 0;
        private int water_att = 0;
        private int fire_att = 0;
        private int wind_att = 0;
        
        public override string name => "NatureAttrSettingWindow";
        public override string Package => "UI_Bag";
        public override EUILayer UILayer => EUILayer.Top;

        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        /// <summary>
        /// 依赖包列表，如果填写则打开该窗口前会强行加载这个列表中的包
        /// </summary>
        public override List<string> DependPackageList {
            get {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_NatureAttrSettingWindow>();
            window.m_cacelBtn.onClick.Add(onClickCloseBtn);
            window.m_useBtn.onClick.Add(onClickUseBtn);
            mSetting = window.m_Attrview;
            {

                // Caches the setting component's bars and buttons into fields so they can be
                // passed to UIComNatureInfo.
                var baseComp = mSetting;

                m_bar_earth = baseComp.m_bar_earth;
                m_bar_water = baseComp.m_bar_water;
                m_bar_fire = baseComp.m_bar_fire;
                m_bar_wind = baseComp.m_bar_wind;
                m_btn_earth_l = baseComp.m_btn_earth_l;
                m_btn_earth_r = baseComp.m_btn_earth_r;
                m_btn_fire_l = baseComp.m_btn_fire_l;
                m_btn_fire_r = baseComp.m_btn_fire_r;
                m_btn_water_l = baseComp.m_btn_water_l;
                m_btn_water_r = baseComp.m_btn_water_r;
                m_btn_wind_l = baseComp.m_btn_wind_l;
                m_btn_wind_r = baseComp.m_btn_wind_r;
                // The point label comes from the window itself, not from the setting component.
                m_txt_nature_point = window.m_point;

            }
            var params2 = new BaseAttriParams()
            {
                dex = 0,
                str = 0,
                vit = 0,
                tgh = 0,
                earth = 0,
                fire = 0,
                water = 0,
                wind = 0
            };
            // All eight base and element values start at zero.
            this.mAttParams = new BaseAttributes(params2, 20, 10);

            // Binds the bars, their buttons, the point label and mAttParams into one controller.
            this.mAttNature = new UIComNatureInfo(m_bar_earth, m_bar_water, m_bar_fire, m_bar_wind, m_btn_earth_l, m_btn_earth_r, m_btn_fire_l, m_btn_fire_r, m_btn_water_l, m_btn_water_r, m_btn_wind_l, m_btn_wind_r, m_txt_nature_point, mAttParams);

            // The close button and the cancel button both close the window.
            window.m_closeBtn.onClick.Add(onClickCloseBtn);
        }

        public override void AddListener()
        {
            base.AddListener();
            // Re-reads the element values whenever the role's nature attributes are updated.
            EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_NATUREATTRIS,refreshView);
        }


        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_NATUREATTRIS,refreshView);
            base.RemoveListener();
        }


        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                // If data[0] is neither type, neither field is assigned.
                if (data[0] is BagItem)
                {
                    m_item = data[0] as BagItem;
                } else if (data[0] is NatureStrategy)
                {
                    m_nature = data[0] as NatureStrategy;
                }

                // Takes the first snapshot of the element values; the role update event refreshes
                // it later.
                refreshView();
            }
        }

        private void refreshView()
        {
            // Only reads values from mAttParams into the fields; it does not push anything back to
            // the bars.
            earth_att = mAttParams.GetAttriByType(ConfigDefinitionVO.earth);
            water_att = mAttParams.GetAttriByType(ConfigDefinitionVO.water);
            fire_att = mAttParams.GetAttriByType(ConfigDefinitionVO.fire);
            wind_att = mAttParams.GetAttriByType(ConfigDefinitionVO.wind);
        }

        private void onClickUseBtn()
        {
            if (m_item != null)
            {
                // Item branch: uses one of the item, with the four element values carried in
                // ItemUseParam.
                var useParam = new ProtoVO.ItemUseParam();
                useParam.Earth = earth_att;
                useParam.Water = water_att;
                useParam.Fire = fire_att;
                useParam.Wind = wind_att;
                ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, 0, useParam);
            } else if (m_nature != null)
            {
                // change[0] is looked up as an item config for its icon, and change[1] is passed
                // to the confirm window with it.
                var changeObj = ConfigItemMgr.Ins.getVO(m_nature.config.change[0]);
                TipsMgr.Ins.OpenNoticeConfirmWindow(101005,() =>
                {
                    // Argument order is earth, water, wind, fire, which differs from the field
                    // order; keep it when editing.
                    ProxyMgr.Ins.loginProxy.ReqSxPoint(m_nature.serverUseId,2, earth_att, water_att, wind_att,
                        fire_att);
                },null,m_nature.config.change[1], changeObj.icon);
            }
                  
            // The window closes at once in both branches. The reset request is sent only if the
            // player confirms.
            onClickCloseBtn();
        }

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<NatureAttrSettingWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
