// Stands in for the game's login server: the HTTP login, server list and notice that HttpNetworkMgr asks.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class LoginHttpServer
    {
        readonly int m_port;
        readonly int m_gamePort;
        readonly string m_assets;
        readonly HttpListener m_listener = new HttpListener();

        public LoginHttpServer(int port, int gamePort, string assets)
        {
            m_port = port;
            m_assets = assets;
            m_gamePort = gamePort;
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "login-http" }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        void Loop()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string body = Answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString);
                    Console.WriteLine("http {0} -> {1}", ctx.Request.Url.PathAndQuery, body.Length > 160 ? body.Substring(0, 160) + "..." : body);
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("http error: " + e.Message);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// {loginUrl}/official/login (or /{sdk}/login): an AccountLoginResult naming this server's game port;
        /// {loginUrl}/serverAction/list: the ServerInfo array; /game/login/notice: the notices (title, content) that assets/notice.json holds;
        /// .../setting.json: the resource server's setting, the one that assets/ holds.
        /// </summary>
        string Answer(string path, System.Collections.Specialized.NameValueCollection q)
        {
            long now = Accounts.NowSeconds();
            if (path.EndsWith("/login"))
            {
                // The login screen asks once before a name is typed: that gets the recommended server too.
                string name = q["channelUname"] ?? "";
                string username = "local_" + name;
                string session = Guid.NewGuid().ToString("N");
                Accounts.Sessions[username] = session;
                return Json(new
                {
                    code = 1, tips = "", id = Accounts.ServerId, loginSid = Accounts.AccountId(username), inputName = name,
                    ip = "127.0.0.1", port = m_gamePort, name = Accounts.ServerName, status = 1, sessionKey = session,
                    username = username, webip = "127.0.0.1", webport = m_port,
                    serverStartTime = now - 86400, currentTime = now,
                });
            }
            if (path.EndsWith("/serverAction/list"))
            {
                string username = "local_" + q["username"];
                Accounts.Roles.TryGetValue(username, out Role role);
                var list = new List<object>
                {
                    new
                    {
                        id = Accounts.ServerId, ip = "127.0.0.1", name = Accounts.ServerName, old = role == null ? 0 : 2,
                        port = m_gamePort, showid = 1, status = 1, roleModel = role?.Model ?? 0,
                        nose = role?.Nose ?? "", eye = role?.Eye ?? "", mouth = role?.Mouth ?? "",
                        serverStartTime = now - 86400, currentTime = now,
                    }
                };
                return Json(list);
            }
            if (path.EndsWith("/setting.json"))
                return System.IO.File.ReadAllText(System.IO.Path.Combine(m_assets, "setting.json"));
            if (path.EndsWith("/game/login/notice"))
            {
                string file = System.IO.Path.Combine(m_assets, "notice.json");
                string list = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : "[]";
                return "{\"status\":1,\"data\":{\"list\":" + list + "}}";
            }
            if (path.EndsWith("/game/gift/receive")) return GameSession.GiftCode(q["playerId"], q["code"]);
            return Json(new { code = 0, status = 0 });
        }

        static string Json(object o)
        {
            return JsonSerializer.Serialize(o);
        }
    }
}
