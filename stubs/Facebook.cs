// A plain stand-in for the Facebook SDK: an activation is written on the console in place of the report.
using System;

namespace Facebook.Unity;

public static class FB
{
    public static bool IsInitialized { get; private set; }

    public static void Init(Action onInitComplete)
    {
        IsInitialized = true;
        onInitComplete();
    }

    public static void ActivateApp() { Console.WriteLine("FB.ActivateApp"); }
}
