using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that tests sharing the stand-in's static state never run in parallel.
public class JobTests
{
    [Fact]
    public void BallSpinCurvesTowardTheTappedSideWhileAirborne()
    {
        // With a width of 800 the middle is 400, so the taps at 100 and 700 fall on opposite
        // sides.
        Screen.width = 800;
        GameObject ball = new GameObject("Ball");
        Rigidbody rig = ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>().bounds.size = new Vector3(0.2f, 0.2f, 0.2f);
        ball.transform.position = new Vector3(0, 1, 0);
        ball.AddComponent<Ball>();
        ball.AddComponent<BallManuSpinControler>();
        // A frame in the engine's order, tapping at tapX (none below 0).
        Func<float, string> frame = tapX =>
        {
            Input.buttonPressed = tapX < 0 ? -1 : 0;
            Input.mousePosition = new Vector3(tapX, 0, 0);
            ball.SendMessage("FixedUpdate");
            ball.SendMessage("Update");
            ball.SendMessage("LateUpdate");
            return rig.velocity + " " + (GameObject.Find("BallManuSpinPrefab(Clone)") != null);
        };

        rig.velocity = new Vector3(0, 0, 20);
        // The ball has not been kicked yet, so the tap at 100 changes nothing in this frame.
        Assert.Equal("(0.00, 0.00, 20.00) False", frame(100));
        GameSession.instance.shooted = true;
        Assert.Equal("(0.00, 0.00, 20.00) False", frame(-1));
        // The earlier tap still counts once shooted is set. One frame passes unchanged, then x
        // gains 2 and the hint clone can be found.
        Assert.Equal("(2.00, 0.00, 20.00) True", frame(-1));
        // This tap is on the right side. The velocity is reset so that its effect can be read on
        // its own.
        frame(700);
        rig.velocity = new Vector3(0, 0, 20);
        Assert.Equal("(0.00, 0.00, 20.00) False", frame(-1));
        // The right-side tap mirrors the left one: one unchanged frame, then x becomes -2 with the
        // hint shown.
        Assert.Equal("(-2.00, 0.00, 20.00) True", frame(-1));
        ball.transform.position = new Vector3(0, 0.12f, 0);
        // At y 0.12 the velocity and the hint stay as they were, whereas the collision below hides
        // the hint at once.
        Assert.Equal("(-2.00, 0.00, 20.00) True", frame(-1));
        ball.transform.position = new Vector3(0, 1, 0);
        ball.SendMessage("OnCollisionEnter", new Collision());
        Assert.Equal("(-2.00, 0.00, 20.00) False", frame(-1));
        ball.SendMessage("OnCollisionExit", new Collision());
        // Leaving the collision lets the spin resume: x moves on to -4 and z drops to 19.80.
        Assert.Equal("(-4.00, 0.00, 19.80) True", frame(-1));
    }

    [Fact]
    public void AppActivationIsReportedOnAwakeAndResumeOnly()
    {
        StringWriter log = new StringWriter();
        // The console is captured because the stub SDK writes one line for each activation.
        Console.SetOut(log);
        GameObject app = new GameObject("FacebookAnalytics");
        app.AddComponent<FacebookAnalytics>();
        app.SendMessage("OnApplicationPause", true);
        // Pausing adds no line, so the only one so far comes from Awake.
        Assert.Equal("FB.ActivateApp\n", log.ToString());
        app.SendMessage("OnApplicationPause", false);
        Assert.Equal("FB.ActivateApp\nFB.ActivateApp\n", log.ToString());
    }

    [Fact]
    public void SceneObjectsAreFoundByTagAndAMissingKeeperOnlyAfterOnDestroy()
    {
        GameObject door = new GameObject("Door");
        door.tag = "door";
        door.AddComponent<KickSceneObjects>();
        GameObject ball = new GameObject("Ball");
        ball.tag = "ball";
        // The ball is tagged after the component was added and is still found. A keeper tagged
        // after the first keeper lookup stays unseen until OnDestroy, so lookups are expected on
        // first access and kept until then.
        Assert.Same(door, KickSceneObjects.door);
        Assert.Same(ball, KickSceneObjects.ball);
        Assert.Null(KickSceneObjects.keeper);
        GameObject keeper = new GameObject("Keeper");
        keeper.tag = "keeper";
        Assert.Null(KickSceneObjects.keeper);
        door.SendMessage("OnDestroy");
        Assert.Same(keeper, KickSceneObjects.keeper);
    }

    [Fact]
    public void NotificationsReachThePluginOnAndroidOnly()
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        LocalNotificationManager.setNotification(1, "Off", "Android", 60);
        LocalNotificationManager.clearAll();
        // On the default platform nothing reaches the plugin.
        Assert.Equal("", log.ToString());
        Application.platform = RuntimePlatform.Android;
        LocalNotificationManager.setNotification(7, "Kick", "Back", 60);
        LocalNotificationManager.clearAll();
        // The default platform is put back for the tests that follow.
        Application.platform = RuntimePlatform.LinuxPlayer;
        // The class prefix and the newlines are stripped so that the three calls compare as one
        // line. For example, setNotification(7, "Kick", "Back", 60) reaches the plugin as
        // addNotification(Kick, Back, 7, 60), with the ID moved behind the texts.
        Assert.Equal("GetInstance(LocalNotificationManagerUnity) addNotification(Kick, Back, 7, 60) clearAllNotifications() ",
            log.ToString().Replace("com.welvatix.plugin.mynotificationlib.TSNotificationManager.", "").Replace("\n", " "));
    }

    [Fact]
    public void PackItemsComeFromTheConfigWithTheirNames()
    {
        PackItemConProxy proxy = PackItemConProxy.instance;
        // The order follows the config: pack_wc first, then pack_gold.
        Assert.Equal(new[] { "pack_wc", "pack_gold" }, proxy.itemList.ConvertAll(p => p.productID));
        Assert.Equal("World Cup Pack", proxy.itemList[0].name);
        // Both lookups return the same object, and an unknown or empty ID gives null.
        Assert.Same(proxy.getItemVOByID("pack_gold"), proxy.getItemByProductID("pack_gold"));
        Assert.Null(proxy.getItemVOByID("none"));
        Assert.Null(proxy.getItemByProductID("none"));
        Assert.Null(proxy.getItemByProductID(""));
    }

    [Fact]
    public void ShopHintShowsUntilThePackIsSeen()
    {
        ShopHint unseen = new GameObject("ShopHint").AddComponent<ShopHint>();
        unseen.gameObject.SendMessage("Start");
        // The unseen hint was started before this line and stays active. From here on the flag is
        // stored as 1 and stays set for the rest of the run.
        Cookie.seeWCPack = true;
        Assert.Equal(1, PlayerPrefs.GetInt("seeWCPack", 0));
        ShopHint seen = new GameObject("ShopHint").AddComponent<ShopHint>();
        seen.gameObject.SendMessage("Start");
        Assert.True(unseen.gameObject.activeSelf);
        Assert.False(seen.gameObject.activeSelf);
    }

    [Fact]
    public void ConfigsLoadAtStartAndTextsFallBackToTheKey()
    {
        // Start is sent by hand; afterwards known keys resolve and an unknown key comes back
        // unchanged.
        new GameObject("TestLang").AddComponent<TestLang>().gameObject.SendMessage("Start");
        Assert.Equal("OK", LM.getText("ok"));
        Assert.Equal("no_such_key", LM.getText("no_such_key"));
    }
}
