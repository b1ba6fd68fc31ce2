/*
 * Builds HTTP GET requests for the game's web endpoints (notice board, gift codes, server list,
 * login and recharge orders) and passes the response text to a callback. Overloads that take an
 * Account look up the platform config by channel, choose the query layout by SDK type and hand the
 * finished URL to a string overload. There are two transports. UnityHTTP.Request callbacks always
 * report true with the response text, while SimpleWebRequest, used by httpGet1 and httpPost,
 * passes on a status. Recharge runs from httpRecharge(int) through a voucher check, then the order
 * request, then SDKManager.Pay.
 */
using System.Collections;
using System.Collections.Generic;
using Zero;
using UnityEngine;
using System;
using GameStone;
using BrinoVex;
using LitJson;

namespace ILGame
{
    public class HttpNetworkMgr : HotSingleton<HttpNetworkMgr>
    {
        public override void Destroy()
        {
        }
        protected override void Init()
        {
        }
        readonly string url_temp = "http://192.168.0.192:8596";

        /// <summary>
        /// Null becomes empty; anything else is converted to a string and percent-encoded, so "a
        /// b&amp;c" becomes "a%20b%26c" and cannot break the query string. Numeric fields are
        /// inserted unescaped elsewhere.
        /// </summary>
        private static string EscapeQuery(object value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value.ToString());
        }

        public void httpNotice(string ip, int port, Account account, Action<bool, string> callback=null)
        {
            // The lang parameter is the int saved by MultilingualMgr, or 0 if none has been saved.
            int language = MultilingualMgr.Ins.getNowSetLangType();
            var url = string.Format("http://{0}:{1}/game/login/notice?channelId={2}&subChannel={3}&lang={4}",
                ip, port, account.channel, EscapeQuery(account.channelPackageId),language);
            // This goes through httpGet1, so unlike the url overload of httpNotice, a failed
            // request reaches the callback as false.
            httpGet1(url, callback);
        }

        public void httpGift(string ip, int port, int roleId, int serverId, string code, Action<bool, string> callback = null)
        {
            // Player and server ids are ints and go in unescaped; only the typed code is encoded.
            var url = string.Format("http://{0}:{1}/game/gift/receive?playerId={2}&serverId={3}&code={4}",
                ip,port, roleId, serverId, EscapeQuery(code));
            httpGet1(url, callback);
        }
        
        /// <summary>
        /// Always reports true with the response text, so request errors are not told apart here.
        /// </summary>
        public void httpNotice(string url, Action<bool, string> callback = null)
        {
            Log.Zero1("notice url = " + url);
            var req = new UnityHTTP.Request("get", url);
            req.Send((request) =>
            {
              Log.Zero1("HTTP返回： {0}", request.response.Text);
              if (callback != null)
                {
                    callback(true, request.response.Text);
                }
            });
        }
        public void httpServerList(Account account, Action<bool, string> callback = null)
        {
           // With no platform config for the channel, the method logs and returns without calling
           // the callback, so a caller waiting on it gets no answer.
           ConfigPlatformVO platformVO= HotSingleton<ConfigPlatformMgr>.Ins.getVO(account.channel);
            if(platformVO==null){
                Log.ZeroError("PlatformVO为空，找不到channel={0}的配置",account.channel);
                return;
            }
            string url = "";
             int language = MultilingualMgr.Ins.getNowSetLangType();
            // The DALLADEX SDK identifies users by username and its raw channel; other builds use
            // the typed-in name and the channel as an int.
            if (SDKManager.Ins.GetSdkType==SDKType.DALLADEX)
            {
                url = string.Format("{0}/serverAction/list?username={1}&os={2}&ch={3}&lang={4}",
                    platformVO.loginUrl, EscapeQuery(account.username), EscapeQuery(account.platform), account.channel,language);
            }
            else
            {
                int channel = account.channel;
                url = string.Format("{0}/serverAction/list?username={1}&os={2}&ch={3}&lang={4}",
                    platformVO.loginUrl, EscapeQuery(account.inputName), EscapeQuery(account.platform), channel,language);
            }

            if(string.IsNullOrEmpty(url)){
                Log.ZeroError("服务器列表url为空，找不到channel={0}的配置",account.channel);
                return;
            }
            httpServerList(url, callback);
        }
        public void httpLogin(Account account, Action<bool, string> callback = null)
        {
           ConfigPlatformVO platformVO= HotSingleton<ConfigPlatformMgr>.Ins.getVO(account.channel);
            if(platformVO==null){
                Log.ZeroError("PlatformVO为空，找不到channel={0}的配置",account.channel);
                return;
            }
           int language= HotSingleton<MultilingualMgr>.Ins.getNowSetLangType();
            string url = "";
            // Placeholder {10} is the platform's sdk_header, placed in the path, and {11} is lang.
            // The URL reads
            // <loginUrl>/<sdk_header>/login?channelUname=<openId>&channelFlag=<package>&... and
            // ends in &lang=<n>.
            if (SDKManager.Ins.GetSdkType==SDKType.DALLADEX)
            {
                url = string.Format(
                    "{0}/{10}/login?channelUname={1}&channelFlag={2}&subChannel={3}&os={4}&ch={5}&token={6}&version={7}&deviceCode={8}&handset={9}&lang={11}"
                    , platformVO.loginUrl, EscapeQuery(account.openId), EscapeQuery(account.package), EscapeQuery(account.channelPackageId), EscapeQuery(account.platform),
                    account.channel, EscapeQuery(account.token), EscapeQuery(account.version), EscapeQuery(account.deviceCode), EscapeQuery(account.deviceName),platformVO.sdk_header,language);        
            }
            else
            {
                int channel = account.channel;
                // Builds without the SDK call the official login path with only the typed name,
                // platform, channel, version and language; no token or device fields are sent.
                url = string.Format("{0}/official/login?channelUname={1}&os={2}&ch={3}&version={4}&lang={5}",
                   platformVO.loginUrl, EscapeQuery(account.inputName), EscapeQuery(account.platform),
                    channel, EscapeQuery(account.version),language);     
            }

            if(string.IsNullOrEmpty(url)){
                Log.ZeroError("服务器列表url为空，找不到channel={0}的配置",account.channel);
                return;
            }
            // Resolves to the string overload, which sends through httpGet1.
            httpLogin(url, callback);
        }
        /// <summary>
        /// Logs the URL on every build, not only in the editor, and always reports true with the
        /// response text.
        /// </summary>
        public void httpServerList(string url, Action<bool, string> callback = null)
        {
            var req = new UnityHTTP.Request("get", url);
            Log.log("serverlist url = " + url );
            req.Send((request) =>
           {
             Log.Zero1("HTTP返回： {0}", request.response.Text);
             if (callback != null)
               {
                   callback(true, request.response.Text);
               }
           });
        }
        public void httpLogin(string url, Action<bool, string> callback = null)
        {
             httpGet1(url, callback);
        }

