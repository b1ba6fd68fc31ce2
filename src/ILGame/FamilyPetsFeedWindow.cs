/*
 * Lets the player pick a family member's pet, view its family attributes and feed it for free,
 * which targets one randomly chosen attribute. Show requests the family pet list.
 * FAMILY_PET_LIST_UPDATE refreshes the list from FamilyMoedl and can select a pet by simulating a
 * row click, which requests that pet's info. FAMILY_PET_INFO_UPDATE builds a PetData, shows its
 * model and attributes, and stores the owner in playerId. Before the feed request, a free feed
 * copies the current attributes into familyPetAttrsCache, so the next attribute render can show
 * and animate the gain. playerId is shared by Show, the list refresh, the info update and the feed
 * request.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ProtoVO;
using UI_Family;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class FamilyPetsFeedWindow : UIBaseViewMode
    {
        private UI_FamilyPetsFeedWindow window;
        private PetData nowSelectPetData;
        /// <summary>
        /// Pets rendered in the feed list; it is replaced from FamilyMoedl on each list update.
        /// </summary>
        private List<PBFamilyPet> feedablePets = new List<PBFamilyPet>();
        /// <summary>
        /// Attribute translate ids of the shown pet, in dictionary key order. They serve both as
        /// the attribute list rows and as the pool for the random feed choice.
        /// </summary>
        private List<int> attrKeys;

        private UIModel model;
        private int selectAttrKey;
        private int selectAttrLevel;
        /// <summary>
        /// Owner of the target pet. Show may set it, updatePetInfo overwrites it, and the list
        /// refresh resets it to 0 when no pet is found for it.
        /// </summary>
        private int playerId;
        /// <summary>
        /// Attribute values from just before the last free feed. Clicking a pet sets it back to
        /// null, so gains are only shown for the pet that was fed.
        /// </summary>
        public Dictionary<int, int> familyPetAttrsCache;

        public override string name
        {
            get { return "FamilyPetsFeedWindow"; }
        }

        public override string Package
        {
            get { return "UI_Family"; }
        }


        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.HideDispose; }
        }


        public override void Init()
        {
            window = this.getUiWindow<UI_FamilyPetsFeedWindow>();
            AddBlackView();
            window.m_list_feeds.itemRenderer = FeedablePetItemRenderer;
            window.m_list_attris.itemRenderer = AttributeItemRenderer;
            window.m_btn_feed_free.onClick.Add(OnFreeFeedClick);
            window.m_bg.GetChild("closeButton").onClick.Add(OnClickClose);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            ProxyMgr.Ins.petProxy.ReqFamilyPetList();
            if (data != null)
            {
                if (data.Length > 0)
                {
                    if (data[0] != null)
                    {
                        // Only an int first argument is taken as a player id, and in that case
                        // data[1] is also cast to int.
                        if (data[0] is int)
                        {
                            //家族动态消息转跳过来的 playerId,petId
                            playerId = (int)data[0];
                            int petId = (int)data[1];
                        }
                    }
                }
            }
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<AckFamilyPetList>(EventID.FAMILY_PET_LIST_UPDATE,
                RefreshFeedablePets);
            EventDispatcher.AddEventListener<AckFamilyPetInfo>(EventID.FAMILY_PET_INFO_UPDATE,updatePetInfo);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener<AckFamilyPetList>(EventID.FAMILY_PET_LIST_UPDATE,
                RefreshFeedablePets);
            EventDispatcher.RemoveEventListener<AckFamilyPetInfo>(EventID.FAMILY_PET_INFO_UPDATE,updatePetInfo);
        }

        private void RefreshFeedablePets(AckFamilyPetList pbData)
        {
            // The list is read from FamilyMoedl rather than from the ack payload.
            feedablePets = FamilyMoedl.Ins.GetFamilyPetsList();
            window.m_list_feeds.numItems = feedablePets.Count;
            window.m_txt_feedTimesToday.SetVar("value", FamilyMoedl.Ins.GetTodayFeedUsedTimes().ToString()).FlushVars();
            if (feedablePets.Count > 0)
            {
                window.m_ctrl_isNone.selectedIndex = 0;
                // The first load picks a pet through resetSelectPet. Later refreshes keep the
                // current selection unless no pet is found for playerId; then playerId is cleared
                // and a pet is picked again.
                if(nowSelectPetData==null)
                {
                    resetSelectPet();
                }
                else
                {
                    var familyPetData=FamilyMoedl.Ins.getOtherFamilyPet(playerId);
                    if(familyPetData==null)
                    {
                        playerId = 0;
                        resetSelectPet();  
                    }
                }
            }
            else
            {
                window.m_ctrl_isNone.selectedIndex = 1;
            }
        }


        private void resetSelectPet()
        {
            // When no pet is found, the empty-state controller is shown instead of a selection.
            PBFamilyPet familyPetData = FamilyMoedl.Ins.getOtherFamilyPet(playerId);
            if (familyPetData != null)
            {
                callBackItem(familyPetData);
            }
            else
            {
                window.m_ctrl_isNone.selectedIndex = 1;
            }
        }

        //模拟点击动物回调
        private void callBackItem(PBFamilyPet pet)
        {
            if (pet != null)
            {
                // Matches on both PetId and PlayerId among the rendered children; clicking the
                // matching row runs OnClickPetItemClick. If no row matches, nothing is selected.
                for (int i = 0; i < window.m_list_feeds.numChildren; i++)
                {
                    PBFamilyPet pbFamilyPet = window.m_list_feeds.GetChildAt(i).data as PBFamilyPet;
                    if (pbFamilyPet.PetId == pet.PetId && pbFamilyPet.PlayerId == pet.PlayerId)
                    {
                        window.m_list_feeds.GetChildAt(i).onClick.Call();
                        break;
                    }
                }
            }
        }

        private void FeedablePetItemRenderer(int index, GObject obj)
        {
            UI_familyPetsFeedItem item = obj as UI_familyPetsFeedItem;
            PBFamilyPet pet = feedablePets[index];
            item.m_familyName.text = pet.NickName;
            //阶位+等级
            item.m_txt_level.text = string.Format(FGUIUtils.GetStringByLangID(30037), pet.Transmigration, pet.Level);
            //职务id pet.position
            item.m_jobName.text = ConfigClanJobMgr.Ins.getFamilyPosName(pet.Position);
            // The state controller page index is the raw Status value.
            item.m_ctrl_state.selectedIndex = pet.Status;
            item.m_number.text = pet.FeedCount.ToString();
            // The pet item is hidden when either the config id or the pet id is 0.
            if (pet.PetConfigId == 0 || pet.PetId == 0)
            {
                item.m_item.visible = false;
            }
            else
            {
                item.m_item.visible = true;
                CommonConfigItemData itemData = new CommonConfigItemData();
                itemData.Creation(0, pet.PetConfigId, 0, 0, 0);
                setItemData(item.m_item, itemData);
            }

            item.data = pet;
            item.onClick.Add(OnClickPetItemClick);
            // The player's own row cannot be touched and is marked with the isMe controller.
            if (pet.PlayerId == PlayerModel.Ins.PlayerData.RoleId)
            {
                //过滤自己
                item.touchable = false;
                item.m_isMe.selectedIndex = 1;
            }
            else
            {
                item.touchable = true;
                item.m_isMe.selectedIndex = 0;
            }

            if (PlayerModel.Ins.PlayerData.RoleId != pet.PlayerId)
            {
                item.enabled = true;
            }
            if (pet.Status == 0)
            {
                //失联状态时，不允许点击
                item.enabled = false;
            }
            else
            {
                if (pet.Status == (int)FamilyPetStatus.Free || pet.Status == (int)FamilyPetStatus.Busy)
                {
                    // Shows used feeds out of the allowed total; for example, a total of 3 with
                    // FeedRestCount 1 shows "2/3".
                    item.m_state.text = string.Format("{0}/{1}", ConfigFamilyPetAllocateVO.feedingTimesFed - pet.FeedRestCount,
                        ConfigFamilyPetAllocateVO.feedingTimesFed);
                }
            }
        }

        private void OnClickPetItemClick(EventContext context)
        {
            var pet = (context.sender as GObject).data as PBFamilyPet;
            // Clearing the cache here keeps a gain from being computed against another pet's old
            // values.
            familyPetAttrsCache = null;
            ProxyMgr.Ins.petProxy.ReqFamilyPetInfo(pet.PlayerId,pet.PetId);
        }

        private void AttributeItemRenderer(int index, GObject obj)
        {
            UI_CntPetRaiseAtrri1 item = obj as UI_CntPetRaiseAtrri1;
            // Rows beyond attrKeys are hidden rather than filled.
            if (index < attrKeys.Count)
            {
                int attriTranslateId = attrKeys[index];
                int attriValue = nowSelectPetData.FamilyPetAttrs[attriTranslateId];
                ConfingAttrTranslationVO translationVO =
                    ConfingAttrTranslationMgr.Ins.getVO(attriTranslateId);
                item.m_txt_title.text = FGUIUtils.GetStringByLangID(translationVO.chinese) + ":";
                // The value gets a leading "+" when positive and a "%" when isPercent is 1.
                float cur = Utils.ConvertIntToFloat(attriValue);
                item.m_txt_value.text = (cur > 0 ? "+" + Utils.FloatFormat(cur) : Utils.FloatFormat(cur)) +
                    (translationVO.isPercent == 1 ? "%" : "");
                // The gain is the new value minus the cached one, shown divided by 100, and the
                // animation plays only when the gain is positive. Example: cached 300 and new 450
                // give 150, shown from 1.5.
                if (familyPetAttrsCache!=null&&familyPetAttrsCache.ContainsKey(attriTranslateId))
                {
                    int lastval = familyPetAttrsCache[attriTranslateId];
                    float add = attriValue - lastval;
                    if (add > 0)
                    {
                        item.m_attriAddItem.m_attriText.text = Utils.FloatFormat(add/100f)??"";
                        item.m_anim1.Play();
                    }
                }

                (item.m_item as UI_Public.UI_ItemPublicFrame).m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", translationVO.attIcon);
                item.data = attriTranslateId;
                item.visible = true;
                item.onClick.Add(OnAttributeClick);
            }
            else
            {
                item.visible = false;
            }
        }

        
        /// <summary>
        /// playerId is taken from the ack, so a later free feed targets this pet's owner. The feed
        /// button is disabled when the owner is the player.
        /// </summary>
        private void updatePetInfo(AckFamilyPetInfo pbData)
        {
            PetData pet = new PetData();
            pet.setPetData(pbData.PetInfo);
            showPetAttri(pet);
            playerId=pbData.PlayerId;
            if (playerId == PlayerModel.Ins.PlayerData.RoleId)
            {
                window.m_btn_feed_free.enabled = false;
            }
            else
            {
                window.m_btn_feed_free.enabled = true;
            }
        }
        
        private void showPetAttri(PetData data)
        {
            if (data != null)
            {
                nowSelectPetData = data;
                window.m_petName.text = data.Name;
                // The model is created once with AddAnimator; later pets reuse it through
                // SetAnimation.
                if (model == null)
                {
                    model = AddAnimator(PetModel.Ins.getPetShowModelId(data), window.m_petModel);
                }
                else
                {
                    model.SetAnimation(PetModel.Ins.getPetShowModelId(data));
                }

                // The effect follows PetFightRank, and 0 clears it.
                if (data.PetFightRank != 0)
                {
                    model.showOrConcealEffect(data.PetFightRank);
                }
                else
                {
                    model.showOrConcealEffect(0);
                }

                attrKeys = nowSelectPetData.FamilyPetAttrs.Keys.ToList();
                window.m_list_attris.numItems = attrKeys.Count;
            }
            else
            {
                nowSelectPetData = null;
                window.m_petName.text = "";
                if (model != null)
                {
                    model.SetAnimation(0);
                    model.showOrConcealEffect(0);
                }
            }
        }

        private void OnAttributeClick(EventContext context)
        {
            if (nowSelectPetData != null)
            {
                GObject item = context.sender as GObject;
                // Stores the translate id that AttributeItemRenderer placed in the row's data.
                selectAttrKey = (int)item.data;
            }
        }

        private void OnFreeFeedClick()
        {
            // Feeding needs at least one attribute and a known owner (playerId above 0).
            if (attrKeys != null && attrKeys.Count > 0&&playerId>0)
            {
                // A copy is taken so the cached values stay as they were before the feed when the
                // pet's attributes change later.
                familyPetAttrsCache = new Dictionary<int, int>(nowSelectPetData.FamilyPetAttrs);
                // The int overload of Random.Range excludes its upper bound, so any index from 0
                // to Count-1 can be chosen.
                int attri = attrKeys[UnityEngine.Random.Range(0, attrKeys.Count)];
                ProxyMgr.Ins.petProxy.ReqFamilyPetFeedCookie(playerId,nowSelectPetData.Id, attri);
            }
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
