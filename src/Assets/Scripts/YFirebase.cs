/*
 * Turns on Firebase Analytics collection when Init is called.
 */
using UnityEngine;
using Firebase.Analytics;

public class YFirebase:MonoBehaviour 
{
	public static void Init()
	{
		FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
	}
}