        public void httpRecharge(int id)
        {
            var rechargeInfo = new RechargeInfo();
            rechargeInfo.Init(id);
            
            // voucher[0] is the bag item looked up and voucher[1] is the count needed, so voucher
            // must have at least two entries. When the iOS check is false and the bag holds
            // enough, confirm window 10001 is shown with that count. Its first action spends the
            // voucher on the server and its second falls back to the paid order; otherwise the
            // paid order is placed directly.
            if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()
                && HotSingleton<BagModel>.Ins.GetBagItemCount(rechargeInfo.PayVO.voucher[0]) >= rechargeInfo.PayVO.voucher[1])
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(10001, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.socialProxy.ReqUseVoucher(id);
                }, () =>
                {
                    httpRecharge(rechargeInfo);
                },rechargeInfo.PayVO.voucher[1]);
            }
            else
            {
                httpRecharge(rechargeInfo);
            }
        }
        public void httpRecharge(RechargeInfo rechargeInfo)
        {
            // The transport's bool is ignored and the body is parsed as a RechargeHttpResult. Code
            // 1 starts the SDK payment with the returned order id and notify URL; any other code
            // is shown as an error tip.
            httpRecharge(HotSingleton<AccountModel>.Ins.AccountInfo, rechargeInfo, (code, json) =>
            {
                var model = JsonMapper.ToObject<RechargeHttpResult>(json);
                if (model.code != 1)  { 
                    HotSingleton<TipsMgr>.Ins.ShowErrorTips(model.code);
                    }
                else {
                    HotSingleton<SDKManager>.Ins.Pay(rechargeInfo.PayVO.ID, model.orderId,1, model.notifyUrl);
                }
             
            });
        }
        public void httpRecharge(Account account, RechargeInfo rechargeInfo, Action<bool, string> callback = null)
        {
            ConfigPlatformVO platformVO = HotSingleton<ConfigPlatformMgr>.Ins.getVO(account.channel);
            // A missing platform config or PayVO ends the request with only a log entry, and the
            // callback is never called.
            if (platformVO == null || rechargeInfo.PayVO==null)
            {
                Log.ZeroError("PlatformVO为空，找不到channel={0}的配置", account.channel);
                return;
            }
            string url = "";
            switch (SDKManager.Ins.GetSdkType)
            {
                case SDKType.DALLADEX:
                    var player = HotSingleton<PlayerModel>.Ins.PlayerData;
                    // The amount sent is PayVO.rmb as text, unless IsForeignOrArea is true, in
                    // which case the dollar string is used as it is.
                    var dollar = rechargeInfo.PayVO.rmb.ToString();
                     if(SDKManager.Ins.IsForeignOrArea()){
                        dollar = rechargeInfo.PayVO.dollar;
                    }
                    string rechargecontent = string.Format("actorId={0}&userName={1}&ch={2}&payItemId={3}&amount={4}&serverId={5}&deviceCode={6}&nickName={7}",
                            player.RoleId, EscapeQuery(HotSingleton<AccountModel>.Ins.LoginResultInfo.username),account.channel,  rechargeInfo.PayVO.ID ,EscapeQuery(dollar) , player.ServerId, EscapeQuery(account.deviceCode), EscapeQuery(player.RoleName));
                    // The query is built separately and appended after '?', giving
                    // <loginUrl>/<sdk_header>/createOrder?actorId=...&nickName=.... The user name
                    // comes from the login result rather than from the Account passed in.
                    url = string.Format("{0}/{2}/createOrder?{1}",platformVO.loginUrl, rechargecontent,platformVO.sdk_header);
                    httpRecharge(url, callback);
                    break;
                // Standalone and FAKE (no SDK) builds skip the web order and ask the game server for a
                // test payment; other SDK types do nothing.
                case SDKType.FAKE:
                case SDKType.STANDALONE:
                 // This branch never invokes the callback, so the order-result handling in
                 // httpRecharge(RechargeInfo) does not run for test payments.
                 HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPayTest(rechargeInfo.PayVO.ID);
                    break;
            }
        }
        public void httpRecharge(string url, Action<bool, string> callback = null)
        {
            // Same transport as httpServerList(url): it always reports true plus the response
            // text.
            var req = new UnityHTTP.Request("get", url);
            Log.log("recharge url = " + url);
            req.Send((request) =>
            {
              Log.Zero1("HTTP返回： {0}", request.response.Text);
              if (callback != null)
                {
                    callback(true, request.response.Text);
                }
            });
        }

        public void httpPost(string url, Hashtable param, Action<int, string> callback = null,Dictionary<string,string> headers=null)
        {
            // LitJson serializes the Hashtable to a JSON string, which is posted as the body. The
            // callback receives the transport's code and text unchanged, and headers are passed
            // through.
            string paramString = JsonMapper.ToJson(param);
            SimpleWebRequest.sendPostRequest(url, paramString, "", (code, result) =>
            {
              if (PathUtils.IsEditor)
              {
                  Debug.LogFormat("HTTP返回： {0}", result);
              }
              if (callback != null)
              {
                  callback(code, result);
              }
            },headers);
        }

        public void httpGet(string url, Action<bool, string> callback = null)
        {
            // Unlike httpGet1, this uses UnityHTTP, logs only in the editor and always reports
            // true.
            var req = new UnityHTTP.Request("get", url);
            if (PathUtils.IsEditor)
            {
                Log.log("get url = " + url);
            }
            req.Send((request) =>
           {
             if (PathUtils.IsEditor)
             {
                 Debug.LogFormat("HTTP返回： {0}", request.response.Text);
             }
             if (callback != null)
               {
                   callback(true, request.response.Text);
               }
           });
        }

        public void httpGet1(string url, Action<bool, string> callback = null, Dictionary<string, string> headers = null)
        {
            if (PathUtils.IsEditor)
            {
                Log.log("get url = " + url);
            }
            SimpleWebRequest.HttpGetText(url, (int ret, string response) =>
            {
                // A return of 0 means success and passes the response through. Any other value
                // reports false with a fixed message instead of the server's text, so callers
                // cannot read the failure body.
                if (ret == 0)
                {
                    if (PathUtils.IsEditor)
                    {
                        Debug.LogFormat("HTTP返回： {0}", response);
                    }
                    callback?.Invoke(true, response);
                }
                else
                {
                    callback?.Invoke(false, "数据为空！！");
                }
            },headers);
        }

        public void httpPostSend()
        {
            var form = new WWWForm();
            form.AddField("username", "demo_user");
            form.AddField("password", "PASSWORD_PLACEHOLDER");
            form.AddField("game_channel_package_id", "2");
        }


        public void httpPostSendSync()
        {
            var postDict = new Hashtable();

            postDict.Add("something", "hey!");
            postDict.Add("otherthing", "YO!!!!");

            var req = new UnityHTTP.Request("post", "http://someurl.com/a/json/post/handler", postDict);
            req.synchronous = true; //I don't recommend this. It's a bad idea and not very stable in Unity.
            req.Send((request) =>
            {
              Log.Zero1("HTTP返回： {0}", request.response.Text);
            });
        }

    }
}
