/*
 * Loads pack item definitions from an XML text asset into a dictionary keyed by product id and
 * offers lookups through a lazily created shared instance. The constructor parses every item node
 * once, and later calls read only the in-memory data.
 */
using System.Collections.Generic;
using UnityEngine;


using XmlParser;

public class PackItemConProxy
{
	private static PackItemConProxy _instance;
	private Dictionary<string,PackItemVO> _dic=new Dictionary<string,PackItemVO>();


    public PackItemConProxy()
	{        
        _dic=new Dictionary<string, PackItemVO>();
        // The asset is read and parsed on first access to instance, so a missing or non-text asset
        // fails there.
        string str = (Resources.Load("conf/league/pack_items") as TextAsset).text;

		XMLParser xmlPar = new XMLParser ();
        XMLNode xmlNode=xmlPar.Parse(str);
		XMLNodeList list=xmlNode.GetNodeList ("Items>0>item");

        for (int i = 0, len = list.Count; i < len; i++)
        {
            XMLNode node = list[i] as XMLNode;
            PackItemVO vo = new PackItemVO();
                        vo.productID=node.GetValue("product_id>0>_text");                      
            // A repeated product id replaces the earlier entry, so the last one in the file wins.
            _dic[vo.productID]=vo;
        }
      
	}

    public static PackItemConProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PackItemConProxy();
            }
            return _instance;
        }
    }
    public PackItemVO getItemVOByID(string productID)
    {
        if (!_dic.ContainsKey(productID))
        {
            return null;
        }
        return _dic[productID];
    }

    public List<PackItemVO> itemList
    {
        get
        {
            // Each call builds a new list from the dictionary values.
            List<PackItemVO> arr = new List<PackItemVO>();
            foreach (var item in _dic.Values)
            {
                arr.Add(item);
            }
            return arr;
        }
    }


    public PackItemVO getItemByProductID(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }

        // This searches the shared instance's list linearly rather than this object's dictionary
        // and returns null when no product id matches.
        var pvo = instance.itemList.Find((PackItemVO p) => { return p.productID == id; });
        return pvo;
    }



}
