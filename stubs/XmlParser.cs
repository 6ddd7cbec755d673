// A small working replacement for the XMLParser script, built on System.Xml: an XMLNode maps each
// child element's name to the list of those elements, and "_text" to its text.
using System.Collections;
using System.Xml;

namespace XmlParser;

public class XMLParser
{
    public XMLNode Parse(string content)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(content);
        return new XMLNode(doc);
    }
}

public class XMLNodeList : ArrayList { }

public class XMLNode : Hashtable
{
    public XMLNode(XmlNode node)
    {
        this["_text"] = node.InnerText;
        foreach (XmlNode child in node.ChildNodes)
        {
            if (child is XmlElement)
            {
                XMLNodeList list = (XMLNodeList)this[child.Name] ?? new XMLNodeList();
                list.Add(new XMLNode(child));
                this[child.Name] = list;
            }
        }
    }

    // Steps along names and list indexes between '>', such as "Items>0>item".
    object Get(string path)
    {
        object o = this;
        foreach (string step in path.Split('>'))
        {
            o = o is XMLNodeList ? ((XMLNodeList)o)[int.Parse(step)] : ((XMLNode)o)[step];
        }
        return o;
    }

    public XMLNodeList GetNodeList(string path) { return (XMLNodeList)Get(path); }

    public string GetValue(string path) { return (string)Get(path); }
}
