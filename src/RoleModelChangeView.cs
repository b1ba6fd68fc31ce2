/*
 * Runs a role-model picker panel inside a parent window. The constructor wires the model list,
 * renders one slot per configured model, clicks the first slot and fills the item slot. A click
 * stores the slot's model id in curAniId. On the first click it creates the preview through the
 * parent's AddAnimator, and on later clicks it switches that model's animation. The change button
 * uses the change-role item that UpdateView found, so both depend on UpdateView having run.
 */
using FairyGUI;
using System.Collections.Generic;
using System.Linq;
using UI_RoleAttributes;
using BrinoVex;

public class RoleModelChangeView
{
    /// <summary>
    /// The panel component passed to the constructor, cast to UI_Content2.
    /// </summary>
    private UI_Content2 root;
    private ILGame.RoleData playerInfo;
    private ILGame.ConfigRoleModelVO mModelVo;
    private ILGame.HeadButton mHeadButton;
    private int mIndexEye;
    private int mIndexNose;
    private int mIndexMouth;
    private List<ILGame.UIModelParam> listModelData;
    private ILGame.UIBaseViewMode mParent;
    private int curAniId;
    private int indexColor;
    private ILGame.BagItem m_use_item;
    /// <summary>
    /// Null until the first item click, which creates the preview. Later clicks reuse it.
    /// </summary>
    private ILGame.UIModel m_model;

    public RoleModelChangeView(ILGame.UIBaseViewMode parent, GComponent com)
    {
        mParent = parent;
        root = com as UI_Content2;
        playerInfo = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData;
        listModelData = HotSingleton<ILGame.ConfigAllControlMgr>.Ins.PlayerModelsDic().Values.ToList();

        // The renderer is set before numItems, because setting numItems renders the slots through
        // it.
        root.m_list_model.itemRenderer = ItemRender;
        root.m_list_model.onClickItem.Add(OnClickItem);
        // One list slot a model.
        root.m_list_model.numItems = listModelData.Count;
        // Fires a click on the first rendered slot so the panel starts with a model chosen.
        root.m_list_model.GetChildAt(0).onClick.Call();
        root.m_btn_change.onClick.Add(OnClickChange);

        // Uses curAniId as left by the click above.
        mModelVo = HotSingleton<ILGame.ConfigRoleModelMgr>.Ins.getVO(curAniId);
        UpdateView();
    }

    public void init()
    {
        UpdateView();
    }

    private void OnClickItem(EventContext context)
    {
        // FairyGUI passes the clicked list item in context.data. The item's data holds the model
        // id set by ItemRender.
        var com = context.data as UI_ComItemUIModel;
        if (com == null || com.data == null)
        {
            return;
        }
        curAniId = (int)com.data;

        if (m_model == null)
        {
            m_model = mParent.AddAnimator((uint)HotSingleton<ILGame.ConfigRoleModelMgr>.Ins.getRidePortrait(curAniId), root.m_model);
        }
        else
        {
            m_model.SetAnimation((uint)HotSingleton<ILGame.ConfigRoleModelMgr>.Ins.getRidePortrait(curAniId), true);
        }
        UpdateView();
    }

    private void ItemRender(int index, GObject obj)
    {
        if (index < listModelData.Count)
        {
            var param = listModelData[index];
            param.isShowSelected = false;
            var com = obj as UI_ComItemUIModel;
            com.m_bustIcon.icon = HotSingleton<ILGame.ConfigRoleModelMgr>.Ins.getBust(param.colorList[param.colorIndex]);
            // Stores the id of the entry's current color choice, which OnClickItem reads back as
            // curAniId.
            com.data = param.colorList[param.colorIndex];
        }
    }

    private void OnClickChange()
    {
        if (m_use_item == null)
        {
            // With no change-role item, the notice's confirm action opens the shop with argument
            // 0.
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180015, () =>
            {
                Singleton<WindowManager>.Instance.Open<ShopWindow>(0);
            });
        }
        else
        {
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180016, () =>
            {
                Singleton<WindowManager>.Instance.Close<DecorateWindow>();
                // Closes DecorateWindow before sending curAniId with three empty strings and the
                // item's config id.
                HotSingleton<ILGame.ProxyMgr>.Ins.mainProxy.ReqModifyRole(curAniId, "", "", "", m_use_item.ConfigId);
            });
        }     
    }

    private void UpdateView()
    {
        List<ILGame.BagItem> listItemCD = null;
        // Takes the first id in changeRoleId that the bag holds. For example, if only the second
        // id is held, the first item of that id is used.
        for (int i = 0; i < ILGame.ConfigAllControlVO.changeRoleId.Length; i++)
        {
            listItemCD = HotSingleton<ILGame.BagModel>.Ins.GetBagItemListByConfigId(ILGame.ConfigAllControlVO.changeRoleId[i]);
            if (listItemCD.Count > 0)
            {
                break;
            }
        }

        var itemData = new ILGame.CommonConfigItemData();
        if (listItemCD == null || listItemCD.Count == 0)
        {
            m_use_item = null;
            // With no item, the slot shows the first configured id with count 0.
            itemData.Creation(ILGame.ConfigAllControlVO.changeRoleId[0], 0, 0, 1);
        }
        else
        {
            // m_use_item is cleared above when the bag holds no change-role item.
            m_use_item = listItemCD[0];
            itemData.Creation(m_use_item.ConfigId, 0, m_use_item.Count, 1);
        }

        // The item slot is filled through the parent window's setItemData.
        mParent.setItemData(root.m_item, itemData, null);
    }
}
