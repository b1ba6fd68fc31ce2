/*
 * Shows one reward in a shared item frame. Each constructor turns its input into a RewardItemData
 * and then calls Init. Init looks up the item's config by id and writes the icon, count, quality
 * and bind state into the frame's widgets. If the id has no config entry, Init logs it and leaves
 * the frame's widgets unchanged.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ILGame
{
    public class RewardItemButton
    {
        private ConfigItemVO mItemVo;

        private RewardItemData mData;

        private UI_Public.UI_ItemPublicFrame mItem;
        
        public RewardItemButton(UI_Public.UI_ItemPublicFrame item, List<int> data)
        {
            mItem = item;
            mData = new RewardItemData();
            // A three-element list is read as id, count and state. Any other length takes the id
            // from the first element, the count from a second element if there is one (otherwise
            // 1), and state 0. For example, [7] gives count 1 and state 0.
            if (data.Count == 3)
            {
                
                mData.ItemId = data[0];
                mData.RewardNum = data[1];
                mData.ItemState = data[2];
            }
            else
            {
                mData.ItemId = data[0];
                mData.RewardNum = data.Count == 2 ? data[1] : 1;
                mData.ItemState = 0;
            }
            Init();
        }
        
        public RewardItemButton(UI_Public.UI_ItemPublicFrame item, RewardItemData data)
        {
            mItem = item;
            mData = data;
            Init();
        }

        public RewardItemButton(UI_Public.UI_ItemPublicFrame item, int itemId, int rewardNum, int state = 0)
        {
            mItem = item;
            mData = new RewardItemData();
            mData.ItemId = itemId;
            mData.RewardNum = rewardNum;
            mData.ItemState = state;
            Init();
        }

        public void Init()
        {
            mItemVo = ConfigItemMgr.Ins.getVO(mData.ItemId);
            if (mItemVo == null)
            {
                Zero.Log.Zero1("奖励的道具在表中找不到，itemId==：" + mData.ItemId,Array.Empty<object>());
                return;
            }
            FGUIUtils.ShowItemIcon(mItem.m_itemIcon, mItemVo.icon,IconType.PropItem);
          
            // The count comes from the reward data rather than the config, so the same item can
            // show different amounts.
            mItem.m_num.text = mData.RewardNum.ToString();
            mItem.m_qualityCon.selectedIndex = mItemVo.itemQuality;
            // ItemState is used directly as the bind controller's page index, just as itemQuality
            // is for the quality controller.
            mItem.m_bindCtrl.selectedIndex = mData.ItemState;
        }

        
    }
}
