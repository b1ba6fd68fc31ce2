// Stands in for FairyGUI's UIPackage, PackageItem and UIObjectFactory: packages are read from <AssetsRoot>/ui/<Package>.xml
// (component children with their display gears, controllers and transitions by name) and components are built from them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum ObjectType { Image, MovieClip, Swf, Graph, Loader, Group, Text, RichText, InputText, Component, List, Label, Button, ComboBox, ProgressBar, Slider, ScrollBar, Tree, Loader3D }

    public class PackageItem
    {
        public UIPackage owner;
        public string id;
        public string name;
        public string url;
        public string extends;
        public int width;
        public int height;
        internal XElement xml;
    }

    public class UIPackage
    {
        public static string branch;
        // Package names that src reads from UIPackage.
        public const string UI_Public = "UI_Public";
        public const string UI_Common = "UI_Common";
        public const string UI_Family = "UI_Family";
        public const string UI_GM = "UI_GM";
        private static readonly Dictionary<string, UIPackage> s_byName = new Dictionary<string, UIPackage>();
        private static readonly Dictionary<string, UIPackage> s_byId = new Dictionary<string, UIPackage>();
        private static Dictionary<string, string> s_fileById;
        private static int s_depth;

        public string id { get; private set; }
        public string name { get; private set; }
        private readonly Dictionary<string, PackageItem> m_itemsById = new Dictionary<string, PackageItem>();
        private readonly Dictionary<string, PackageItem> m_itemsByName = new Dictionary<string, PackageItem>();

        private static string UIFolder => Path.Combine(EngineLoop.AssetsRoot ?? "assets", "ui");

        /// <summary>The file is ui/&lt;name&gt;.xml under EngineLoop.AssetsRoot, where name is the path's last part
        /// without extension or a "_fui" ending. Adding a package twice returns the first.</summary>
        public static UIPackage AddPackage(string assetPath)
        {
            string pkgName = Path.GetFileNameWithoutExtension(assetPath);
            if (pkgName.EndsWith("_fui"))
                pkgName = pkgName.Substring(0, pkgName.Length - 4);
            if (s_byName.TryGetValue(pkgName, out UIPackage pkg))
                return pkg;
            string file = Path.Combine(UIFolder, pkgName + ".xml");
            if (!File.Exists(file))
                throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "' (no " + file + ")");
            pkg = Load(file);
            return pkg;
        }

        private static UIPackage Load(string file)
        {
            XElement root = XElement.Load(file);
            var pkg = new UIPackage { id = (string)root.Attribute("id"), name = (string)root.Attribute("name") };
            foreach (XElement e in root.Elements("component"))
            {
                var pi = new PackageItem
                {
                    owner = pkg,
                    id = (string)e.Attribute("id"),
                    name = (string)e.Attribute("name"),
                    extends = (string)e.Attribute("extends") ?? "component",
                    width = (int?)e.Attribute("width") ?? 0,
                    height = (int?)e.Attribute("height") ?? 0,
                    xml = e,
                };
                pi.url = "ui://" + pkg.id + pi.id;
                pkg.m_itemsById[pi.id] = pi;
                if (pi.name != null)
                    pkg.m_itemsByName[pi.name] = pi;
            }
            s_byName[pkg.name] = pkg;
            s_byId[pkg.id] = pkg;
            return pkg;
        }

        public static void RemovePackage(string packageIdOrName)
        {
            UIPackage pkg = GetByName(packageIdOrName) ?? GetById(packageIdOrName);
            // An unknown name or id returns quietly here, unlike FairyGUI, which throws an
            // exception for it.
            if (pkg == null)
                return;
            s_byName.Remove(pkg.name);
            s_byId.Remove(pkg.id);
        }

        public static UIPackage GetByName(string name)
        {
            s_byName.TryGetValue(name, out UIPackage pkg);
            return pkg;
        }

        public static UIPackage GetById(string id)
        {
            s_byId.TryGetValue(id, out UIPackage pkg);
            return pkg;
        }

        /// <summary>A package not added yet is read when one of its items is asked for, if its file is there.</summary>
        private static UIPackage Find(string pkgName)
        {
            UIPackage pkg = GetByName(pkgName);
            // This loading on demand is only in this stub; FairyGUI gives null for an item whose
            // package has not been added.
            if (pkg == null && File.Exists(Path.Combine(UIFolder, pkgName + ".xml")))
                pkg = AddPackage(pkgName);
            return pkg;
        }

        private static UIPackage FindById(string pkgId)
        {
            UIPackage pkg = GetById(pkgId);
            if (pkg != null)
                return pkg;
            if (s_fileById == null)
            {
                s_fileById = new Dictionary<string, string>();
                if (Directory.Exists(UIFolder))
                {
                    foreach (string file in Directory.GetFiles(UIFolder, "*.xml"))
                    {
                        using (XmlReader reader = XmlReader.Create(file))
                        {
                            if (reader.MoveToContent() == XmlNodeType.Element && reader.GetAttribute("id") != null)
                                s_fileById[reader.GetAttribute("id")] = file;
                        }
                    }
                }
            }
            return s_fileById.TryGetValue(pkgId, out string f) ? Load(f) : null;
        }

        public PackageItem GetItemByName(string itemName)
        {
            m_itemsByName.TryGetValue(itemName, out PackageItem pi);
            return pi;
        }

        public PackageItem GetItem(string itemId)
        {
            m_itemsById.TryGetValue(itemId, out PackageItem pi);
            return pi;
        }

        public static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith("ui://") || url.Length < 13)
                return null;
            int slash = url.IndexOf('/', 5);  // the ui://packageName/resName form
            if (slash > 0)
                return Find(url.Substring(5, slash - 5))?.GetItemByName(url.Substring(slash + 1));
            return FindById(url.Substring(5, 8))?.GetItem(url.Substring(13));
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            return Find(pkgName)?.GetItemByName(resName)?.url;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = Find(pkgName);
            PackageItem pi = pkg?.GetItemByName(resName);
            if (pi == null)
            {
                Debug.LogError("FairyGUI: resource not found - " + resName + " in " + pkgName);
                return null;
            }
            return UIObjectFactory.NewObject(pi);
        }

        public static GObject CreateObjectFromURL(string url)
        {
            PackageItem pi = GetItemByURL(url);
            if (pi == null)
            {
                Debug.LogError("FairyGUI: resource not found - " + url);
                return null;
            }
            return UIObjectFactory.NewObject(pi);
        }

        /// <summary>
        /// Does nothing here, unlike FairyGUI, where the given strings replace the texts of the
        /// objects built afterwards.
        /// </summary>
        public static void SetStringsSource(XML source) { }

        /// <summary>Builds a description's component: its class, controllers, children (nested ones by src), transitions,
        /// then ConstructFromXML.</summary>
        internal static GObject Build(PackageItem pi, GObject obj)
        {
            s_depth++;
            try
            {
                if (s_depth > 64)
                    throw new Exception("FairyGUI: components nest too deep at " + pi.url + " (a src loop in assets/ui?)");
                obj.packageItem = pi;
                if (pi.width != 0 || pi.height != 0)
                    obj.SetSize(pi.width, pi.height);
                GComponent com = obj as GComponent;
                if (com == null)
                    return obj;
                foreach (XElement e in pi.xml.Elements())
                {
                    string tag = e.Name.LocalName;
                    if (tag == "controller")
                    {
                        string pages = (string)e.Attribute("pages") ?? string.Empty;
                        com.AddController(new Controller((string)e.Attribute("name"), pages.Length == 0 ? new string[0] : pages.Split(',')));
                    }
                    else if (tag == "child")
                    {
                        GObject child = com.AddChild(CreateChild(e));
                        if (child is GList list && (string)e.Attribute("selectionController") is string ctrl)
                            list.selectionController = com.GetController(ctrl);
                        if (child is GComboBox box && (string)e.Attribute("selectionController") is string boxCtrl)
                            box.selectionController = com.GetController(boxCtrl);
                        if (child is GButton relating && (string)e.Attribute("controller") is string related)
                            (relating.relatedController, relating.relatedPageId) = (com.GetController(related), (string)e.Attribute("page"));
                        if (child is GButton check && (string)e.Attribute("mode") == "check")
                            check.mode = ButtonMode.Check;
                        if (e.Element("gearDisplay") is XElement gear)
                            (child.gearDisplayController, child.gearDisplayPages) = (com.GetController((string)gear.Attribute("controller")), ((string)gear.Attribute("pages")).Split(','));
                    }
                    else if (tag == "transition")
                    {
                        com.m_transitions.Add(new Transition(com) { name = (string)e.Attribute("name") });
                    }
                }
                if (obj is GButton button && pi.extends == "button")
                {
                    string mode = (string)pi.xml.Attribute("mode");
                    button.mode = mode == "check" ? ButtonMode.Check : mode == "radio" ? ButtonMode.Radio : ButtonMode.Common;
                }
                com.ConstructFromXML(new XML(pi.xml));
                return obj;
            }
            finally
            {
                s_depth--;
            }
        }

        private static GObject CreateChild(XElement e)
        {
            string src = (string)e.Attribute("src");
            string type = (string)e.Attribute("type");
            // A src not described falls back to the type, so the child indices stay right.
            GObject child = src != null ? CreateObjectFromURL(src) : null;
            if (child == null)
                child = UIObjectFactory.NewObject(TypeOf(type));
            child.name = (string)e.Attribute("name") ?? string.Empty;
            if (child is GList list)
            {
                list.defaultItem = (string)e.Attribute("defaultItem");
                // Items placed in the editor: that many of the default item.
                for (int i = (int?)e.Attribute("items") ?? 0; i > 0; i--)
                    list.AddItemFromPool();
            }
            // A combo box's items set in the editor: their indices stand for their labels (and values, unless given).
            if (child is GComboBox box)
            {
                box.items = box.values = Enumerable.Range(0, (int?)e.Attribute("items") ?? 0).Select(i => i.ToString()).ToArray();
                if (e.Attribute("values") != null) box.values = ((string)e.Attribute("values")).Split(',');
            }
            string v;
            if ((v = (string)e.Attribute("text")) != null)
                child.text = v;
            if (child is GTextField field && v != null && v.Contains('{'))
                field.templateVars = new Dictionary<string, string>();  // a template: its {name=} parts show the vars
            if ((v = (string)e.Attribute("icon")) != null)
                child.icon = v;
            if ((string)e.Attribute("visible") == "false")
                child.visible = false;
            return child;
        }

        private static ObjectType TypeOf(string type)
        {
            switch (type)
            {
                case "image": return ObjectType.Image;
                case "graph": return ObjectType.Graph;
                case "text": return ObjectType.Text;
                case "richtext": return ObjectType.RichText;
                case "inputtext": return ObjectType.InputText;
                case "loader": return ObjectType.Loader;
                case "loader3d": return ObjectType.Loader3D;
                case "movieclip": return ObjectType.MovieClip;
                case "group": return ObjectType.Group;
                case "list": return ObjectType.List;
                case "tree": return ObjectType.Tree;
                case "button": return ObjectType.Button;
                case "label": return ObjectType.Label;
                case "progressbar": return ObjectType.ProgressBar;
                case "slider": return ObjectType.Slider;
                case "combobox": return ObjectType.ComboBox;
                case "scrollbar": return ObjectType.ScrollBar;
                default: return ObjectType.Component;
            }
        }

        internal static ObjectType ExtendsType(string extends)
        {
            return TypeOf(extends);
        }
    }

    public delegate GLoader GLoaderCreator();

    public static class UIObjectFactory
    {
        private static readonly Dictionary<string, Type> s_extensions = new Dictionary<string, Type>();
        private static GLoaderCreator s_loaderCreator;

        public static void SetPackageItemExtension(string url, Type type)
        {
            s_extensions[url] = type;
        }

        public static void SetLoaderExtension(GLoaderCreator creator)
        {
            s_loaderCreator = creator;
        }

        /// <summary>The class registered for the item's url, else its extends class, built from its description.</summary>
        public static GObject NewObject(PackageItem pi)
        {
            GObject obj;
            if (s_extensions.TryGetValue(pi.url, out Type type))
                obj = (GObject)Activator.CreateInstance(type);
            else
                obj = NewObject(UIPackage.ExtendsType(pi.extends));
            return UIPackage.Build(pi, obj);
        }

        public static GObject NewObject(ObjectType type)
        {
            switch (type)
            {
                case ObjectType.Image: return new GImage();
                case ObjectType.MovieClip: return new GMovieClip();
                case ObjectType.Graph: return new GGraph();
                case ObjectType.Loader: return s_loaderCreator != null ? s_loaderCreator() : new GLoader();
                case ObjectType.Loader3D: return new GLoader3D();
                case ObjectType.Group: return new GGroup();
                case ObjectType.Text: return new GTextField();
                case ObjectType.RichText: return new GRichTextField();
                case ObjectType.InputText: return new GTextInput();
                case ObjectType.List: return new GList();
                case ObjectType.Tree: return new GTree();
                case ObjectType.Label: return new GLabel();
                case ObjectType.Button: return new GButton();
                case ObjectType.ComboBox: return new GComboBox();
                case ObjectType.ProgressBar: return new GProgressBar();
                case ObjectType.Slider: return new GSlider();
                // ScrollBar and Swf also land here and give a plain GComponent, unlike FairyGUI,
                // which builds a GScrollBar for a scroll bar.
                default: return new GComponent();
            }
        }
    }
}
