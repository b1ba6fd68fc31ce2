/*
 * Shows a rename dialog in one of two modes, chosen by Show's argument. Without data it renames
 * the character, which needs a rename item from the bag. With a NatureStrategy or PointStrategy it
 * renames that plan through its serverUseId. Show sets the mode, title, item-slot visibility and
 * confirm-button position. UpdateView finds the rename item and runs again on each bag update.
 * OnChangeNameClickOk sends the request for the active mode.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_RoleAttributes;
using BrinoVex;

public class ChangeNameWindow : ILGame.UIBaseViewMode
{
    private UI_ChangeNameWindow window;
    /// <summary>
    /// The first bag item found for a rename id, or null when the bag has none. Show clears it each
    /// time it opens.
    /// </summary>
    private ILGame.BagItem m_use_item;
    private KeyValuePair<int, int> mItemCost;
    /// <summary>
    /// The plan being renamed, or null in character mode.
    /// </summary>
    private object mData;

    public override string name
    {
        get
        {
            return "ChangeNameWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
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
        AddBlackView();
        window = this.getUiWindow<UI_ChangeNameWindow>();
        SetCloseBtn(window.m_CharacterRename.m_btn_close);
        window.m_CharacterRename.m_btn_ok.onClick.Add(OnChangeNameClickOk);
    }

    private void UpdateView()
    {
        List<ILGame.BagItem> listItemCD = null;
        // Checks the ids in changeNameId in order and stops at the first one the bag holds. If
        // none is held, listItemCD ends as the empty list for the last id.
        for (int i = 0; i < ILGame.ConfigAllControlVO.changeNameId.Length; i++)
        {
            listItemCD = HotSingleton<ILGame.BagModel>.Ins.GetBagItemListByConfigId(ILGame.ConfigAllControlVO.changeNameId[i]);
            if (listItemCD.Count > 0)
            {
                break;
            }
        }

        var itemData = new ILGame.CommonConfigItemData();
        if (listItemCD == null || listItemCD.Count == 0)
        {
            // With no item, the slot shows the first configured id with count 0.
            itemData.Creation(ILGame.ConfigAllControlVO.changeNameId[0], 0, 0, 1);
        }
        else
        {
            m_use_item = listItemCD[0];
            itemData.Creation(m_use_item.ConfigId, 0, m_use_item.Count, 1);
        }
        setItemData(window.m_CharacterRename.m_item, itemData, null);
    }

    private void OnChangeNameClickOk()
    {
        //修改名字到服务器
        var name = window.m_CharacterRename.m_input_name.text;

        // Plan mode sends the rename and closes the window, returning before the empty-name and
        // item checks that apply to the character rename. Any other type in mData sends nothing
        // but still closes.
        if (mData != null)
        {
            if (mData is ILGame.NatureStrategy natureStrategy)
            {
                HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqPointName(natureStrategy.serverUseId, name);
            }
            else if (mData is ILGame.PointStrategy pointStrategy)
            {
                HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqPointName(pointStrategy.serverUseId, name);
            }
            Singleton<WindowManager>.Instance.Close<ChangeNameWindow>();
            return;
        }

        if (string.IsNullOrEmpty(name))
        {
            HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(750105);
        }
        else if (m_use_item == null)
        {
            // With no rename item, the notice's confirm action opens the shop with argument 0.
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180018, () =>
            {
                Singleton<WindowManager>.Instance.Open<ShopWindow>(0);
            });
        }
        else
        {
            // The typed name is passed to the confirm notice. Confirming sends the name with the
            // item's config id.
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(101010, () =>
            {
                HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqModifyName(name, m_use_item.ConfigId);
            }, null, name);
        }

    }

    private void OnClose()
    {
        Singleton<WindowManager>.Instance.Close<ChangeNameWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
        // Bag changes refresh the item slot and m_use_item while the window is open.
        EventDispatcher.AddEventListener(EventID.BagList_Update, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Cleared before the mode is chosen, so an item from an earlier opening is not reused.
        m_use_item = null;
        if (data != null && data.Length > 0)
        {
            mData = data[0];
            window.m_CharacterRename.m_item.visible = false;
            window.m_CharacterRename.m_ctri_ok_pos.selectedIndex = 1;
            // The default title, kept when data[0] is neither plan type.
            var planName = FGUIUtils.FormatStringByLangID(73102);
            if (mData is ILGame.NatureStrategy natureStrategy)
            {
                planName = natureStrategy.name + FGUIUtils.FormatStringByLangID(73102);
            }
            else if (mData is ILGame.PointStrategy pointStrategy)
            {
                planName = pointStrategy.name + FGUIUtils.FormatStringByLangID(73102);
            }
            window.m_CharacterRename.m_cnt_title.title = planName;
        }
        else
        {
            mData = null;
            window.m_CharacterRename.m_item.visible = true;
            window.m_CharacterRename.m_ctri_ok_pos.selectedIndex = 0;
            window.m_CharacterRename.m_cnt_title.title = FGUIUtils.FormatStringByLangID(73103);
            UpdateView();
        }
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

}
