// Stand-in for the ad service's script, which can't run here.
using System;
using UnityEngine;

/// <summary>
/// Prints that an ad was shown.
/// </summary>
public class ChartboostExample : MonoBehaviour {
    public void ShowAd() {
        Console.WriteLine("Ad shown");
    }
}
