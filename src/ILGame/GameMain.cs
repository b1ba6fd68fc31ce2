/*
 * Boots the game from its constructor. A coroutine run through ILBridge picks a screen resolution
 * for the platform, then Init sets up UI scaling, the language strings, the loading window and the
 * root UI prefab. After a 0.2-second one-shot timer, configuration data and managers are loaded
 * and five UI packages are preloaded one after another. Each completed load calls loadRes for the
 * next, and the last one reaches StartGame, which adds battle layers and opens the login window.
 * ResCopy is a separate coroutine that brings map files in the streaming root up to date with the
 * local resource directory, checked by MD5 against res.json.
 */
using GameStone;
using Jing;
using Zero;
using System.Collections;
using FairyGUI;
using System.Collections.Generic;
using BrinoVex;
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System;
using UnityEngine.Networking;
using LitJson;

namespace ILGame
{
    public class GameMain
    {
        /// <summary>
        /// Package names still waiting to be loaded. preLoadUIRes creates and fills it, and loadRes
        /// removes one entry per completed load.
        /// </summary>
        private Queue<string> m_preResList;

        public GameMain()
        {
            // The constructor only schedules SetResolution; every later startup step follows from
            // that coroutine.
            ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(this, SetResolution());
        }

        /// <summary>
        /// Only real Android and iOS devices keep their aspect ratio and run fullscreen. In the
        /// editor and on every other platform the window is set to 1280x720, not fullscreen.
        /// </summary>
        IEnumerator SetResolution()
        {
            Log.Zero2("Main--------------SetResolution-----------------1");
            if (!PathUtils.IsEditor)
            {
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    var resolution = Screen.currentResolution;
                    var height = resolution.height;
                    var width = resolution.width;
                    // The native size is stored in XGlobalVar before any resolution change below.
                    XGlobalVar.OriginalScreenWidth = resolution.width;
                    XGlobalVar.OriginalScreenHeight = height;
                    //以高度计算宽度
                    if (height >= XGlobalVar.MAX_HEIGHT)
                    {
                        Log.Zero2("Main--------------SetResolution-----------------2");
                        // Height is capped at MAX_HEIGHT and the width is scaled to keep the
                        // aspect ratio, then rounded up to an even number. For example, a
                        // 2436x1125 screen with a cap of 720 gives 2436/1125*720 = 1559.04, which
                        // is floored to 1559 and bumped to 1560.
                        var w = Mathf.FloorToInt(resolution.width / (float) resolution.height * XGlobalVar.MAX_HEIGHT);
                        if (w % 2 != 0)
                            w++;
                        Screen.SetResolution(w, XGlobalVar.MAX_HEIGHT, true);
                        // Two frames are yielded because Unity applies a resolution switch only
                        // when the current frame finishes, so the new size is in place before Init
                        // runs.
                        yield return null;
                        yield return null;
                    }
                    else
                    {
                        // Screens shorter than MAX_HEIGHT get a fixed 1280x720 fullscreen mode
                        // whatever their aspect ratio.
                        Screen.SetResolution(1280, 720, true);
                    }
                }
                else
                {
                    Screen.SetResolution(1280, 720, false);
                    Log.Zero2("Main--------------SetResolution-----------------4");
                }
            }
            else
            {
                Screen.SetResolution(1280, 720, false);
                Log.Zero2("Main--------------SetResolution-----------------4");
            }
            yield return null;
            // Init runs only after the resolution has been set and at least one more frame has
            // passed.
            Init();
            yield return true;
        }

