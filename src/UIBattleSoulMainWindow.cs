using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_SoulBattle;
using BrinoVex;

public class SoulPageData
    {
        // 0 未开始，1 进行中，2 已结束
        public int status { get; set; }
        public int selectPhase { get; set; }
        // 10 等待选择装备，20 等待选择骑乘，30 等待进入野外，40 等待战斗
        public int process { get; set; }
        // 0 胜利，1 失败
        public int battleState { get; set; }
        public EquipItemInfo[] equipList { get; set; }
        public int[] petConfigIdList { get; set; }

        public SoulPageData(int _status,int _selectPhase,EquipItemInfo[] _equipList,int[] _petConfigIdList,int _process,int _battleState)
        {
            status = _status;
            selectPhase = _selectPhase;
            equipList = _equipList;
            petConfigIdList = _petConfigIdList;
            process = _process;
            battleState = _battleState;
        }
    }
    

    public class UIBattleSoulMainWindow : UIBaseViewMode
    {
        private UI_UISoulBattleMainWindow window;
        private SoulPageData _soulPageData;
        ConfigBattleSoulFlowVO _battleSoulFlow = new ConfigBattleSoulFlowVO();
        private List<SoulReportInfo> _soulReportInfos;
        
        public override string name => "UISoulBattleMainWindow";

        public override string Package => "UI_SoulBattle";

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        
        public override void Init()
        {
            window = getUiWindow<UI_UISoulBattleMainWindow>();
            window.m_list_progress.itemRenderer = _ItemRenderer;
            window.m_closeBtn.onClick.Add(_CloseWindow);
            window.m_tipsButton.onClick.Add(_OpenTips);
            window.m_btn_abandon.onClick.Add(() =>
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(170010, ()=>
                {
                    HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulAbandon();
                });
            });
            window.m_btn_match.onClick.Add(() =>
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetMatch();
            });
            window.m_btn_equip.onClick.Add(() =>
            {
                Singleton<WindowManager>.Instance.Open<UIBattleSoulBagWindow>();
            });
            window.m_btn_pet.onClick.Add(() =>
            {
                Singleton<WindowManager>.Instance.Open<UIBattleSoulAttributeWindow>();
            });
            window.m_btn_showTips.onClick.Add(() =>
            {
                window.m_c1.selectedIndex = window.m_c1.selectedIndex == 0 ? 1 : 0;
                if (window.m_c1.selectedIndex == 1)
                {
                    // 请求战报
                    HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulReport();
                }
            });
            window.m_btn_join.onClick.Add(() =>
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(170009, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulJoin();
                },null,200);
            });
            window.m_show.selectedIndex = 1;
        }
        public override void Show(params object[] data)
        {
            base.Show(data);
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPage();
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
        }
        
        public override void AddListener()
        {
            EventDispatcher.AddEventListener<SoulPageData>(EventID.SOULWARPAge_Update,_OnSoulWarPageUpdate);
            EventDispatcher.AddEventListener<AckSoulReport>(EventID.SOULWARReport_Update,_RefreshReport);
            EventDispatcher.AddEventListener<int>(EventID.SOULMATCHSTATE_Update,_OnSoulMatchStateUpdate);
            base.AddListener();
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<SoulPageData>(EventID.SOULWARPAge_Update,_OnSoulWarPageUpdate);
            EventDispatcher.RemoveEventListener<AckSoulReport>(EventID.SOULWARReport_Update,_RefreshReport);
            EventDispatcher.RemoveEventListener<int>(EventID.SOULMATCHSTATE_Update,_OnSoulMatchStateUpdate);
            base.RemoveListener();
        }

        private void _OnSoulWarPageUpdate(SoulPageData _data)
        {
            _soulPageData = _data;
            if (_soulPageData.status == 0)
            {
                window.m_state.selectedIndex = 0;
            }
            else if (_soulPageData.status == 1)
            {
                window.m_state.selectedIndex = 1;
                _battleSoulFlow = ConfigBattleSoulFlowMgr.Ins.getVO(_soulPageData.selectPhase);
                if (_battleSoulFlow.type == 1)
                {
                    // 选择装备
                    if(Singleton<WindowManager>.Instance.IsOpenWindow("UIBattleSoulEquipWindow"))
                    {
                        var window = Singleton<WindowManager>.Instance.GetWindow<UIBattleSoulEquipWindow>();
                        window.Show(_soulPageData.equipList, _soulPageData.process);
                    }
                    else
                    {
                        Singleton<WindowManager>.Instance.Open<UIBattleSoulEquipWindow>(_soulPageData.equipList, _soulPageData.process);
                    }
                }
                else if (_battleSoulFlow.type == 2)
                {
                    //选择骑乘
                    if (Singleton<WindowManager>.Instance.IsOpenWindow("UIBattleSoulSelectRiderWindow"))
                    {
                        var window = Singleton<WindowManager>.Instance.GetWindow<UIBattleSoulSelectRiderWindow>();
                        window.Show(_soulPageData.petConfigIdList, _soulPageData.selectPhase, _soulPageData.process);
                    }
                    else
                    {
                        Singleton<WindowManager>.Instance.Open<UIBattleSoulSelectRiderWindow>(_soulPageData.petConfigIdList, _soulPageData.selectPhase, _soulPageData.process);
                    }
                }
                else
                {
                    // 弹创建属性窗口
                    Singleton<WindowManager>.Instance.Open<UIBattleSoulCreateWindow>();
                }
            }
            else if(_soulPageData.status == 2)
            {
                window.m_state.selectedIndex = 1;
            }
            window.m_list_progress.numItems = ConfigMainlineBattleSoulVO.WinStreak;
        }

        private void _OnSoulMatchStateUpdate(int state)
        {
            if (state == 0)
            {
                Singleton<WindowManager>.Instance.Close<UIBattleSoulMatchWindow>();
                Singleton<WindowManager>.Instance.Close<UIBattleSoulMainWindow>();
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<UIBattleSoulMatchWindow>();
            }
        }

        private void _ItemRenderer(int index, GObject obj)
        {
            if (window.m_state.selectedIndex == 1)
            {
                if (index < _soulPageData.process)
                {
                    obj.asCom.GetController("c1").selectedIndex = 1;
                }
                else
                {
                    obj.asCom.GetController("c1").selectedIndex = 0;
                }  
            }
            else
            {
                obj.asCom.GetController("c1").selectedIndex = 0;
            }
        }
        
        private void _RefreshReport(AckSoulReport _data)
        {
            _soulReportInfos = _data.ReportList.ToArray().ToList();
            window.m_list_report.itemRenderer = _ItemRendererReport;
            window.m_list_report.numItems = _soulReportInfos.Count;
        }
        
        private void _ItemRendererReport(int index, GObject obj)
        {
            obj.asCom.GetChild("title").asTextField.SetVar("count",_soulReportInfos[index].Process.ToString())
                .SetVar("win",_soulReportInfos[index].Winer)
                .SetVar("lose",_soulReportInfos[index].Loser).FlushVars();
        }
        

        private void _CloseWindow()
        {       
            Singleton<WindowManager>.Instance.Close<UIBattleSoulMainWindow>();
        }

        private void _OpenTips()
        {
            TipsMgr.Ins.OpenPopup(73, PopupViewType.HelpTips, TipsType.NormalItem);
        }
    }
