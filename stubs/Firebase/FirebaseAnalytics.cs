// Stand-in for the Firebase analytics SDK (Firebase.Analytics): a plain stand-in that logs; it
// sends nothing.
using System;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static bool m_collectionEnabled;

        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            m_collectionEnabled = enabled;
            Console.WriteLine($"FirebaseAnalytics.SetAnalyticsCollectionEnabled {enabled}");
        }
    }
}
