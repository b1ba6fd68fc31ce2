// Stands in for the game's server: shops (goods from the client's shop tables), buying and refreshing.
using System;
using System.Collections.Generic;
using System.IO;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>Shop type -> shop row id -> count bought.</summary>
        public readonly Dictionary<int, Dictionary<int, int>> Bought = new Dictionary<int, Dictionary<int, int>>();
    }

    /// <summary>One row of a shop table, as the server sells it.</summary>
    public class Goods
    {
        public int Id, ItemId, Cost, CostType, Limit;
    }

    public partial class GameSession
    {
        /// <summary>Error codes of the shop answers (rows of ConfigTip).</summary>
        public const int ErrNoGoods = 7501, ErrNoMoney = 7502, ErrBadCount = 7503, ErrSoldOut = 7504;

        static Dictionary<int, Dictionary<int, Goods>> s_shops;

        /// <summary>The client's config table <paramref name="name"/> from assets/data, read row by row.</summary>
        public static List<T> ReadTable<T>(string name, Func<BinaryReader, T> read)
        {
            var rows = new List<T>();
            string file = Path.Combine(Platform.FindRoot(), "assets", "data", name + ".bin");
            using (var br = new BinaryReader(File.OpenRead(file)))
            {
                int num = br.ReadInt32();
                for (int i = 0; i < num; i++)
                    rows.Add(read(new BinaryReader(new MemoryStream(br.ReadBytes(br.ReadInt32())))));
            }
            return rows;
        }

        /// <summary>Shop type (ShopType) -> row id -> goods, from the tables that ShopItem reads for that type.</summary>
        static Dictionary<int, Dictionary<int, Goods>> Shops
        {
            get
            {
                if (s_shops != null) return s_shops;
                var shops = new Dictionary<int, Dictionary<int, Goods>>();
                Action<int, Goods> add = (type, g) =>
                {
                    if (!shops.ContainsKey(type)) shops[type] = new Dictionary<int, Goods>();
                    shops[type][g.Id] = g;
                };
                foreach (var v in ReadTable("ConfigDiamondShop", br => { var vo = new ConfigDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(1, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in ReadTable("ConfigBindingDiamondShop", br => { var vo = new ConfigBindingDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(2, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in ReadTable("ConfigStoneShop", br => { var vo = new ConfigStoneShopVO(); vo.readFromBytes(br); return vo; }))
                    add(5, new Goods { Id = v.id, ItemId = v.itemID, Cost = v.cost, CostType = ConfigDefinitionVO.stone_coin, Limit = -1 });
                return s_shops = shops;
            }
        }

        partial void RegisterTrade()
        {
            On<ReqShopItemList>(750, req => SendShop(req.ShopType));
            On<ReqBuyShopItem>(752, req => m_send(753, new AckBuyShopItem { Code = BuyGoods(req.ShopType, req.ConfigId, req.Count) }));
            On<ReqRefreshShop>(754, req => SendShop(req.ShopType));
        }

        /// <summary>The goods of one shop with the counts that the role bought.</summary>
        void SendShop(int type)
        {
            var ack = new AckShopItemList { ShopType = type };
            if (Shops.TryGetValue(type, out var goods) && m_role != null)
            {
                m_role.Bought.TryGetValue(type, out var bought);
                foreach (Goods g in goods.Values)
                {
                    int n = 0;
                    bought?.TryGetValue(g.Id, out n);
                    ack.ShopItemList.Add(new PBShopItem { ConfigId = g.Id, BoughtCount = n, PropId = g.ItemId, PropCount = 1 });
                }
            }
            m_send(751, ack);
        }

        /// <summary>Buys <paramref name="count"/> of one row: 0, or the error code with nothing changed.</summary>
        int BuyGoods(int type, int id, int count)
        {
            if (m_role == null || !Shops.TryGetValue(type, out var goods) || !goods.TryGetValue(id, out Goods g)) return ErrNoGoods;
            if (count <= 0) return ErrBadCount;
            if (!m_role.Bought.TryGetValue(type, out var bought)) m_role.Bought[type] = bought = new Dictionary<int, int>();
            bought.TryGetValue(id, out int before);
            if (g.Limit != -1 && before + count > g.Limit) return ErrSoldOut;
            if (!Pay(g.CostType, (long)g.Cost * count)) return ErrNoMoney;
            ChangeItem(g.ItemId, count);
            bought[id] = before + count;
            SendShop(type);
            return 0;
        }

        /// <summary>Takes money of one kind and tells the client its new amount; false, taking nothing, when too little.</summary>
        bool Pay(int key, long price)
        {
            if (!ChangeAttr(key, -price)) return false;
            SendAttrs(key);
            return true;
        }

        /// <summary>The role's current values of some attribute keys (money kinds too), as the client asks them.</summary>
        void SendAttrs(params int[] keys)
        {
            var attrs = new AckPlayerAttr { Code = 0 };
            foreach (int key in keys) attrs.Attrs.Add(new KeyValueMap { AttrKey = key, AttrValue = AttrValue(key) });
            m_send(167, attrs);
        }
    }
}
