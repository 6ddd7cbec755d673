using System.Collections.Generic;
using UnityEngine;

using XmlParser;

public class LM
{
    private static Dictionary<string, string> _dic;

    /// <summary>
    /// Texts are loaded once from the config; an unknown key comes back as it is.
    /// </summary>
    public static string getText(string key)
    {
        if (_dic == null)
        {
            _dic = new Dictionary<string, string>();
            string str = (Resources.Load("conf/lang/texts") as TextAsset).text;
            XMLNodeList list = new XMLParser().Parse(str).GetNodeList("Texts>0>text");
            for (int i = 0, len = list.Count; i < len; i++)
            {
                XMLNode node = list[i] as XMLNode;
                _dic[node.GetValue("id>0>_text")] = node.GetValue("value>0>_text");
            }
        }
        string text;
        return _dic.TryGetValue(key, out text) ? text : key;
    }
}
