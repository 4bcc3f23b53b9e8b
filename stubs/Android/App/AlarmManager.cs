// Stand-in for android.app.AlarmManager and PendingIntent (Xamarin: Android.App): an alarm is kept
// by the device and starts its activity once the app's process has ended.
using System;
using Android.Content;

namespace Android.App
{
    public enum AlarmType
    {
        Rtc = 1
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent iIntent)
        {
            Intent = iIntent;
        }

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context iContext, int iRequestCode, Intent iIntent, PendingIntentFlags iFlags)
        {
            return new PendingIntent(new Intent(iIntent));
        }
    }

    public class AlarmManager : Java.Lang.Object
    {
        public void Set(AlarmType iType, long iTriggerAtMillis, PendingIntent iOperation)
        {
            ActivityThread.Process.Device.SetAlarm(iOperation.Intent.Component, iOperation.Intent.StringExtras());
        }
    }
}
