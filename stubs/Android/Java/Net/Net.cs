// Stand-in for Java's java.net package (Xamarin: Java.Net): the app only imports it.
namespace Java.Net
{
    static class NamespaceMarker
    {
    }
}
