// Stand-in for the ad service: prints what it would show; a rewarded video always plays to its end.
using UnityEngine;

public class ADManager : MonoBehaviour
{
    public static ADManager _instance = new();

    void showInsert() => Console.WriteLine("interstitial shown");

    public void showVideo(Action success, Action fail)
    {
        Console.WriteLine("rewarded video played to its end");
        success();
    }
}
