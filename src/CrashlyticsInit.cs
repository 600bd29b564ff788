/*
 * Checks Firebase dependencies once in Start and logs an error if they are not available; Update
 * does nothing.
 */
using UnityEngine;
using Firebase;
using Firebase.Analytics;
using System;

public class CrashlyticsInit : MonoBehaviour
{
    void Start()
    {
        // ContinueWith can run its callback off Unity's main thread, so Unity objects should not
        // be changed inside it.
        FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => { 
            var dependencyStatus = task.Result;

            if (dependencyStatus == DependencyStatus.Available)
            {
                var instance = Firebase.FirebaseApp.DefaultInstance;
            }
            else
            {
                Debug.LogError(String.Format(
                  "Could not resolve all Firebase dependencies: {0}", dependencyStatus));
            }
        });
    }
    void Update()
    {

    }
}
