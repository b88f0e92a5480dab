// Stand-in for the Mono.Xml.SecurityParser that Unity's runtime carries: reads an XML text into a
// System.Security.SecurityElement tree (.NET's SecurityElement.FromString parses nothing, so System.Xml reads it).
using System.Security;
using System.Xml.Linq;

namespace Mono.Xml
{
	public class SecurityParser
	{
		SecurityElement root;

		public void LoadXml(string xml)
		{
			root = Convert(XDocument.Parse(xml).Root);
		}

		public SecurityElement ToXml()
		{
			return root;
		}

		static SecurityElement Convert(XElement e)
		{
			SecurityElement se = new SecurityElement(e.Name.LocalName);
			foreach (XAttribute a in e.Attributes())
				se.AddAttribute(a.Name.LocalName, SecurityElement.Escape(a.Value));
			foreach (XNode node in e.Nodes())
			{
				XElement child = node as XElement;
				if (child != null)
					se.AddChild(Convert(child));
				else if (node is XText && ((XText)node).Value.Trim().Length > 0)
					se.Text = SecurityElement.Escape(((XText)node).Value);
			}
			return se;
		}
	}
}
