/*
 * Keeps one object across scene loads that reports app activation to the Facebook SDK at start and
 * on each resume, initializing the SDK first when it is not ready.
 */
using UnityEngine;
using Facebook.Unity;
public class FacebookAnalytics : MonoBehaviour
{
  
    void Awake()
    {
        DontDestroyOnLoad(this);
        
        

        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else

        {
            FB.Init(() =>
           {
               FB.ActivateApp();
                
           });
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // A false pauseStatus means the app is resuming.
        if (!pauseStatus)
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();

            }
            else
            {
                FB.Init(() =>
               {
                   FB.ActivateApp();
                   
               });
            }
        }
    }

   
}
