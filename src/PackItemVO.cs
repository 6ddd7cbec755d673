/*
 * Holds a product id and gets its display name from LM by that id.
 */
using UnityEngine;

public class PackItemVO
{
   public string productID;
 
   public string name
    {
        get
        {
            return LM.getText(productID);
        }
    }

}
