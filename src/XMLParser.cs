/*
 * Turns XML text into an XMLNode tree by loading it with XmlDocument and recursing over its
 * elements. ToNode builds one node per element, and AddChild files each child under its tag name
 * in a list, so repeated tags keep document order. Parse wraps the root in an extra unnamed node,
 * so paths begin with the root's name and then index 0.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

/// <summary>
/// 把 XML 文本解析成 XMLNode 树; 返回的文档节点下以根标签名挂着根节点
/// </summary>
public class XMLParser
{
    public static XMLNode Parse(string content)
    {
        XmlDocument doc = new XmlDocument();
        // Malformed content makes LoadXml throw an XmlException, which is not caught here.
        doc.LoadXml(content);
        XMLNode docNode = new XMLNode();
        AddChild(docNode, ToNode(doc.DocumentElement));
        return docNode;
    }

    private static XMLNode ToNode(XmlElement e)
    {
        XMLNode node = new XMLNode();
        node["_name"] = e.Name;
        StringBuilder text = new StringBuilder();
        foreach (XmlNode child in e.ChildNodes)
        {
            XmlElement ce = child as XmlElement;
            if (ce != null)
            {
                AddChild(node, ToNode(ce));
            }
            else if (child.NodeType == XmlNodeType.Text || child.NodeType == XmlNodeType.CDATA)
            {
                // Comments and processing instructions match neither branch and are dropped;
                // attributes are not child nodes at all.
                text.Append(child.Value);
            }
        }
        // For example, "<a> x <b/> y </a>" joins " x " and " y " and trims the result to "x  y".
        node["_text"] = text.ToString().Trim();
        return node;
    }

    private static void AddChild(XMLNode parent, XMLNode child)
    {
        string name = (string)child["_name"];
        List<XMLNode> list = parent[name] as List<XMLNode>;
        if (list == null)
        {
            list = new List<XMLNode>();
            parent[name] = list;
        }
        list.Add(child);
    }
}
