/*
 * Shows the result panel after a dungeon battle, filling in the player's damage and rank figures
 * for the tower boss type. Show reads the dungeon type and the server's evaluation message from
 * its arguments, then refreshView copies the numbers into the first page of the generated view.
 * The close button sends the close request through the window manager.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Public;
using UI_Dungeon;
using BrinoVex;
using ILGame;
using ProtoVO;

public class BattleDungeonResultWindow : UIWindowBase
{
    private UI_BattleDungeonResultWindow window; //自动生成的视图

    private DungeonType m_dungeonType;

    private AckEvaluation m_towerHurtResult;

    #region override

    public override string name
    {
        get { return "BattleDungeonResultWindow"; }
    }

    public override string Package
    {
        get { return "UI_Dungeon"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }
    
    //Normal 模式意思像点击其他空间就会自动关闭
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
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

    //初始化的时候，在当前界面最前面
    public override int sortOrder
    {
        // Draws one order above the base value so the panel sits in front of the window it opens
        // over.
        get { return base.sortOrder + 1; }
    }

    #endregion


    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_BattleDungeonResultWindow>();
        initView();
    }

    private void initView()
    {
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
    }

    /// <summary>
    /// Expects exactly two arguments: a DungeonType and, for towerBoss, an AckEvaluation. With any
    /// other argument count, nothing is stored and the view keeps its previous contents.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length == 2)
        {
            m_dungeonType = (DungeonType) data[0];
            if (m_dungeonType == DungeonType.towerBoss)
            {
                m_towerHurtResult = data[1] as AckEvaluation;
            }

            refreshView();
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void refreshView()
    {
        // Only the towerBoss type fills anything in. Other types leave the view as it was.
        if (m_dungeonType == DungeonType.towerBoss)
        {
            window.m_pageCtrl.selectedIndex = 0;
            window.m_page1.m_hurt.text = m_towerHurtResult.ThisHurt.ToString();
            window.m_page1.m_maxHurt.text = m_towerHurtResult.TopHurt.ToString();
            window.m_page1.m_hurtLevel.selectedIndex = ConfigElfAwardMgr.Ins.getHurtRankLevel(m_towerHurtResult.ThisHurt);
            window.m_page1.m_myRank.text = m_towerHurtResult.ThisRank.ToString();
            // Both rank-description parts are made visible again on every refresh, so a panel that
            // was hidden on an earlier rank-1 showing does not stay hidden.
            window.m_page1.m_rankDesBackGround.visible = true;
            window.m_page1.m_rankDes.visible = true;
            // A rank of 0 or 1 has nobody ahead of it, so the "rank above" description and that
            // player's damage are hidden.
            if (m_towerHurtResult.ThisRank == 0 || m_towerHurtResult.ThisRank == 1)
            {
                window.m_page1.m_rankDes.visible = false;
                window.m_page1.m_otherHurt.text = "";
                window.m_page1.m_rankDesBackGround.visible = false;
            }
            else
            {
                // Shows the rank just ahead of the player and that rank's damage. For example,
                // ThisRank 5 fills in rank 4 together with BeforeHurt.
                window.m_page1.m_rankDes.SetVar("rank", (m_towerHurtResult.ThisRank - 1).ToString()).FlushVars();
                window.m_page1.m_otherHurt.text = m_towerHurtResult.BeforeHurt.ToString();
            }
        }
    }

    //关闭结果界面
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BattleDungeonResultWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
