/*
 * Runs ADSManager without the engine: Main stores the GDPR result, then Load sets the app key and
 * invokes the non-public Awake and Start by reflection, in Unity's order.
 */
using System;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Запуск ADSManager так, как это делает Unity: dotnet run -- APP_KEY GDPR_RESULT
/// </summary>
public static class Program
{
    public static ADSManager Load(string appKey)
    {
        var ads = new ADSManager { m_appKey = appKey };
        foreach (var name in new[] { "Awake", "Start" })
            typeof(ADSManager).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ads, null);
        return ads;
    }

    private static void Main(string[] args)
    {
        PlayerPrefs.SetInt("result_gdpr", int.Parse(args[1]));
        Load(args[0]);
        ADSManager.Instance.ShowReward(() => { Console.WriteLine("Rewarded video watched"); return null; });
        ADSManager.Instance.ShowIntecticial();
        // Lets the asynchronous reward callback print before the process exits.
        Thread.Sleep(1000);
    }
}
