// Stand-in for java.lang.IllegalArgumentException (Xamarin: Java.Lang.IllegalArgumentException),
// what Android throws for a bad argument such as an unknown colour.
namespace Java.Lang
{
    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string iMessage) : base(iMessage)
        {
        }
    }
}
