// Stand-in for the usage-analytics tracker (an analytics service, not rebuilt here): it takes the
// events, page views and timings of the program, sends nothing and never throws.
using System.Threading.Tasks;

namespace GoogleAnalytics
{
    public enum SessionControl
    {
        None,
        Start
    }

    public class Tracker
    {
        public Task TrackEvent(string category, string action, string label, int? value = null, string fingerprint = null, string userId = null) =>
            Task.CompletedTask;

        public Task TrackPageview(string page, string title, string fingerprint, string userId, string screenResolution, string viewportSize,
            string referrer, string colorDepth, string language, SessionControl sessionControl) =>
            Task.CompletedTask;

        public Task TrackTime(string category, string variable, string label, long milliseconds, string fingerprint, string userId) =>
            Task.CompletedTask;
    }
}
