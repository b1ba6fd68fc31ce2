/*
 * Forwards item tip requests to the TipsMgr popup cache as the item tips popup type, passing the
 * tip type and extra arguments through unchanged.
 */
namespace ILGame
{
    using BrinoVex;

    /// <summary>
    /// 提示tips统一管理
    /// </summary>
    public class ItemTipsMgr : HotSingleton<ItemTipsMgr>
    {
        protected override void Init()
        {
        }

        public void ShowItemTipPanel(int id, TipsType tipsType = TipsType.NormalItem, params object[] args)
        {
            TipsMgr.Ins.OpenPopup(id, PopupViewType.ItemTips, tipsType, args);
        }
        public override void Destroy()
        {
        }
    }
}
