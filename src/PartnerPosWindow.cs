/*
 * Shows a five-slot formation. Slot 0 is always the player, and slots 1 to 4 hold the partners
 * whose Position points there; each occupied slot gets a model added through AddAnimator.
 * createShowData rebuilds currentTeam from partner data, and refreshMember redraws every slot's
 * model and controller state from it. A click on a slot's select button sets selectIndex, and a
 * later click on a slot's change button sends ReqExchangeParner for the two slots involved. The
 * PartnerList_Update event reruns the whole rebuild.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Partner;
using UnityEngine;
using BrinoVex;

public class PartnerPosWindow : UIBaseViewMode
{
    /// <summary>
    /// Slot count including the player's slot 0; it sizes currentTeam, uIModels and posComps.
    /// </summary>
    const int TEAM_MEMBER_NUM = 5;

    UI_PartnerPosWindow window;

    /// <summary>
    /// One entry per slot, rebuilt on each refreshView; set to null on Close.
    /// </summary>
    ClientTeamMember[] currentTeam;

    /// <summary>
    /// Live model per slot, kept so that refreshModel can dispose it before creating a replacement.
    /// </summary>
    UIModel[] uIModels;

    UI_partnerPosComp[] posComps;

    /// <summary>
    /// Selected slot, or -1 for none; Show and a completed exchange reset it.
    /// </summary>
    int selectIndex = -1;

    public override string name
    {
        get { return "PartnerPosWindow"; }
    }

    public override string Package
    {
        get { return "UI_Partner"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();

        window = getUiWindow<UI_PartnerPosWindow>();

        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PartnerList_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PartnerList_Update, refreshView);
        
        base.RemoveListener();
    }



    void initView()
    {
        window.m_closeButton.onClick.Add(onBtnCloseClick);

        uIModels = new UIModel[TEAM_MEMBER_NUM];

        initMember();
    }

    void initMember()
    {
        posComps = new UI_partnerPosComp[TEAM_MEMBER_NUM];
        for (int i = 0; i < posComps.Length; i++)
        {
            // Per-iteration copy, so each click lambda captures its own slot rather than the
            // shared loop variable.
            int index = i;
            // Children must be named partnerModel_0 through partnerModel_4.
            posComps[i] = window.GetChild($"partnerModel_{i}") as UI_partnerPosComp;

            posComps[i].m_btnSelect.onClick.Add(() => { onPosSelect(index); });
            posComps[i].m_btnPosChange.onClick.Add(() => { onPosChangeClick(index); });
            posComps[i].m_index.selectedIndex = index;
        }
        
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        selectIndex = -1;
        refreshView();

    }

    void refreshView()
    {
        createShowData();
        refreshMember();
    }

    /// <summary>
    /// A partner's Position is used directly as an array index, so positions must lie between 1 and
    /// TEAM_MEMBER_NUM - 1; a partner at position 3 lands in posData[3]. Position 0 means not
    /// placed. Slot 0 becomes Self whatever posData holds there.
    /// </summary>
    void createShowData()
    {
        int[] posData = new int[TEAM_MEMBER_NUM];
        var partners = PartnerModel.Ins.GetUnlockPartnerList(0);
        foreach (var item in partners)
        {
            if(item.Position > 0)
            {
                posData[item.Position] = item.Id;
            }            
        }
        currentTeam = new ClientTeamMember[TEAM_MEMBER_NUM];
        for (int i = 0; i < posData.Length; i++)
        {
            if (i == 0)
                currentTeam[i] = new ClientTeamMember() { memberType = ViewTeamMemberType.Self};
            else if (posData[i] > 0)
                currentTeam[i] = new ClientTeamMember() { memberType = ViewTeamMemberType.Partner, partnerId = posData[i] };
            else
                currentTeam[i] = new ClientTeamMember() { memberType = ViewTeamMemberType.None};
        }
    }


    /// <summary>
    /// compSR page 0 marks the player slot. Other slots use page 1 when nothing is selected; once a
    /// slot above 0 is selected, they use page 2 for that slot and page 3 for the rest. A
    /// selectIndex of 0 counts as no selection here.
    /// </summary>
    void refreshMember()
    {
        if (currentTeam == null || currentTeam.Length != TEAM_MEMBER_NUM)
        {
            return;
        }
        for (int i = 0; i < TEAM_MEMBER_NUM; i++)
        {
            ClientTeamMember member = currentTeam[i];
            posComps[i].m_partnerModel.visible = member.memberType != ViewTeamMemberType.None;
            // Every slot's model is rebuilt on each call, including after a simple selection
            // click.
            refreshModel(i);
            if (member.memberType == ViewTeamMemberType.Self)
            {
                posComps[i].m_compSR.selectedIndex = 0;
            }
            else
            {
                if (selectIndex > 0)
                {
                    posComps[i].m_compSR.selectedIndex = selectIndex == i ? 2 : 3;
                }
                else
                {
                    posComps[i].m_compSR.selectedIndex = 1;
                }
            }
            
        }
    }

    void refreshModel(int index)
    {
        ClientTeamMember member = currentTeam[index];
        // An empty slot returns before disposal, so any earlier model object stays in uIModels
        // while refreshMember hides its container.
        if(member.memberType == ViewTeamMemberType.None)
        {
            return;
        }
        int modelId = 0;
        if (member.memberType == ViewTeamMemberType.Partner)
        {
            var partner = PartnerModel.Ins.GetPartner(member.partnerId);
            if (partner != null)
                modelId = partner.ConfigModel.model;
        }
        else
        {
            modelId = PlayerModel.Ins.GetPlayerAnimId();
        }

        if (uIModels[index] != null)
        {
            uIModels[index].Dispose();
            uIModels[index] = null;
        }

        // A missing partner or a zero model id leaves the slot hidden and without a model.
        if (modelId == 0)
        {
            posComps[index].m_partnerModel.visible = false;
            return;
        }

        uIModels[index] = AddAnimator((uint)modelId, posComps[index].m_partnerModel);
    }

    private void onBtnCloseClick()
    {
        Singleton<WindowManager>.Instance.Close<PartnerPosWindow>();
    }

    void onPosSelect(int index)
    {
        selectIndex = index;
        refreshMember();
        
    }

    /// <summary>
    /// Reads currentTeam[selectIndex], so a slot must be selected first. If both slots are empty,
    /// it only clears the selection. If the selected slot is empty, the target slot's partner moves
    /// into it. Otherwise the selected member moves to the target slot. Example: selected slot 2
    /// holds partner 7 and slot 4 is clicked, which sends ReqExchangeParner(7, 4).
    /// </summary>
    void onPosChangeClick(int index)
    {
        ClientTeamMember old = currentTeam[selectIndex];
        ClientTeamMember member = currentTeam[index];
        int pos = index;
        int partnerId = 0;
        if (old.memberType == ViewTeamMemberType.None && member.memberType == ViewTeamMemberType.None)
        {
            selectIndex = -1;
            refreshMember();
            return;
        }
        else if (old.memberType == ViewTeamMemberType.None)
        {
            partnerId = member.partnerId;
            pos = selectIndex;
        }
        else
        {
            partnerId = old.partnerId;
        }
        
        // The Self entry carries partnerId 0, so involving the player slot ends here without a
        // request.
        if (partnerId == 0)
            return;
        selectIndex = -1;
        ProxyMgr.Ins.partnerProxy.ReqExchangeParner( partnerId, pos);

        refreshMember();
        

        
    }

    public override void Close()
    {
        // Cleared so that refreshMember returns early until the next Show.
        currentTeam = null;
        base.Close();

    }
}
