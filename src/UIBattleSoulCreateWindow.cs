using System;
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UI_CreateRole;
using UI_Public;
using UI_SoulBattle;
using UnityEngine;
using Random = UnityEngine.Random;
using BrinoVex;
using FairyGUI;
using UI_Pet;

public class UIBattleSoulCreateWindow : UIBaseViewMode
    {
        private UI_UIBattleSoulCreateWindow window;
        
        private UIComPowerInfo mUIComPowerInfo;
        private UIComNatureInfo mUIComNatureInfo;
        
        private BaseAttributes mBaseAttributes;
        
        public override string name => "UIBattleSoulCreateWindow";

        public override string Package => "UI_SoulBattle";

        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>
                {
                    "UI_Public",
                    "UI_CreateRole"
                };
            }
        }

        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        
        public override void Init()
        {
            base.Init();
            
            window = getUiWindow<UI_UIBattleSoulCreateWindow>();
            
            BaseAttriParams baseAttriParams = new BaseAttriParams();
            baseAttriParams.dex = (ConfigMainlineBattleSoulVO.InitialDot - 1) / 4;
            baseAttriParams.str = (ConfigMainlineBattleSoulVO.InitialDot - 1) / 4 + 1;
            baseAttriParams.vit = (ConfigMainlineBattleSoulVO.InitialDot - 1) / 4;
            baseAttriParams.tgh = (ConfigMainlineBattleSoulVO.InitialDot - 1) / 4;
            
            baseAttriParams.earth = 10;
            baseAttriParams.fire = 0;
            baseAttriParams.water = 0;
            baseAttriParams.wind = 0;
            
            mBaseAttributes = new BaseAttributes(baseAttriParams, ConfigMainlineBattleSoulVO.InitialDot,
                10);
            
            
            mUIComPowerInfo = new UIComPowerInfo(window.m_ctn_power_info, mBaseAttributes);
            mUIComNatureInfo = new UIComNatureInfo(window.m_ctn_nature_info, mBaseAttributes);
            window.m_ctn_power_info.GetChild("btn_dex_l").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_dex_r").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_str_l").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_str_r").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_tgh_l").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_tgh_r").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_vit_l").onClick.Add(_SetPlayerInfo);
            window.m_ctn_power_info.GetChild("btn_vit_r").onClick.Add(_SetPlayerInfo);

            window.m_list_info.GetChildAt(0).text = "0";
            window.m_list_info.GetChildAt(2).text = "0";
            window.m_list_info.GetChildAt(1).text = "0";
            window.m_list_info.GetChildAt(3).text = "0";
            
            AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(),window.m_model);
            
            window.m_btn_req.onClick.Add(() =>
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(170014,ReqCreateRole);
            });  
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            mUIComPowerInfo.show(mBaseAttributes);
            mUIComNatureInfo.show(mBaseAttributes);
            _SetPlayerInfo();
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<SoulPageData>(EventID.SOULWARPAge_Update,_OnSoulWarPageUpdate);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener<SoulPageData>(EventID.SOULWARPAge_Update,_OnSoulWarPageUpdate);
        }

        private void ReqCreateRole()
        {
            if (mBaseAttributes.TotalPointLeft > 0 || mBaseAttributes.TotalNaturePointLeft > 0)
            {
                TipsMgr.Ins.ShowTips("还有属性点未分配");
                return;
            }
            int[] playerProp = {
                mBaseAttributes.GetAttriByType(ConfigDefinitionVO.vit), mBaseAttributes.GetAttriByType(ConfigDefinitionVO.str),
                mBaseAttributes.GetAttriByType(ConfigDefinitionVO.tgh), mBaseAttributes.GetAttriByType(ConfigDefinitionVO.dex),
                mBaseAttributes.GetAttriByType(ConfigDefinitionVO.earth),
                mBaseAttributes.GetAttriByType(ConfigDefinitionVO.water), mBaseAttributes.GetAttriByType(ConfigDefinitionVO.fire),
                mBaseAttributes.GetAttriByType(ConfigDefinitionVO.wind)
            };
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulAddPoint(playerProp);
        }

        private void _OnSoulWarPageUpdate(SoulPageData data)
        {
            if (data.status == 2)
            {
                Singleton<WindowManager>.Instance.Close<UIBattleSoulCreateWindow>();
            }
        }

        private void _SetPlayerInfo()
        {
            int vit = mBaseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
            int str = mBaseAttributes.GetAttriByType(ConfigDefinitionVO.str);
            int dex = mBaseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
            int tgh = mBaseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);
            int hp = Utils.GetHp(vit, str, tgh, dex);
            int defense = Utils.GetDef(vit, str, tgh, dex);
            int attack = Utils.GetAttack(vit, str, tgh, dex);
            int quick = Utils.GetQuick(vit, str, tgh, dex);
            window.m_list_info.GetChildAt(0).text = hp.ToString();
            window.m_list_info.GetChildAt(2).text = defense.ToString();
            window.m_list_info.GetChildAt(1).text = attack.ToString();
            window.m_list_info.GetChildAt(3).text = quick.ToString();
        }
    }
