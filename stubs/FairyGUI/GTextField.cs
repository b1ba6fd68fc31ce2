// Stands in for FairyGUI's text objects (GTextField, GRichTextField, GTextInput, TextFormat, Emoji): text and its template vars are kept, nothing is drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace FairyGUI
{
    public enum AlignType { Left, Center, Right }
    public enum VertAlignType { Top, Middle, Bottom }

    public class TextFormat
    {
        public int size = 12;
        public Color color = Color.black;
        public int letterSpacing;
        public float outline;
        public AlignType align;
    }

    public class GTextField : GObject
    {
        protected string m_text = string.Empty;
        public TextFormat textFormat = new TextFormat();
        public Dictionary<string, string> templateVars;
        public AlignType align;
        public VertAlignType verticalAlign;
        public bool singleLine;
        public float stroke;
        public Color strokeColor;

        public override string text
        {
            get => m_text;
            set => m_text = value ?? string.Empty;
        }

        public Color color { get => textFormat.color; set => textFormat.color = value; }

        public GTextField SetVar(string name, string value)
        {
            if (templateVars == null)
                templateVars = new Dictionary<string, string>();
            templateVars[name] = value;
            return this;
        }

        public GTextField SetVar<T>(string name, T value) { return SetVar(name, value?.ToString()); }

        /// <summary>
        /// Does nothing, and nothing is needed: displayText reads templateVars each time, while
        /// FairyGUI's SetVar changes nothing shown until FlushVars is called.
        /// </summary>
        public void FlushVars() { }

        /// <summary>The text as shown: {name=default} parts replaced by the template vars.</summary>
        public string displayText
        {
            get
            {
                if (templateVars == null || m_text.IndexOf('{') == -1)
                    return m_text;
                var sb = new StringBuilder();
                int pos = 0;
                while (pos < m_text.Length)
                {
                    int open = m_text.IndexOf('{', pos);
                    int close = open == -1 ? -1 : m_text.IndexOf('}', open);
                    if (close == -1)
                    {
                        sb.Append(m_text, pos, m_text.Length - pos);
                        break;
                    }
                    sb.Append(m_text, pos, open - pos);
                    string tag = m_text.Substring(open + 1, close - open - 1);
                    int eq = tag.IndexOf('=');
                    string key = eq == -1 ? tag : tag.Substring(0, eq);
                    if (templateVars.TryGetValue(key, out string v))
                        sb.Append(v);
                    else
                        sb.Append(eq == -1 ? string.Empty : tag.Substring(eq + 1));
                    pos = close + 1;
                }
                return sb.ToString();
            }
        }
    }

    public class Emoji
    {
        public string url;
        public int width;
        public int height;

        public Emoji(string url, int width = 0, int height = 0)
        {
            this.url = url;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>The display object of a GTextInput; its text is the owner's.</summary>
    public class InputTextField : DisplayObject
    {
        public InputTextField(GTextInput owner) : base(owner) { }
        public string text { get => gOwner.text; set => gOwner.text = value; }
    }

    public class GRichTextField : GTextField
    {
        public Dictionary<uint, Emoji> emojies;
    }

    public class GTextInput : GTextField
    {
        public string promptText;
        public int maxLength;
        public bool editable = true;
        public Dictionary<uint, Emoji> emojies;

        /// <summary>Raised by typing; setting text from code does not raise it.</summary>
        public EventListener onChanged => Listener("onChanged");
        public EventListener onSubmit => Listener("onSubmit");
        public InputTextField inputTextField => m_input ?? (m_input = new InputTextField(this));
        private InputTextField m_input;
    }
}
