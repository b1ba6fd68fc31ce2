// The console start. Unity calls BrinoVex.Main.Startup(); Unity isn't here, so this program does its part:
// points the stand-ins at assets/ and run/, calls Main.Startup(), steps frames at 30 fps in real time,
// and reads plain commands from standard input (see Help) so that a person can use the screens.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using FairyGUI;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        const float FrameTime = 1f / 30f;

        const string Help = "commands: tree [path] | click <path> | type <path> [text] | wait <seconds> | quit\n" +
                            "  | walk <x> <y> (tap map cell x, y: the player walks there) | tapnpc <id> (tap the NPC or thing with that id on the map)\n" +
                            "  a path is child names from GRoot down, e.g. pl_login/btn_enterGame;\n" +
                            "  #n picks the n-th child; a path that is not found from GRoot is looked up as a path's end.";

        static readonly BlockingCollection<string> s_lines = new BlockingCollection<string>();

        public static int Main(string[] args)
        {
            // --linger <s>: seconds to keep stepping after standard input ends (0: until killed).
            float linger = 10f;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--linger") linger = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);

            string root = FindRoot();
            EngineLoop.AssetsRoot = Path.Combine(root, "assets");
            EngineLoop.PersistentRoot = Path.Combine(root, "run");
            Directory.CreateDirectory(EngineLoop.PersistentRoot);
            Console.WriteLine("host: assets " + EngineLoop.AssetsRoot + ", data " + EngineLoop.PersistentRoot);
            Console.WriteLine(Help);

            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) s_lines.Add(line);
                s_lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            Guard(BrinoVex.Main.Startup);

            var clock = Stopwatch.StartNew();
            double next = 0, waitUntil = 0, endAt = double.MaxValue;
            while (true)
            {
                double now = clock.Elapsed.TotalSeconds;
                if (now < next) { Thread.Sleep((int)Math.Ceiling((next - now) * 1000)); continue; }
                next += FrameTime;
                Guard(() => EngineLoop.Step(FrameTime));

                if (now >= endAt) return 0;
                if (now < waitUntil) continue;
                if (s_lines.IsCompleted)
                {
                    if (endAt == double.MaxValue && linger > 0) endAt = now + linger;
                    continue;
                }
                while (s_lines.TryTake(out string line))
                {
                    string[] p = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length == 0) continue;
                    switch (p[0])
                    {
                        case "quit": return 0;
                        case "wait":
                            waitUntil = now + (p.Length > 1 ? double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture) : 1);
                            break;
                        case "tree":
                            GObject top = p.Length > 1 ? Find(string.Join(" ", p, 1, p.Length - 1)) : GRoot.inst;
                            if (top != null) Console.Write(Tree(top));
                            break;
                        case "click":
                            if (p.Length < 2) { Console.WriteLine(Help); break; }
                            GObject btn = Reachable(Find(string.Join(" ", p, 1, p.Length - 1), true), string.Join(" ", p, 1, p.Length - 1));
                            var link = btn is GRichTextField ? System.Text.RegularExpressions.Regex.Match(btn.text ?? "", "<a href=\"?([^\">]*)") : null;
                            if (link != null && link.Success) Guard(() => btn.onClickLink.Call(link.Groups[1].Value));  // a tap on a text's link
                            else if (btn != null) Guard(() => { btn.onTouchBegin.BubbleCall(); btn.onClick.BubbleCall(); });
                            waitUntil = now + FrameTime * 1.5;  // a hand's next tap comes a frame later, once the screen has answered
                            break;
                        case "type":
                            if (p.Length < 2) { Console.WriteLine(Help); break; }
                            GObject input = Reachable(Find(p[1], true), p[1]);
                            if (input != null) Guard(() => Type(input, p.Length > 2 ? p[2] : ""));
                            waitUntil = now + FrameTime * 1.5;
                            break;
                        // The engine's part of a tap on the map: a walk, or a tap on a thing standing there.
                        case "walk":
                            if (p.Length < 3 || !int.TryParse(p[1], out int wx) || !int.TryParse(p[2], out int wy)) { Console.WriteLine(Help); break; }
                            Guard(() => GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.ClickMove(wx, wy));
                            break;
                        case "tapnpc":
                            if (p.Length < 2 || !long.TryParse(p[1], out long uid)) { Console.WriteLine(Help); break; }
                            Guard(() => { if (!GameStone.XSingleton<GameStone.SceneMgr>.Singleton.ClickThing(uid)) Console.WriteLine("no thing " + uid + " on the map"); });
                            break;
                        default:
                            Console.WriteLine(Help);
                            break;
                    }
                    if (now < waitUntil) break;
                }
            }
        }

        /// <summary>Sets a text input's text and fires onChanged, as typing does.</summary>
        static void Type(GObject obj, string text)
        {
            obj.text = text;
            if (obj is GTextInput input) input.onChanged.Call();
        }

        /// <summary>The object at a path of child names (or #index) from GRoot; else the one whose path ends so.</summary>
        public static GObject Find(string path, bool tap = false)
        {
            string[] names = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            GObject found = Walk(GRoot.inst, names, 0);
            if (found == null)
            {
                var all = new List<GObject>();
                Collect(GRoot.inst, all);
                // Shown objects first (a closed window may stay in the tree, hidden); for a tap, the one that a tap reaches (a window
                // under another's black background may hold a child of the same name), and of those the one in the window drawn on top
                // (the last window in tree order; within a window the first, as the stand-in drives no page's gears that hide the others).
                int foundRank = -1;
                foreach (GObject o in all)
                {
                    if (!(Walk(o, names, 0) is GObject hit)) continue;
                    int rank = Rank(hit, tap);
                    if (rank > foundRank || tap && rank == 2 && foundRank == 2 && Window(hit) != Window(found)) (found, foundRank) = (hit, rank);
                }
            }
            if (found == null) Console.WriteLine("not found: " + path);
            return found;
        }

        /// <summary>
        /// The object when a player's tap could reach it; else null, printing why: hidden (itself or a parent),
        /// disabled (not touchable, itself or a parent), or covered (drawn under a shown modal's black view).
        /// Grayed alone is a look: FairyGUI still delivers the tap, and the code answers it (RoleWindow.OnClickPractice).
        /// </summary>
        static GObject Reachable(GObject obj, string path)
        {
            if (obj == null) return null;
            string why = Why(obj);
            if (why == null) return obj;
            Console.WriteLine(why + ": " + path);
            return null;
        }

        /// <summary>The window that holds the object: its ancestor on a layer of GRoot (or the object under GRoot itself).</summary>
        static GObject Window(GObject obj)
        {
            while (obj.parent?.parent != null && obj.parent.parent != GRoot.inst) obj = obj.parent;
            return obj;
        }

        static int Rank(GObject obj, bool tap) => tap && Why(obj) == null ? 2 : Shown(obj) ? 1 : 0;

        /// <summary>Why a tap can't reach the object (hidden, disabled, covered), or null when it can.</summary>
        static string Why(GObject obj)
        {
            string why = null;
            for (GObject o = obj; o != null && why == null; o = o.parent)
                why = !o.visible ? "hidden" : !o.touchable ? "disabled" : null;
            if (why == null)
            {
                var drawn = new List<GObject>();
                Drawn(GRoot.inst, drawn);
                int black = drawn.FindLastIndex(o => o.packageItem?.name == "BlackWindow");
                GObject modal = black >= 0 ? drawn[black].parent : null;
                bool inModal = false;
                for (GObject o = obj; o != null && !inModal; o = o.parent) inModal = o == modal;
                if (modal != null && !inModal && drawn.IndexOf(obj) < black) why = "covered";
            }
            return why;
        }

        /// <summary>
        /// The shown objects in the order they are drawn: children by index (the window manager puts each window it shows on its
        /// layer's top, WindowManager.OpenWindow; the layers stand in GRoot in their order, popups after them).
        /// </summary>
        static void Drawn(GObject obj, List<GObject> all)
        {
            if (!obj.visible) return;
            all.Add(obj);
            if (obj is GComponent com)
                for (int i = 0; i < com.numChildren; i++) Drawn(com.GetChildAt(i), all);
        }

        static bool Shown(GObject obj)
        {
            for (; obj != null; obj = obj.parent)
                if (!obj.visible) return false;
            return true;
        }

        static GObject Walk(GObject from, string[] names, int i)
        {
            if (i == names.Length) return from;
            if (!(from is GComponent com)) return null;
            GObject child;
            if (names[i].StartsWith("#") && int.TryParse(names[i].Substring(1), out int index))
                child = index >= 0 && index < com.numChildren ? com.GetChildAt(index) : null;
            else
            {
                child = null;
                for (int c = 0; c < com.numChildren && child == null; c++)
                    if (Label(com.GetChildAt(c)) == names[i]) child = com.GetChildAt(c);
            }
            return child == null ? null : Walk(child, names, i + 1);
        }

        static void Collect(GObject obj, List<GObject> all)
        {
            if (!(obj is GComponent com)) return;
            for (int i = 0; i < com.numChildren; i++)
            {
                GObject child = com.GetChildAt(i);
                all.Add(child);
                Collect(child, all);
            }
        }

        /// <summary>One line an object: name (or #index), class, text, and [hidden] when not visible.</summary>
        public static string Tree(GObject top)
        {
            var sb = new StringBuilder();
            Write(sb, top, 0, 0);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, GObject obj, int depth, int index)
        {
            string label = Label(obj);
            sb.Append(' ', depth * 2).Append(label.Length > 0 ? label : "#" + index)
              .Append(" (").Append(obj.GetType().Name).Append(')');
            string text = obj is GTextField field ? field.displayText : obj.text;  // a template shows its vars
            if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text).Append('"');
            if (!obj.visible) sb.Append(" [hidden]");
            sb.Append('\n');
            // A hidden object's children are not listed.
            if (obj.visible && obj is GComponent com)
                for (int i = 0; i < com.numChildren; i++) Write(sb, com.GetChildAt(i), depth + 1, i);
        }

        /// <summary>The name a path uses: the object's name, else its game object's name (the window layers).</summary>
        static string Label(GObject obj)
        {
            return !string.IsNullOrEmpty(obj.name) ? obj.name : obj.gameObjectName ?? "";
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Console.WriteLine("error: " + e); }
        }

        static string FindRoot()
        {
            string env = Environment.GetEnvironmentVariable("GAME_ROOT");
            if (!string.IsNullOrEmpty(env)) return env;
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "src", "Game.csproj"))) return dir.FullName;
            }
            throw new DirectoryNotFoundException("src/Game.csproj not found above " + Directory.GetCurrentDirectory());
        }
    }
}
