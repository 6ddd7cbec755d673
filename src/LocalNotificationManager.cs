/*
 * Schedules and clears local notifications through an Android Java plugin and does nothing on
 * other platforms.
 */
using UnityEngine;


    public class LocalNotificationManager {

        const string className = "com.welvatix.plugin.mynotificationlib.TSNotificationManager";
        static AndroidJavaObject pluginObject;
        public static void setNotification(int id,string title,string content,int delaySec) {
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }

            // The plugin object is fetched once through its static GetInstance and reused by both
            // methods.
            if (pluginObject == null)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(className);
                pluginObject = pluginClass.CallStatic<AndroidJavaObject>("GetInstance", "LocalNotificationManagerUnity");
            }
            // The plugin gets title, content, id and delay in that order, which differs from this
            // method's parameter order.
            pluginObject.Call("addNotification", title, content, id, delaySec);
        }

        public static void clearAll() {
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }
            if (pluginObject == null)
            {
                AndroidJavaClass pluginClass = new AndroidJavaClass(className);
                pluginObject = pluginClass.CallStatic<AndroidJavaObject>("GetInstance", "LocalNotificationManagerUnity");
            }
            // This uses the same lazily fetched plugin object as setNotification.
            pluginObject.Call("clearAllNotifications");
        }
    }
