/*
 * On start, reads one text through LM and fetches two config proxy instances, discarding the
 * results.
 */
using UnityEngine;

public class TestLang : MonoBehaviour
{
   
	// Use this for initialization
	void Start ()
    {
        var r = LM.getText("ok");

        MatchLangConfProxy p = MatchLangConfProxy.instance;
        MailConfProxy m = MailConfProxy.instance;
	 
    }
	

}
