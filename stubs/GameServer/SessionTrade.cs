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
        public static List<T> ShopTable<T>(string name, Func<BinaryReader, T> read)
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
                foreach (var v in ShopTable("ConfigDiamondShop", br => { var vo = new ConfigDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(1, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in ShopTable("ConfigBindingDiamondShop", br => { var vo = new ConfigBindingDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(2, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in ShopTable("ConfigStoneShop", br => { var vo = new ConfigStoneShopVO(); vo.readFromBytes(br); return vo; }))
                    add(5, new Goods { Id = v.id, ItemId = v.itemID, Cost = v.cost, CostType = ConfigDefinitionVO.stone_coin, Limit = -1 });
                return s_shops = shops;
            }
        }

        partial void RegisterTrade()
        {
            On<ReqShopItemList>(750, req => SendShop(req.ShopType));
            On<ReqBuyShopItem>(752, req => m_send(753, new AckBuyShopItem { Code = BuyGoods(req.ShopType, req.ConfigId, req.Count) }));
            On<ReqRefreshShop>(754, req => SendShop(req.ShopType));
            On<ReqRank>(600, req => m_send(601, Ranking(req.Type)));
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
            if (!ChangeAttr(g.CostType, -(long)g.Cost * count)) return ErrNoMoney;
            ChangeItem(g.ItemId, count);
            bought[id] = before + count;
            SendShop(type);
            return 0;
        }

        static readonly string[] s_rankNames = { "Mirelle", "Torvin", "Sabeth", "Quill", "Ondra", "Bastro", "Lyse", "Karn" };

        /// <summary>
        /// One ranking: the roles of this server and made-up players, by score (Param2; Param1 the tier,
        /// Param3 the rounds), best first, with the asking role's own row.
        /// </summary>
        AckRank Ranking(int type)
        {
            var rows = new List<PBRankInfo>();
            foreach (Role r in Accounts.Roles.Values)
                rows.Add(RankRow(r.Id, r.Name, 4 + r.Level % 3, r.Level * 10, r.Level));
            var rnd = new Random(type);
            for (int i = 0; i < s_rankNames.Length; i++)
                rows.Add(RankRow(2000000 + i, s_rankNames[i], 4 + rnd.Next(3), rnd.Next(5, 300), rnd.Next(1, 40)));
            rows.Sort((a, b) => b.Param2.CompareTo(a.Param2));
            var ack = new AckRank { Type = type };
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Rank = i + 1;
                ack.Items.Add(rows[i]);
                if (m_role != null && rows[i].Player.PlayerId == m_role.Id) ack.MyRank = rows[i];
            }
            return ack;
        }

        static PBRankInfo RankRow(int id, string name, int tier, int score, int rounds)
        {
            var player = new PBRankPlayerInfo { PlayerId = id, NickName = name, FamilyName = "", ServerId = Accounts.ServerId, ServerName = Accounts.ServerName };
            return new PBRankInfo { Player = player, Param1 = tier, Param2 = score, Param3 = rounds };
        }
    }
}