        void Init()
        {
            // FairyGUI lays out UI against a 1280x720 design size and scales it to the real
            // screen, matching the fallback resolution above.
            GRoot.inst.SetContentScaleFactor(1280, 720);
            SceneMgr.Ins.CurGameState = GameState.Init;
            Application.targetFrameRate = 60;
            // A step of 0.016 s gives 62.5 physics steps per second, close to the 60 fps render
            // target.
            Time.fixedDeltaTime = 0.016f;
            WindowManager.Instance.UIBindAll = FGUIBindHelper.BindAll;
            WindowManager.Instance.Initialize();

            // The language branch and string table are set before the loading window opens, so
            // that window is built with the translated strings.
            HotSingleton<MultilingualMgr>.Ins.InitialLoadShow();
            WindowManager.Instance.Open<LoadConfigWindow>();

            //添加UI层
            GameObject uicontent = ResMgr.Ins.Load<GameObject>("root_assets.ab", "ILContent.prefab");
            ViewFactory.Create<ILContent>(uicontent, null, null).gameObject.name = uicontent.name;

            //一些MGR的初始化
            HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.2f, delegate(FixedTimer timer)
            {
                ConfigMgrRegister.loadConfigData();
                ConfigMgrRegister.afterLoadConfigData();
                EventID.Config_Load_Progress.gameEventNotifyAll();
                InitMgr();
                XSingleton<GameStone.SceneMgr>.Singleton.Init();
                preLoadUIRes();
            });
          

