// Stands in for FairyGUI.Utils.XML: a parsed XML element, here over System.Xml.Linq.
using System.Xml.Linq;

namespace FairyGUI.Utils
{
    public class XML
    {
        internal readonly XElement element;

        public XML(string text)
        {
            element = XElement.Parse(text);
        }

        internal XML(XElement element)
        {
            this.element = element;
        }
    }
}
