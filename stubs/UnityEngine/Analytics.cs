// Stand-in for Unity Analytics: custom events are kept in order on Engine for the host to read.
namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName)
        {
            Engine.AnalyticsEvents.Add(customEventName);
        }
    }
}
