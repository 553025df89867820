// Stand-ins for the device plugins the scripts call: the Vibration plugin (keeps the last request,
// which the host prints) and the Facebook SDK, which the scripts only import.
public static class Vibration
{
    public static long lastMilliseconds;
    public static void Vibrate(long milliseconds) => lastMilliseconds = milliseconds;
}

namespace Facebook.Unity { }
