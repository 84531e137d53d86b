/*
 * Event argument types for interstitial ad loads: the ad name on success, plus the exception on
 * failure.
 */
#define DEBUG
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Debug = UnityEngine.Debug;

public class InterstitialLoadArgs : EventArgs
{
    public string AdName { get; set; }
}

public class InterstitialLoadFailedArgs : EventArgs
{
    public string AdName { get; set; }
    public Exception Error { get; set; }
}
