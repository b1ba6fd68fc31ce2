/*
 * Lists the skins configured for the selected pet's type, previews the chosen skin and sets the
 * buy and equip controller states for it. Show loads the skin config and pet data. Choosing a pet
 * through AttriPetListRendererClick or RefreshPetListRenderer sets nowSelectpetData and calls
 * updatePetSkinList, which sizes the skin list and then fires the click of one row. That click
 * handler drives the preview, the button controllers, the PetSkinModelUpdate broadcast and the
 * attribute highlighting. The row renderers pass data to their nested list renderers through
 * shared fields (SkinStatusList, attributeSkinId), so each field must be set before the nested
 * list's numItems.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Pet;
using UI_Public;
using UnityEngine;
using BrinoVex;
using Object = UnityEngine.Object;

public class PetSkinView : UIViewBase
{
    private UI_Pet.UI_PetNewWindow petWindow;
    private PetNewWindow m_mainWindow;
    private UI_Pet.UI_PetSkinView petSkinView;
    private UI_Pet.UI_PetSkinListView petSkinListView;
    /// <summary>
    /// Pet list cached by updatePetData; the list renderers and click handlers index into it by
    /// row.
    /// </summary>
    private List<PetData> petData;
    private int selectPetIndex = 0;
    /// <summary>
    /// Kept across pet changes; updatePetSkinList falls back to row 0 when the new pet has fewer
    /// skins than this index.
    /// </summary>
    private int selectPetSkinIndex = 0;
    /// <summary>
    /// Supplies BagSize, which AttriPetListRenderer uses to style rows past the last pet.
    /// </summary>
    private AckUpdatePet ackUpdate;
    private PetData nowSelectpetData=null;
    /// <summary>
    /// Scratch list shared by every skin row: petSkinListRenderer refills it per row and
    /// RendererStatusList reads it while that row's status list renders.
    /// </summary>
    private List<string> SkinStatusList=new List<string>();
    private UIModel model;
    /// <summary>
    /// Keyed by skin-list row index, so a re-rendered row reuses its animator through SetAnimation
    /// instead of adding a new one.
    /// </summary>
    private Dictionary<int,UIModel> modelDic;
    /// <summary>
    /// Pet type to ordered skin ids, loaded from config in Show; updatePetSkinList needs it set.
    /// </summary>
    private Dictionary<int, List<int>> configSkinPetDic;
    /// <summary>
    /// Hands the current row's skin id to RendererAttributeList, whose renderer signature carries
    /// only the item index.
    /// </summary>
    private int attributeSkinId;

    /// <summary>
    /// Row index to the attribute items rendered in that row; petSkinListRendererClick uses it to
    /// highlight the selected row's items.
    /// </summary>
    private Dictionary<int, List<UI_Pet.UI_AttributeItem>> UI_AttributeItem_Dic =
        new Dictionary<int, List<UI_AttributeItem>>();
    
    /// <summary>
    /// Skin ids for the current pet's type; a skin-list row index maps directly into this list.
    /// </summary>
    private List<int> nowShowPetSkinList;
    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PetNewWindow>();
        petWindow = this.getUiWindow<UI_Pet.UI_PetNewWindow>();
        petSkinView = petWindow.m_PetSkinView;
        petSkinListView = petSkinView.m_petSkinListView;
        // Registered once here, so every numItems change on the skin list routes through
        // petSkinListRenderer.
        petSkinListView.m_petSkinList.itemRenderer = petSkinListRenderer;
        petSkinView.m_skinStateCon.onChanged.Add(skinStateChanged);
    }

    /// <summary>
    /// Rows past petData.Count get only their index and click handler, with no pet content.
    /// </summary>
    public void PetListRenderer(int index, GObject item)
    {
        UI_PetRanking ranking = item as UI_PetRanking;

        if (index < petData.Count)
        {
            PetData data = petData[index];

            ranking.GetController("showTypeCon").selectedIndex = 1;
            ranking.m_petName.text = data.Name;
            // The hp text is a template: SetVar fills the "hp" and "maxhp" slots and FlushVars
            // applies both at once.
            ranking.m_hp.SetVar("hp", data.AttriButes[ConfigDefinitionVO.hp].ToString())
                .SetVar("maxhp", data.AttriButes[ConfigDefinitionVO.maxHp].ToString()).FlushVars();
            ranking.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            ranking.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            ranking.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            ranking.m_PetAvatar.icon =
                FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            ranking.touchable = true;
            ranking.GetController("isState").selectedIndex = data.Status;
        }

        // The row index stored here is what AttriPetListRendererClick reads back from sender.data.
        ranking.data = index;
        ranking.onClick.Add(AttriPetListRendererClick);
    }

    /// <summary>
    /// A click on a row past the pet list still updates selectPetIndex but keeps the previously
    /// selected pet.
    /// </summary>
    private void AttriPetListRendererClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        selectPetIndex = index;

        if (index < petData.Count)
        {
            nowSelectpetData = petData[index];
            updatePetSkinList();
        }
    }

    /// <summary>
    /// A null pet leaves the selection and the skin list untouched.
    /// </summary>
    public void RefreshPetListRenderer( PetData data,List<int> SkinIdList)
    {
        if (data != null)
        {
            nowSelectpetData = data;
            updatePetSkinList();
        }
    }

    private void skinStateChanged()
    {
        updatePetSkinList();
    }

    /// <summary>
    /// Needs nowSelectpetData set and Show already run, since configSkinPetDic is only assigned
    /// there.
    /// </summary>
    public void updatePetSkinList()
    {
        if ( configSkinPetDic.ContainsKey(nowSelectpetData.getPetType))
        {
            petSkinView.m_isEmptyCon.selectedIndex = 1;
            // If the type has configured skins, setting numItems renders every row before one
            // row's click is fired. For example, with selectPetSkinIndex 3 and two skins, row 0 is
            // clicked, and its handler resets selectPetSkinIndex to 0.
            nowShowPetSkinList = configSkinPetDic[nowSelectpetData.getPetType];
            petSkinListView.m_petSkinList.numItems = nowShowPetSkinList.Count;
            
            if (selectPetSkinIndex < nowShowPetSkinList.Count)
            {
                petSkinListView.m_petSkinList.GetChildAt(selectPetSkinIndex).onClick.Call();      
            }
            else
            {
                petSkinListView.m_petSkinList.GetChildAt(0).onClick.Call();
            }
        }
        else
        {
            // If the type has no skin config, the empty state is shown and the preview falls back
            // to the base petSkin from the pet's enemy config.
            petSkinView.m_isEmptyCon.selectedIndex = 0;
            
            updateShowPetModel( ConfigEnemyBaseMgr.Ins.getVO(nowSelectpetData.EnemyBaseId).petSkin);
        }
    }
    
    /// <summary>
    /// Changes the preview only when a model exists; the id is cast to uint for SetAnimation.
    /// </summary>
    private void updateShowPetModel(int modelId)
    {
        if (model != null)
        {
            model.SetAnimation((uint)modelId, true);
            
        }
    }

    /// <summary>
    /// Builds one skin row: the animator (reused by row index), the localized name, the status
    /// labels and the attribute list, plus the click handler.
    /// </summary>
    private void petSkinListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_petSkinButton skin = obj as UI_Pet.UI_petSkinButton;
        if (nowShowPetSkinList!=null)
        {
            int modelId = nowShowPetSkinList[index];

            if (modelDic.ContainsKey(index))
            {
                modelDic[index].SetAnimation((uint) modelId, true);
            }
            else
            {
                modelDic[index] = m_mainWindow.AddAnimator((uint) modelId,skin.m_petModel);
            }

            
            skin.data = index;

            ConfigSkinPetVO petVo = ConfigSkinPetMgr.Ins.getVO(modelId);
            skin.m_name.text = petVo.name.FormatStringByLangID();

            bool isAttrSkinWorn = (false);
            bool isHave = (false);
            bool isEquip = (false);
            // Linear scan of the pet's owned skins; isHave stays false when the skin is not found.
            for (int i = 0; i < nowSelectpetData.SkinShows.Count; i++)
            {
                if (  nowSelectpetData.SkinShows[i]==modelId)
                {
                    isHave = true;
                    break;
                }
            }
            isEquip = nowSelectpetData.WearSkinShow == modelId;
            isAttrSkinWorn = nowSelectpetData.WearAttrSkinId == modelId; 
            
            
            // Labels are added in a fixed order: equipped, attribute-skin worn, locked. An owned
            // skin that is both worn and the attribute skin gets two labels; an unowned, unworn
            // one gets only the locked label.
            SkinStatusList.Clear();        
            if (isEquip)
            {
                 SkinStatusList.Add(72929.FormatStringByLangID());
            }

            if (isAttrSkinWorn)
            {
                  SkinStatusList.Add(72928.FormatStringByLangID());
            }
    
            if (!isHave)
            {
                SkinStatusList.Add(72930.FormatStringByLangID());
            }

            skin.m_isLock.selectedIndex = 0;
            skin.m_StatusList.itemRenderer = RendererStatusList;
            // The status list reads SkinStatusList through RendererStatusList as its items render,
            // so the list must hold this row's labels by then.
            skin.m_StatusList.numItems = SkinStatusList.Count;
            
            
            // Set before numItems so RendererAttributeList looks up this row's skin config.
            attributeSkinId = modelId;
            skin.m_AttributeList.itemRenderer = RendererAttributeList;
            skin.m_AttributeList.numItems = petVo.AddAtt.Count;

            // Collects the rendered attribute items under this row's index so a later selection
            // can switch their m_button state.
            for (int i = 0; i < petVo.AddAtt.Count; i++)
            {
                UI_AttributeItem new_AttributeItem=  skin.m_AttributeList.GetChildAt(i) as UI_AttributeItem;
                
                if (UI_AttributeItem_Dic.ContainsKey(index))
                {
                    UI_AttributeItem_Dic[index].Add(new_AttributeItem);
                }
                else
                {
                    List<UI_AttributeItem> UI_AttributeItemList = new List<UI_AttributeItem>();

                    UI_AttributeItemList.Add(new_AttributeItem);
                    
                    UI_AttributeItem_Dic.Add(index,UI_AttributeItemList);
                }
            }
        }
        
        

        obj.onClick.Add(petSkinListRendererClick);
    }
    /// <summary>
    /// Row index comes from the clicked item's data, as set by petSkinListRenderer.
    /// </summary>
    private void petSkinListRendererClick(EventContext obj)
    {
        selectPetSkinIndex = (int)obj.sender.data;
        
          

        
        if (selectPetSkinIndex<nowShowPetSkinList.Count)
        {
            int modelId = nowShowPetSkinList[selectPetSkinIndex];
            
            updateShowPetModel(modelId);

            var prices = ConfigPetSkllShopMgr.Ins.getSkinPrice(modelId);
          
            // With the skin-state controller at 0, buy state is 1 and the equip controller shows
            // whether this skin is worn. Otherwise buy state is 1 if owned, 0 if the shop has a
            // price, and 2 if not. For example, an unowned skin with a price gives 0.
            if (petSkinView.m_skinStateCon.selectedIndex==0)
            {
                petSkinView.m_buyButtonStateCon.selectedIndex = 1;
                if (nowSelectpetData.WearSkinShow == modelId)
                {
                    petSkinView.m_isEquipCon.selectedIndex= 1;
                }
                else
                {
                    petSkinView.m_isEquipCon.selectedIndex=  0;
                }
            }
            else
            {
                if (nowSelectpetData.SkinShows.Contains(modelId))
                {
                    petSkinView.m_buyButtonStateCon.selectedIndex = 1;
                }
                else if (prices != null)
                {
                    petSkinView.m_buyButtonStateCon.selectedIndex = 0;
                }
                else
                {
                    petSkinView.m_buyButtonStateCon.selectedIndex = 2;
                }
            }
            
            
            // Broadcasts the chosen skin id with the pet so other listeners can update.
            PetSelectpetData hotPetData = new PetSelectpetData(modelId,nowSelectpetData);
            EventID.PetSkinModelUpdate.gameEventNotifyAll(hotPetData);
        }

      // Runs even when the index is out of range: the selected row's attribute items get m_button
      // 1 and all others get 0.
      foreach (var item in UI_AttributeItem_Dic)
        {
            if(selectPetSkinIndex==item.Key)
            {
                 foreach (var VARIABLE in item.Value)
                 {
                     VARIABLE.m_button.selectedIndex = 1;
                 }
            }
            else
            {
                 foreach (var VARIABLE in item.Value)
                 {
                     VARIABLE.m_button.selectedIndex = 0;
                 }
            }
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // Refreshes the cached pet data whenever PetDataUpdate fires while the view listens.
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updatePetData);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();

        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updatePetData);
    }

    /// <summary>
    /// Only reloads the cached list and the update ack; it does not redraw any list.
    /// </summary>
    private void updatePetData()
    {
        petData = HotSingleton<PetModel>.Ins.getPetListData();
        ackUpdate = HotSingleton<PetModel>.Ins.returnAckUpDate();
    }

    //购买
    private void buyButtonClick()
    {
        // All three guards must pass. The list's skin id is converted through getSkinShowId before
        // the purchase request.
        if (nowSelectpetData != null )
        {
            if (nowShowPetSkinList != null)
            {
                if (selectPetSkinIndex < nowShowPetSkinList.Count)
                {
                    int skinId = ConfigPetSkllShopMgr.Ins.getSkinShowId( nowShowPetSkinList[selectPetSkinIndex]);
                    
                    HotSingleton<ProxyMgr>.Ins.petProxy.ReqBuyPetSkin(nowSelectpetData.Id,skinId);
                }
            }
        }
    }
    //使用
    private void equipButtonClick()
    {
        if (nowSelectpetData != null )
        {
            if (nowShowPetSkinList != null)
            {
                if (selectPetSkinIndex < nowShowPetSkinList.Count)
                {
                    if (petSkinView.m_isEquipCon.selectedIndex == 0)
                    {
                    }
                }
            }
        }
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reloaded on every Show; modelDic is created only once, so animators survive across
        // shows.
        configSkinPetDic = ConfigSkinPetMgr.Ins.getConfigSkinPetDic();
        if (modelDic==null)
        {
            modelDic = new Dictionary<int, UIModel>();
        }
        updatePetData();
    }

    public override void Close()
    {
        base.Close();
 
    }

    /// <summary>
    /// Fills a ranking row for a pet. Rows past the last pet split at BagSize: with 3 pets and
    /// BagSize 5, rows 3 and 4 get showTypeCon 0 and are not touchable, while rows 5 and beyond get
    /// 2 and are touchable.
    /// </summary>
    public void AttriPetListRenderer(int index, GObject item)
    {
        UI_PetNewRanking ranking = item as UI_PetNewRanking;
    
        if (index < petData.Count)
        {
            PetData data = petData[index];
    
            ranking.GetController("showTypeCon").selectedIndex = 1;
            ranking.m_petName.text = data.Name;
            ranking.m_level.SetVar("transmigration", data.Transmigration.ToString())
                .SetVar("level", data.Level.ToString()).FlushVars();
            ranking.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            ranking.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            ranking.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            ranking.m_PetAvatar.icon =
                FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            ranking.m_isStateCon.selectedIndex = data.Status;
            ranking.touchable = true;
    
            PetUtil.petPropertyShow(ranking.m_petNewPropertyItemList, data, false);
            ranking.m_PetAvatar.GetController("isFamilyPet").selectedIndex = data.IsFamilyRacePet ? 1 : 0;
            // The ranking's isFamilyPet state comes from whether the family model reports this pet
            // can be fed for the local player's role.
            ranking.GetController("isFamilyPet").selectedIndex =
                HotSingleton<FamilyMoedl>.Ins.IsCanFeed(data.Id, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId) ? 1 : 0;
        }
        else
        {
            ranking.m_isStateCon.selectedIndex = 0;
            if (index > ackUpdate.BagSize - 1)
            {
                ranking.m_showTypeCon.selectedIndex = 2;
                ranking.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
                ranking.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
                ranking.touchable = true;
            }
            else
            {
                ranking.m_showTypeCon.selectedIndex = 0;
                ranking.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
                ranking.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
                ranking.touchable = false;
            }
    
            ranking.m_PetAvatar.GetController("isFamilyPet").selectedIndex = 0;
            ranking.GetController("isFamilyPet").selectedIndex = 0;
        }
    
        ranking.data = index;
        ranking.onClick.Add(AttriPetListRendererClick);
    }

    /// <summary>
    /// Maps each label back to a controller index by comparing it with the same language strings
    /// used to build it: 72929 gives 0, 72928 gives 1, 72930 gives 2.
    /// </summary>
    public void RendererStatusList(int index, GObject item)
    {
        UI_PetSKinStatus button = item as UI_PetSKinStatus;

        if (SkinStatusList[index] ==72929.FormatStringByLangID() )
        {
            button.m_Crt_Status.selectedIndex = 0;
        }
        else if (SkinStatusList[index] ==72928.FormatStringByLangID() )
        {
            button.m_Crt_Status.selectedIndex = 1;
        }
        else if (SkinStatusList[index] ==72930.FormatStringByLangID() )
        {
            button.m_Crt_Status.selectedIndex = 2;
        }
    }
    
    /// <summary>
    /// Returns the list's own selection, which can differ from selectPetSkinIndex, set by the click
    /// handler.
    /// </summary>
    public int getSelectedIndex()
    {
        return petSkinListView.m_petSkinList.selectedIndex;
    }

    /// <summary>
    /// Each AddAtt entry holds an attribute id at [0], used to look up the translated name, and a
    /// value at [1], shown divided by 100. For example, 1500 displays as 15, followed by "%" when
    /// isPercent is positive.
    /// </summary>
    private void RendererAttributeList(int index, GObject item)
    {
        UI_Pet.UI_AttributeItem Attribute = item as UI_Pet.UI_AttributeItem;
        
        int modelId = attributeSkinId;

        var petVo = ConfigSkinPetMgr.Ins.getVO(modelId);
        
        var translationVo =  ConfingAttrTranslationMgr.Ins.getVO(petVo.AddAtt[index][0]);

        if (translationVo.isPercent > 0)
        {
            Attribute.m_AttributeText.text = string.Format("{0}:{1}%",translationVo.chinese.FormatStringByLangID(),petVo.AddAtt[index][1]/100);
        }
        else
        {
            Attribute.m_AttributeText.text = string.Format("{0}:{1}",translationVo.chinese.FormatStringByLangID(),petVo.AddAtt[index][1]/100);
        }
    }
}
