/*
 * Loads the mail entries from the conf/mail/mails text asset into an XML node list. This happens
 * only when instance is first read, and that one object is kept for the rest of the run.
 */
using UnityEngine;

using XmlParser;

public class MailConfProxy
{
    private static MailConfProxy _instance;
    private XMLNodeList _list;

    public MailConfProxy()
    {
        string str = (Resources.Load("conf/mail/mails") as TextAsset).text;
        _list = new XMLParser().Parse(str).GetNodeList("Mails>0>mail");
    }

    public static MailConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MailConfProxy();
            }
            return _instance;
        }
    }
}
