/*
 * Displays the result of a family elite monster battle as a window in the UI_Family package. Show
 * takes the battle result from its first argument and fills the boss name, head, quality and HP
 * bar from two config lookups. It also sizes the player list, whose renderer fills one row per
 * damage entry and adds each row's damage to myDamage. Tapping the touch area closes the window
 * through the window manager.
 */
using System.Collections.Generic;
using Zero;
using BrinoVex;
using ILGame;
using UnityEngine;
using FairyGUI;

public class FamilyBossNewOverWindow : UIBaseViewMode
{
    UI_Family.UI_FamilyBossNewOverWindow window;
    ProtoVO.AckFamilyEliteMonsterBattleResult battleResult;
    /// <summary>
    /// Running total of row damage. It is reset at each Show and added to by playerListRenderer.
    /// </summary>
    int myDamage;

    public override string name
    {
        get
        {
            return "FamilyBossNewOverWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Family";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {
        window = getUiWindow<UI_Family.UI_FamilyBossNewOverWindow>();
        window.m_touch.onClick.Add(closeButtonClick);
        window.m_playerList.itemRenderer = playerListRenderer;

        window.m_timeText.visible = false;
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // With no data, nothing is reset or filled, so the window keeps what the last Show wrote.
        if(data != null && data.Length > 0)
        {
            myDamage = 0;
            battleResult = data[0] as ProtoVO.AckFamilyEliteMonsterBattleResult;
            // Setting numItems runs playerListRenderer for the rows it creates, which adds to
            // myDamage. So this must come before the boss damage text is written below.
            window.m_playerList.numItems = battleResult.DamageOutput.Count;
            var monsterVO = ConfigFamilyEliteMonsterMgr.Ins.getVO(battleResult.MonsterInfo.ConfigId);
            if(monsterVO != null)
            {
                // Shown as a negative, e.g. rows dealing 300 and 200 give "-500".
                window.m_bossDmage.text = "-" + myDamage.ToString();
                var bossVO = ConfigMissionEnemyMgr.Ins.getVO(monsterVO.monserteId);
                if(bossVO != null)
                {
                    window.m_bossName.text = bossVO.name.FormatStringByLangID();

                    var bossHead = window.m_bossHead as UI_Public.UI_PetHendShow;
                    bossHead.m_showPetHeadCon.selectedIndex = 1;
                    bossHead.m_qualityCon.selectedIndex = bossVO.petQuality;
                    bossHead.icon = FGUIUtils.GetLoaderUrl("UI_Public", bossVO.icon_pethead);
                }
                window.m_bossHpBar.max = battleResult.MonsterInfo.MaxHp;
                window.m_bossHpBar.value = battleResult.MonsterInfo.Hp;
            }
        }
    }

    void timeDownCallBack(FixedTimer timer)
    {
    }

    void playerListRenderer(int index, GObject obj)
    {
        var item = obj as UI_Family.UI_familybossDmageResultItem;
        var info = battleResult.DamageOutput[index];
        item.m_name.text = info.PlayerInfo.RoleName;
        item.m_dmage1.text = info.Damage.ToString();
        item.m_dmage2.text = info.LastHistoryHighestDamage.ToString();
        var ownhead = new ILGame.HeadButton(item.m_head, info.PlayerInfo);
        // Index 1 marks the row belonging to the local player, matched by role id.
        item.m_isMeCon.selectedIndex = info.PlayerInfo.RoleId == PlayerModel.Ins.PlayerData.RoleId ? 1 : 0;

        // Index 1 only when this battle strictly beat the previous best: 500 against 400 gives 1,
        // while 400 against 400 gives 0.
        item.m_isAddCon.selectedIndex = info.Damage > info.LastHistoryHighestDamage ? 1 : 0;
        myDamage += info.Damage;
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyBossNewOverWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }

    void clearTimer()
    {
    }
}
