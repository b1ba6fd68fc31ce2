/*
 * Debug view for trying models on m_petModel. It can play an animation id typed in, play one
 * picked from a list, or jump to a map position typed as text. The virtual list shows either
 * animation ids from TestMgr or NPC entries from ConfigNpcMgr, depending on mIndex, which is set
 * by the tab list. The first pick creates the model through AddAnimator, and later picks reuse it
 * through SetAnimation.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using ILGame;
using UI_Pet;
using BrinoVex;
using GameStone;

public class TestModelWindow : UIBaseViewMode
{
    private UI_TestModelWindow window;
    private List<int> modelList;//动画ID
    private List<ConfigNpcVO> npcList;//npc形象
    /// <summary>
    /// Null until the first animation is chosen. After that the same model only switches animation.
    /// </summary>
    private UIModel model;
    /// <summary>
    /// Source shown by the list: 0 for animation ids, 1 for NPC graphics.
    /// </summary>
    private int mIndex = 0;

    public override string name => "TestModelWindow";

    public override string Package => "UI_Pet";

    public override List<string> DependPackageList
    {
        get
        {
            var r = new List<string>();
            r.Add("UI_Public");
            return r;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_TestModelWindow>();
        (window.m_bg as GComponent).GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_findButton.onClick.Add(findButtonClick);
        window.m_petModelList.itemRenderer = petModelListRenderer;
        window.m_petModelList.SetVirtual();

        window.m_findPosButton.onClick.Add(findPosButtonClick);

        window.m_model_list.onClickItem.Add(modelListClick);
        
        npcList = HotSingleton<ConfigNpcMgr>.Ins.NpcList;

        // Each tab button stores its own position as data, so modelListClick can read which tab
        // was pressed.
        for (int i = 0; i < window.m_model_list.numChildren;i++)
        {
            window.m_model_list.GetChildAt(i).data = i;
        }
    }

    private void modelListClick(EventContext context)
    {
        var index = (int)((context.data as GButton).data);
        mIndex = index;
        // mIndex is set before numItems so that the re-render already reads the new source. Tabs
        // other than 0 and 1 change mIndex but leave the row count as it was.
        switch (index)
        {
            case 0:
                window.m_petModelList.numItems = modelList.Count;
                break;
            case 1:
                window.m_petModelList.numItems = npcList.Count;
                break;
        }
    }
    #region 按钮点击事件
    private void findButtonClick()
    {
        if (window.m_num.text != "")
        {
            // The typed text is parsed as an int and cast to uint for the animation id.
            var num = int.Parse(window.m_num.text);
            if (model == null)
            {
                model = AddAnimator((uint)num, window.m_petModel);
            }
            else
            {
                model.SetAnimation((uint)num, true);
            }
        }
    }

    private void findPosButtonClick()
    {
        if (window.m_pos.text != "")
        {
            // Accepts both the ASCII and the full-width comma. For example, "101,20，35" changes to
            // map 101 at tile (20, 35). Values beyond the third are ignored.
            var values = window.m_pos.text.Split(new char[] {',', '，'});
            var mapId = int.Parse(values[0]);
            var tileX = int.Parse(values[1]);
            var tileY = int.Parse(values[2]);
            HotSingleton<GameSceneMgr>.Ins.ChangeMap(mapId,tileX,tileY);
        }
    }
    #endregion
    private void petModelListRenderer(int index, GObject obj)
    {
        UI_modelListTestButton button = obj as UI_modelListTestButton;
        if (mIndex == 0)//动画形象
        {
            if (index < modelList.Count)
            {
                var id = modelList[index];
                button.data = id;
                button.title = id.ToString();
                button.onClick.Add(petModelListClick);
            }
        }
        else if (mIndex == 1)//npc形象
        {
            if (index < npcList.Count)
            {
                var id = npcList[index];
                // NPC rows store graphicname as data and show "id+graphicname", for example
                // "5+3001". The click handler treats that data the same way as an animation id.
                button.data = id.graphicname;
                button.title = id.id.ToString() +"+"+ id.graphicname.ToString();
                button.onClick.Add(petModelListClick);
            }
        }
        
    }

    private void petModelListClick(EventContext obj)
    {
        // Reads the id from the clicked row, whichever source that row came from.
        var anmiId = (int) ((obj.sender as GObject).data);
        if (model == null)
        {
            model = AddAnimator((uint) anmiId, window.m_petModel);
        }
        else
        {
            model.SetAnimation((uint) anmiId, true);
        }
    }

    public void UpdateView()
    {
        // Reloads the animation ids on every Show and sizes the list to them, without changing
        // mIndex.
        modelList = XSingleton<TestMgr>.Singleton.GetAnimationIds();
        window.m_petModelList.numItems = modelList.Count;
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
        UpdateView();
    }
    private void closeButtonClick()
    {
        WindowManager.Instance.Close<TestModelWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
