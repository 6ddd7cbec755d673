/*
 * Caches tagged scene objects in static fields, so tag searches happen only while a field is
 * empty, and clears the cache when this component is destroyed.
 */
using UnityEngine;

public class KickSceneObjects : MonoBehaviour {

    static GameObject _ball = null;
    static GameObject _door;
    static GameObject _keeper;
    static bool noKeeper;
   
    public static GameObject ball
    {
        get {
            if (_ball == null) {
                _ball = GameObject.FindGameObjectWithTag("ball");
            }
            return _ball;
        }
    }

    public static GameObject door
    {
        get {
            if (_door == null) {
                _door = GameObject.FindGameObjectWithTag("door");
            }
            return _door;
        }
    }

   public static GameObject keeper
    {
        get
        {
            // Once a search finds no keeper, later calls return null without searching again until
            // OnDestroy resets the flag.
            if (noKeeper)
            {
                return null;
            }
            if (_keeper == null)
            {
                _keeper = GameObject.FindGameObjectWithTag("keeper");
                noKeeper = (_keeper == null);
            }
            
            return _keeper;
        }
    }

    /// <summary>
    /// Clearing on destroy keeps references from an unloaded scene out of the static cache.
    /// </summary>
    void OnDestroy() {
        _ball = null;
        _door = null;
        _keeper = null;
        noKeeper = false;
    }
	
}
