/*
 * Loads the match language entries from the conf/league/match_lang text asset into an XML node
 * list. This happens only when instance is first read, and that single object is then reused.
 */
using UnityEngine;

using XmlParser;

public class MatchLangConfProxy
{
    private static MatchLangConfProxy _instance;
    private XMLNodeList _list;

    public MatchLangConfProxy()
    {
        string str = (Resources.Load("conf/league/match_lang") as TextAsset).text;
        _list = new XMLParser().Parse(str).GetNodeList("Langs>0>lang");
    }

    public static MatchLangConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MatchLangConfProxy();
            }
            return _instance;
        }
    }
}
