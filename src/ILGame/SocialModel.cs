/*
 * Keeps the last social share reward reply and notifies listeners when it is replaced.
 * IsGetSocialReward checks whether a given reward type appears in that reply's list.
 */
using UnityEngine;
using BrinoVex;
using ProtoVO;
using ILGame;

/*
 * 说明：分享数据模型
 */
namespace ILGame
{
class SocialModel : HotSingleton<SocialModel>
{
    private AckSocialRewardInfo socialRewardInfo = null;

    public override void Destroy()
    {
    }

    protected override void Init()
    {
       
    }


    public void SetSocialRewardInfo(AckSocialRewardInfo info)
    {
        this.socialRewardInfo = info;
        EventID.ACTIVITY_SOCIAL_SHARED_UPDATE.gameEventNotifyAll();
    }


    public bool IsGetSocialReward(int type)
    {
        // Before any reply arrives, every type reads as not received.
        if (this.socialRewardInfo == null) { return false; }
        foreach (var item in this.socialRewardInfo.RewardType)
        {
            if (item == type) { return true; }
        }
        return false;
    }

}
}
