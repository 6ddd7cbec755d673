// The start: plays the engine's part for each job, calling the messages in the engine's order.
using System;
using UnityEngine;

public class Program
{
    static void Main()
    {
        Screen.width = 800;
        Time.deltaTime = 0.02f;

        Console.WriteLine("1. Activation: awake, pause, resume");
        // AddComponent runs Awake at once. The pause pair that follows stands for going to the
        // background and coming back, and the tests expect an activation line on Awake and on
        // resume only.
        GameObject app = new GameObject("FacebookAnalytics");
        app.AddComponent<FacebookAnalytics>();
        app.SendMessage("OnApplicationPause", true);
        app.SendMessage("OnApplicationPause", false);

        Console.WriteLine("2. Configs at start");
        new GameObject("TestLang").AddComponent<TestLang>().gameObject.SendMessage("Start");
        Console.WriteLine("loaded, ok: " + LM.getText("ok"));

        Console.WriteLine("3. Pack items");
        foreach (PackItemVO item in PackItemConProxy.instance.itemList)
        {
            Console.WriteLine(item.productID + ": " + item.name);
        }
        // An unknown product ID gives null, so .name is read only for an ID the config contains.
        Console.WriteLine("found pack_gold: " + PackItemConProxy.instance.getItemByProductID("pack_gold").name);

        GameObject shop = new GameObject("ShopHint");
        shop.AddComponent<ShopHint>().gameObject.SendMessage("Start");
        // PlayerPrefs starts empty in each run, so seeWCPack reads false here and the hint is
        // expected to stay active.
        Console.WriteLine("4. Shop hint shown: " + shop.activeSelf + " (seeWCPack " + Cookie.seeWCPack + ")");

        GameObject ball = new GameObject("Ball");
        ball.tag = "ball";
        Rigidbody rig = ball.AddComponent<Rigidbody>();
        rig.velocity = new Vector3(0, 0, 20);
        ball.AddComponent<Collider>().bounds.size = new Vector3(0.22f, 0.22f, 0.22f);
        ball.transform.position = new Vector3(0, 1, 0);
        ball.AddComponent<Ball>();
        ball.AddComponent<BallManuSpinControler>();
        GameObject door = new GameObject("Door");
        door.tag = "door";
        door.AddComponent<KickSceneObjects>();
        // No object carries the keeper tag, so the last part prints true.
        Console.WriteLine("5. Scene: ball " + KickSceneObjects.ball.name + ", door " + KickSceneObjects.door.name + ", keeper null " + (KickSceneObjects.keeper == null));

        Console.WriteLine("6. Ball spin: kick, tap right in frame 1, collision before frame 5");
        // In the tests a tap made before shooted is set shows no effect until after the kick.
        GameSession.instance.shooted = true;
        // An x of 600 lies right of the middle of the 800-wide screen. In the tests, a tap on that
        // side later turns the velocity toward negative x.
        Input.mousePosition = new Vector3(600, 300, 0);
        for (int frame = 1; frame <= 5; frame++)
        {
            // Button 0 is pressed in frame 1 only; -1 means no button in the other frames.
            Input.buttonPressed = frame == 1 ? 0 : -1;
            if (frame == 5)
            {
                // The collision comes before frame 5's updates, so Ball.grounded is already true
                // when they run. In the tests a grounded ball gets no further spin and the hint
                // clone is gone.
                ball.SendMessage("OnCollisionEnter", new Collision());
            }
            // The messages follow the engine's frame order: FixedUpdate, then Update, then
            // LateUpdate.
            ball.SendMessage("FixedUpdate");
            ball.SendMessage("Update");
            ball.SendMessage("LateUpdate");
            Console.WriteLine("frame " + frame + ": velocity " + rig.velocity + ", hint " + (GameObject.Find("BallManuSpinPrefab(Clone)") != null));
        }

        Console.WriteLine("7. Notifications on Android");
        Application.platform = RuntimePlatform.Android;
        LocalNotificationManager.setNotification(1, "Free kick", "Your daily kick is ready", 3600);
        LocalNotificationManager.clearAll();
    }
}
