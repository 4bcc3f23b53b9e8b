// Stand-in for android.R (Xamarin: Android.Resource): the framework ids the app compares against.
namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }
    }
}