            // If the AppMgr component is missing, the ?. skips registration and no pause handling
            // is installed. On pause the battle's coroutines are flagged as hung up and the server
            // is sent 0; on resume the server is sent 1.
            BehaviourHelper.Mono.GetComponent<AppMgr>()?.SetPauseCallBack(delegate(bool isPause)
            {
                if (isPause)
                {
                    XSingleton<BattleMgr>.Singleton.SettingIsHangUpCorutines(true);
                    GlobalMgr.proxyMgr.loginProxy.ReqBackgroundSwitching(0);
                }else{
                 GlobalMgr.proxyMgr.loginProxy.ReqBackgroundSwitching(1);
                }
            });
        }

        /// <summary>
        /// Each local only reads a singleton's Ins, so this step's effect is whatever that access
        /// does, timed after config data has loaded.
        /// </summary>
        private void InitMgr()
        {
            //需要Mono生命周期的一些Mgr
            var gm = GlobalMgr.Ins;
            var lm = LogicManager.Ins;
            var timerMgr = ZeroTimerManager.Ins;
            var gameSceneMgr = GameSceneMgr.Ins;
            var battleMgr = Hot_BattleMgr.Ins;
        }
        

       
        /// <summary>
        /// UI_BattleHUD is queued first; StartGame later takes its head and fight-select layers
        /// from that package.
        /// </summary>
        void preLoadUIRes()
        {
            m_preResList = new Queue<string>();
            m_preResList.Enqueue("UI_BattleHUD");
            m_preResList.Enqueue("UI_Components");
            m_preResList.Enqueue("UI_Update");
            m_preResList.Enqueue("UI_Popup");
          m_preResList.Enqueue("UI_LanguageResources");
            loadRes();
        }
        /// <summary>
        /// loadRes passes itself as the completion callback, so packages load strictly one at a
        /// time. With five names queued, five calls each start one AddPackage, and the sixth call,
        /// finding the queue empty, starts the game. If a load never reports completion, the chain
        /// stops there.
        /// </summary>
        void loadRes()
        {
            //当等待下载队列里还有资源时继续加载
            if (m_preResList.Count > 0)
            {
                string url = m_preResList.Dequeue();
                UILoadAgent.Instance.AddPackage(url, null, loadRes);
                
            }
            else
            {
                StartGame();
            }
        }
        void StartGame()
        {
            // A second progress notification is sent, this time once UI preloading is done.
            EventID.Config_Load_Progress.gameEventNotifyAll();
            GameStage.Singleton.AddHeadLayer("UI_BattleHUD", "HeadLayer");
            GameStage.Singleton.AddFightSelectLayer("UI_BattleHUD", "FightSelectLayer");
            Go();
        }

        /// <summary>
        /// Go sets the game state to Login before opening the login window. StartGame calls it as
        /// the last boot step.
        /// </summary>
        public void Go()
        {
            SceneMgr.Ins.CurGameState = GameState.Login;
            WindowManager.Instance.Open<LoginWindow>();
        }

        /// <summary>
        /// Progress and creation logging happen only in the editor; on devices both methods do
        /// nothing.
        /// </summary>
        void OnProgress(float progress)
        {
            if (PathUtils.IsEditor)
            {
                Debug.Log("加载进度："+progress);
            }
        }

        void OnCreated(AView view)
        {
            if (PathUtils.IsEditor)
            {
                Debug.Log("创建完成:"+view.gameObject.name);
            }
        }

        /// <summary>
        /// Each path is relative. It is joined to the local resource directory as the source and to
        /// the streaming root as the destination, and the same string is the key looked up in
        /// res.json.
        /// </summary>
        string[] m_mapPath = new string[]{
            "data/map/800001.dat",
            "data/map/800002.dat",
            "data/map/800003.dat",
            "data/map/41001.dat",
            "data/map/41002.dat",
            "data/map/41003.dat",
            "data/map/41004.dat",
            "data/map/41005.dat",
            "data/map/41006.dat",
            "data/map/41007.dat",
            "data/map/41008.dat",
            "data/map/41009.dat",
            "data/map/41010.dat",
            "data/map/41011.dat",
            "data/map/41012.dat",
            "data/map/41013.dat",
            "data/map/45001.dat",
            "data/map/mapwarp.txt",
            "data/battleMap/battle220.sabex",
            "data/battleMap/battle221.sabex",
            "data/battleMap/battle222.sabex",
            "data/battleMap/battle223.sabex",
            "data/battleMap/battle224.sabex",
            "data/battleMap/battle225.sabex",
            "data/map/71000.dat",
            "data/map/tile/tile06.dat",
            "data/map/tile/tile06.info",
            "data/map/tile/tile07.dat",
            "data/map/tile/tile07.info",
            "data/map/tile/tile08.dat",
            "data/map/tile/tile08.info"
        };
        /// <summary>
        /// Each listed path with an existing source is checked in array order. An existing copy is
        /// kept only if its MD5 equals the version string from res.json; otherwise it is deleted
        /// and fetched again, and a missing copy is fetched. Paths with no source file are skipped.
        /// </summary>
        public IEnumerator ResCopy()
        {
            ResVerVO resJson = JsonMapper.ToObject<ResVerVO>(System.IO.File.ReadAllText(Jing.FileSystem.CombinePaths(Zero.Runtime.Ins.localResDir, "res.json")));
            var resModel = new ResVerModel(resJson);
            for (int i=0;i< m_mapPath.Length;i++)
            {
                var name= m_mapPath[i];
                var savePath = Jing.FileSystem.CombinePaths(ZeroConst.StreamingRootPath, name);
                Log.Zero2("savePath++++++++++++++++" + savePath);
                var sourcePath = Jing.FileSystem.CombinePaths(Zero.Runtime.Ins.localResDir, name);
   
                if (System.IO.File.Exists(sourcePath))
                {
                    if (System.IO.File.Exists(savePath))
                    {
                        var filemd5 = GetMD5(savePath);
                        var filemd5_stream = resModel.GetVer(name);
                        // The comparison is exact and case-sensitive, so a version in res.json
                        // must be the 32-character lowercase hex form that GetMD5 produces, or the
                        // file is fetched on every run.
                        if (filemd5_stream != filemd5)
                        {
                            System.IO.File.Delete(savePath);
                            yield return DownloadFile(sourcePath, savePath);
                        }
                    } 
                    else
                    {
                         yield return DownloadFile(sourcePath, savePath);
                    }

                }
                
            }
        }

 

        IEnumerator DownloadFile(string url, string writePath)
        {
            Log.Zero2("DownloadFile-----------url=" + url);
            // The local source path becomes a file URI, and DownloadHandlerFile writes the
            // response body straight into writePath.
            UnityWebRequest uwr = UnityWebRequest.Get(new System.Uri(url));
            uwr.downloadHandler = new DownloadHandlerFile(writePath);
            yield return uwr.SendWebRequest();
            // Errors are only logged; nothing is thrown or retried, so ResCopy moves on to the
            // next path.
            if (uwr.isNetworkError || uwr.isHttpError)
            {
                Log.ZeroError(uwr.error + "  " + url);
            }
        }
        
        

        string GetMD5(string filePath)
        {
            var file = new FileStream(filePath, FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            // MD5 yields 16 bytes, each written as two lowercase hex digits, giving 32 characters
            // within the 40 reserved.
            var sb = new System.Text.StringBuilder(40);
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
