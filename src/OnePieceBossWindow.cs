/*
 * Shows the list of active bosses with their map, position, elements, model and a time bar,
 * together with a text log of player records and a fixed reward list. updateData receives each
 * server list, either from Show or from the update event. It records the server time at arrival so
 * that remaining times can be worked out locally. A single repeating timer then moves the time
 * bars of the rendered boss buttons every second. Clicking a position text auto-moves the player
 * to that boss.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UI_Public;
using UI_DragonTideActivity;
using ILGame;
using BrinoVex;
using Zero;

public class OnePieceBossWindow : ILGame.UIBaseViewMode
{
    private UI_OnePieceBossWindow window; //自动生成的视图
    private UI_BossView bossView;
    private ProtoVO.AckLuckyCashBossList cashBossList;

    /// <summary>
    /// Server time at which the current boss list arrived. Each boss's remaining time is reduced by
    /// the seconds passed since then.
    /// </summary>
    private int updateTime;

    // 计时器
    private FixedTimer m_timer;

    #region override

    public override string name
    {
        get { return "OnePieceBossWindow"; }
    }

    public override string Package
    {
        get { return "UI_DragonTideActivity"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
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

    #endregion


    public override void Init()
    {
        window = getUiWindow<UI_OnePieceBossWindow>();
        bossView = window.m_bossView;
        bossView.m_bossList.itemRenderer = bossListRenderer; //初始化Item,设置到itemRender = 类注册的方法中
        bossView.m_bossList.SetVirtual();

        window.m_rewardList.itemRenderer = rewardListListRenderer;
        //关闭按钮事件
        window.m_Bg.GetChild("closeButton").onClick.Add(CloseView);

        window.m_des.text=730218.FormatStringByLangID();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0)
        {
            updateData(data[0] as ProtoVO.AckLuckyCashBossList);
        }
        //设置没关显示奖励的个数
        window.m_rewardList.numItems = ILGame.ConfigAllControlVO.ShuiGuoBOSSReward.Length / 3;
    }

    private void updateData(ProtoVO.AckLuckyCashBossList info)
    {
        updateTime = ZeroTimerManager.Ins.ServerTime;

        cashBossList = info;
        bossView.m_bossList.numItems = info.BossList.Count;

        window.m_isNullList.selectedIndex = info.BossList.Count == 0 ? 0 : 1;
        // The timer is started only once, when the first non-empty list arrives. Later updates
        // keep using the same timer until Close stops it.
        if (info.BossList.Count > 0 && m_timer == null)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, TimeOutCallBack);
        }
        //拼装排行榜消息
        string listStr = "";
        for (int i = 0; i < info.RecordlList.Count; i++)
        {
            ProtoVO.PBLuckyCashPlayerRecord record = info.RecordlList[i];
            // Adds one formatted line per player record, and the finished text replaces the
            // previous log.
            listStr += FGUIUtils.FormatStringByLangID(730217,record.Name)+"\n";
        }

        window.m_recordlListText.title = listStr;
    }

    //奖励信息渲染
    private void rewardListListRenderer(int index, GObject obj)
    {
        // Columns 0, 1 and 2 of reward row index are passed as the item's three configured values.
        var item = new ILGame.CommonConfigItemData().Creation(ILGame.ConfigAllControlVO.ShuiGuoBOSSReward[index,0], 0,
                                             ILGame.ConfigAllControlVO.ShuiGuoBOSSReward[index,1], 0,
                                             ILGame.ConfigAllControlVO.ShuiGuoBOSSReward[index,2]);
        
        setItemData(obj, item);
    }


    //刷新进度条，和改变进度条颜色
    private void TimeOutCallBack(FixedTimer obj)
    {
        //遍历当前的模型列表，
        foreach (var key in bossModelDic.Keys)
        {
            var bossbutton = key as UI_bossButton;
            var itemindex = (int) key.data; //获取到当前进度条对应的index
            if (itemindex < cashBossList.BossList.Count)
            {
                var item = cashBossList.BossList[itemindex];
                //计算假值
                var value = item.LastTime - (ZeroTimerManager.Ins.ServerTime - updateTime);
                bossbutton.m_timePro.value = value;
                bossbutton.m_timePro.max = item.TotalTime;
                // The bar turns to the warning colour in the last two seconds before dropping
                // under a third. With a TotalTime of 90, this happens for values under 30 but
                // above 28.
                if (value < item.TotalTime / 3 && item.TotalTime / 3 - value < 2)
                {
                    //还差两秒到33%的时候，将BUFF图标改为黄色
                    bossbutton.m_timePro.GetChild("bar").icon=FGUIUtils.GetLoaderUrl("UI_Public", "ProgressBar_jdt_003");
                }
            }
        }
    }


    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<ProtoVO.AckLuckyCashBossList>(EventID.AckOnePieceBossInfo_Update, updateData);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<ProtoVO.AckLuckyCashBossList>(EventID.AckOnePieceBossInfo_Update, updateData);
        base.RemoveListener();
    }

    private Dictionary<GObject, ILGame.UIModel> bossModelDic = new Dictionary<GObject, ILGame.UIModel>();

    private void bossListRenderer(int index, GObject obj)
    {
        var item = obj as UI_bossButton;
        if (index < cashBossList.BossList.Count)
        {
            ProtoVO.PBLuckyCashBossInfo info = cashBossList.BossList[index];
            item.m_boosStateCon.selectedIndex = info.Status;
            item.m_mapText.SetVar("name", BrinoVex.HotSingleton<ILGame.ConfigSceneMgr>.Ins.getMapName(info.MapId))
                .FlushVars();

            item.m_posText.text = info.X + "," + info.Y;
            // The text holds "map,x,y", which posTextLink splits back into the auto-move target.
            item.m_posText.data = info.MapId + "," + info.X + "," + info.Y;
            item.m_posText.onClick.Add(posTextLink);
            // The list index is kept on the button so the timer callback can find this boss again.
            item.data = index;

            //赋值怪物数据相关//否则渲染report
            var enemyVo = ConfigMissionEnemyMgr.Ins.getMissionEnemyVoList(info.MonsterId);
            if (enemyVo != null)
            {
                item.m_name.text = enemyVo.name.FormatStringByLangID();
                item.m_lv.text = "140";
                item.m_attri.SetVar("name", getBossAttrs(enemyVo)).FlushVars();

                //刷新当前的模型
                if (bossModelDic.ContainsKey(item))
                {
                    bossModelDic[item].SetAnimation((uint)enemyVo.mode);
                }
                else
                {
                    bossModelDic[item] = AddAnimator((uint)enemyVo.mode, item.m_petModel);
                }
            }

            //设置进度条
            var value = info.LastTime - (ZeroTimerManager.Ins.ServerTime - updateTime);
            item.m_timePro.value = value;
            item.m_timePro.max = info.TotalTime;
            //时间过半，进度条颜色变化
            if (value < info.TotalTime / 3)
            {
                item.m_timePro.GetChild("bar").icon=FGUIUtils.GetLoaderUrl("UI_Public", "ProgressBar_jdt_003");
            }
            else
            {
                //替换回原有色值
                item.m_timePro.GetChild("bar").icon=FGUIUtils.GetLoaderUrl("UI_Public", "ProgressBar_jdt_002");
            }
        }
    }

    //获取属性
    private string getBossAttrs(ILGame.ConfigMissionEnemyVO enemyVo)
    {
        // Starts with a space and adds a double-spaced label for each element whose value is
        // positive. With no such element, a single space is returned.
        string s = " ";
        if (enemyVo.earth > 0) s += 73086.FormatStringByLangID() + "  ";
        if (enemyVo.water > 0) s += 73087.FormatStringByLangID() + "  ";
        if (enemyVo.fire > 0) s += 73088.FormatStringByLangID() + "  ";
        if (enemyVo.wind > 0) s += 73089.FormatStringByLangID() + "  ";

        return s;
    }


    //点击坐标文本
    private void posTextLink(EventContext obj)
    {
        string[] data = ((string) ((GObject) obj.sender).data).Split(',');
        // Moving happens only when the stored text has at least three comma-separated parts.
        if (data.Length > 2)
        {
            GameSceneMgr.Ins.AutoMove(int.Parse(data[0]), int.Parse(data[1]), int.Parse(data[2]));
        }
    }

    //关闭界面操作
    private void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<OnePieceBossWindow>();
    }

    //关闭界面时触发
    public override void Close()
    {
        // Stops and releases the timer so the next showing can start a new one in updateData.
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }

        base.Close();
    }
}
