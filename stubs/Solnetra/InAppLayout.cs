// Stand-in for the Solnetra Java SDK's enum com.solnetra.inapp.InAppLayout: where an in-app
// message shows, with the code the SDK's server names it by. Its members carry their Java names,
// since JNIEnv finds them by Java name and signature.
using Android.Runtime;

namespace SolnetraJava
{
    [Register("com/solnetra/inapp/InAppLayout")]
    public sealed class InAppLayout
    {
        public static readonly InAppLayout TOP = new InAppLayout("top");
        public static readonly InAppLayout BOTTOM = new InAppLayout("bottom");
        public static readonly InAppLayout FULLSCREEN = new InAppLayout("fullscreen");
        public static readonly InAppLayout DIALOG = new InAppLayout("dialog");

        readonly string m_sCode;

        InAppLayout(string iCode)
        {
            m_sCode = iCode;
        }

        public static InAppLayout[] values()
        {
            return new InAppLayout[] { TOP, BOTTOM, FULLSCREEN, DIALOG };
        }

        public string getCode()
        {
            return m_sCode;
        }
    }
}
