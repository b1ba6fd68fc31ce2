/*
 * Keeps every partner known to the client in a dictionary keyed by config id. Init preloads one
 * locked Partner per ConfigPartnerBaseMgr row, and UpdatePartner overlays server records onto
 * them, rebuilds the sorted list and recomputes red dot 900. The list getters rank partners by
 * battle state, ownership, unlock readiness, reborn level, level and config sort order. The rest
 * and unlock getters reuse cached lists that are cleared on each call.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    class PartnerModel : HotSingleton<PartnerModel>
    {
        /// <summary>
        /// Master store keyed by config id; Init and UpdatePartner add to it, and only Destroy
        /// empties it.
        /// </summary>
        private Dictionary<int, Partner> m_partnerList;
        /// <summary>
        /// Sorted snapshot of the dictionary values, rebuilt by UpdatePartner and built on first
        /// use by GetPartnerList.
        /// </summary>
        private List<Partner> m_partners;
        /// <summary>
        /// Both cached lists are cleared on each call to their getter, so a list returned earlier
        /// changes its content on the next call.
        /// </summary>
        private List<Partner> m_rest_partners;
        private List<Partner> m_unlock_partners;

        protected override void Init()
        {
            m_partnerList = new Dictionary<int, Partner>();
            // 预加载所有伙伴配置
            loadPartConfig();

        }

        public void UpdatePartner(AckUpdatePartner partnerData)
        {
            for (int i = 0; i < partnerData.Partners.Count; i++)
            {
                int configId = partnerData.Partners[i].ConfigId;
                // Unknown ids get a fresh Partner; known ones keep their config data and take only
                // the server fields.
                if (!m_partnerList.ContainsKey(configId))
                {
                    m_partnerList[configId] = new Partner();
                }
                m_partnerList[configId].UpdatePartnerData(partnerData.Partners[i]);
            }
            // The snapshot is rebuilt so partners added above appear in GetPartnerList.
            m_partners = new List<Partner>(m_partnerList.Values);
            if (m_partners.Count > 1)
            {
                SortPartner(m_partners);
            }

            UpdatePArtnerAllRed();
        }

        public void UpdatePArtnerAllRed()
        {
            // When the partner function is closed, the red dot is forced off without checking any
            // partner.
            if (!HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Partner, false))
            {
                HotSingleton<RedDotManager>.Ins.SetRedDotValue(900, false);
                return;
            }
            bool isHavRed = false;
            foreach (var part in GetPartnerList())
            {
                // Any one of the three hints is enough, and the loop stops at the first partner
                // that has one.
                isHavRed = part.ExpItemRed() || part.RebronItemRed() || part.UnlockRed();
                if (isHavRed)
                {
                    break;
                }
            }
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(900, isHavRed);
        }

        public List<Partner> GetPartnerList()
        {
            if (m_partners == null)
            {
                m_partners = new List<Partner>(m_partnerList.Values);
            }
            // Re-sorted on every call because unlock readiness depends on bag and player state
            // that can change between calls.
            SortPartner(m_partners);
            return m_partners;
        }

        /// <summary>
        /// 根据出战状态和解锁状态排序
        /// </summary>
        /// <param name="list"></param>
        public void SortPartner(List<Partner> list)
        {
            list.Sort((Partner x, Partner y) =>
            {
                // Sort key as a weighted sum: in battle 1,000,000,000, owned 100,000,000, ready to
                // unlock with cost paid 10,000,000, unlock gate met 1,000,000, then reborn level ×
                // 100,000, level × 100, plus config sort. E.g. reborn 1 at level 5 scores 100,500
                // before sort and outranks reborn 0 at level 90, which scores 9,000.
                int colorX = (x.IsGoBattle ? 1000000000 : 0) + (x.IsUnLock ? 100000000 : 0) + (x.isCouldUnlockAndEnough() ? 10000000 : 0) + (x.isCanUnLock ? 1000000 : 0) + x.RebornLv * 100000 + x.Lv * 100 + x.Config.sort;
                int colorY = (y.IsGoBattle ? 1000000000 : 0) + (y.IsUnLock ? 100000000 : 0) + (y.isCouldUnlockAndEnough() ? 10000000 : 0) + (y.isCanUnLock ? 1000000 : 0) + y.RebornLv * 100000 + y.Lv * 100 + y.Config.sort;
                // Returning colorY - colorX puts higher scores first.
                return colorY - colorX;
            });

        }

        public int GetPartnerIndex(int partner)
        {
            // Position in the sorted list, or -1 when no partner has that config id.
            return GetPartnerList().FindIndex(x => x.ConfigBaseId == partner);
        }

        /// <summary>
        /// 获取可观战宠伙
        /// </summary>
        /// <param name="configId"> 过滤 id</param>
        /// <returns></returns>
        public List<Partner> GetRestPartnerList(int configId)
        {
            if (m_rest_partners == null)
            {
                m_rest_partners = new List<Partner>();
            }
            else
            {
                m_rest_partners.Clear();
            }

            if (m_partnerList != null)
            {
                foreach (var partner in m_partnerList.Values)
                {
                    // Only partners in Rest state, excluding configId; the result keeps dictionary
                    // order and is not sorted.
                    if (partner.State == (int)PartnerState.Rest)
                    {
                        if (partner.Id != configId)
                        {
                            m_rest_partners.Add(partner);
                        }
                    }
                }
            }
            return m_rest_partners;
        }

        /// <summary>
        /// 获取可出战已解锁宠伙
        /// </summary>
        /// <returns></returns>
        public List<Partner> GetUnlockPartnerList(int configId = 0)
        {
            if (m_unlock_partners == null)
            {
                m_unlock_partners = new List<Partner>();
            }
            else
            {
                m_unlock_partners.Clear();
            }
            if (m_partnerList != null)
            {
                foreach (var partner in m_partnerList.Values)
                {
                    // Every owned partner in any state except configId; with the default of 0, one
                    // is left out only if a partner has id 0.
                    if (partner.State != (int)PartnerState.NoUnlock)
                    {
                        if (partner.Id != configId)
                        {
                            m_unlock_partners.Add(partner);
                        }
                    }
                }
            }
            SortPartner(m_unlock_partners);
            return m_unlock_partners;
        }

        /// <summary>
        /// 根据configId获取伙伴
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Partner GetPartner(int id)
        {
            if (!m_partnerList.ContainsKey(id))
            {
                return null;
            }
            return m_partnerList[id];
        }

        private void loadPartConfig()
        {
            // One locked Partner per config row, so the dictionary lists every partner before any
            // server data arrives.
            List<ConfigPartnerBaseVO> list = HotSingleton<ConfigPartnerBaseMgr>.Ins.getList;
            for (int i = 0; i < list.Count; i++)
            {
                Partner partner = new Partner();
                ConfigPartnerBaseVO vo = list[i];
                partner.UpdatePartnerData(vo.id, vo);
                m_partnerList[vo.id] = partner;
            }
        }

        public override void Destroy()
        {
            m_partnerList?.Clear();
            m_partners?.Clear();
            m_rest_partners?.Clear();
            m_unlock_partners?.Clear();
            // Init runs again after clearing, so the dictionary is refilled at once with locked
            // config partners.
            Init();
        }
    }
}
