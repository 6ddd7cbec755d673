using UnityEngine;

public class ShopHint : MonoBehaviour
{
   // Use this for initialization
	void Start ()
    {
        // The hint stays visible only until the pack has been seen.
        this.gameObject.SetActive(!Cookie.seeWCPack);	 
	}


}
