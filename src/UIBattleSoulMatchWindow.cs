using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_SoulBattle;
using UnityEngine;
using Zero;
using BrinoVex;
using FairyGUI;

public class UIBattleSoulMatchWindow : UIBaseViewMode
{
    private List<ConfigRoleModelVO> roleModelVOs = new List<ConfigRoleModelVO>();

    private FixedTimer timer2;
    private int timer2Count;
    private HeadButton rightHeadButton;
    
    public override string name => "UIBattleSoulMatchWindow";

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
    private UI_UIBattleSoulMatchWindow window { get; set; }
    
    public override void Init()
    {
        window = getUiWindow<UI_UIBattleSoulMatchWindow>();
        roleModelVOs = HotSingleton<ConfigRoleModelMgr>.Ins.GetAllCfg();
        new HeadButton(window.m_left_head,HotSingleton<PlayerModel>.Ins.PlayerData);
        rightHeadButton = new HeadButton(window.m_right_head);
        window.m_left_name.text = HotSingleton<PlayerModel>.Ins.PlayerData.RoleName;
        window.m_btn_cancel.onClick.Add(() =>
        {
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetMatchCancel();
            Singleton<WindowManager>.Instance.Close<UIBattleSoulMatchWindow>();
        });
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (timer2 == null) {
            timer2 = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.2f,Time2DownCallBack);
        }
    }

    private void Time2DownCallBack(FixedTimer obj)
    {
        if (timer2Count >= roleModelVOs.Count - 1)
        {
            timer2Count = 1;
        }
        else
        {
            timer2Count++;
        }
        ConfigRoleModelVO _roleModelVO = roleModelVOs[timer2Count];
        rightHeadButton.Update(_roleModelVO.id,_roleModelVO.eye[1],_roleModelVO.mouth[1],
            _roleModelVO.nose[1],5, 0);
    }
    
    
    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Close()
    {
        base.Close();
        if(timer2 != null) {
            timer2.Stop();
            timer2 = null;
        }
    }
}
