// Stand-in for java.lang.String and java.lang.CharSequence (Xamarin: Java.Lang.String, Java.Lang.ICharSequence).
namespace Java.Lang
{
    public interface ICharSequence
    {
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string m_sValue;

        public String(string iValue)
        {
            m_sValue = iValue;
        }

        public override string ToString()
        {
            return m_sValue;
        }
    }
}
