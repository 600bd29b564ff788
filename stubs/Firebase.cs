// Stand-in for Google's Firebase SDK (Firebase, Firebase.Analytics): nothing is missing here, so
// the dependency check answers Available; an analytics event is printed, not sent.
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus
    {
        Available
    }

    public class FirebaseApp
    {
        public static FirebaseApp DefaultInstance { get; } = new FirebaseApp();

        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name)
        {
            System.Console.WriteLine("analytics event: " + name);
        }
    }
}
