using System.Linq;

using Com.Solnetra.Inapp;
using Solnetra;
using Xunit;

namespace Lorvozo.Tests
{
    /// <summary>
    /// JNIEnv's dispatch by Java name and signature, in the forms no job reaches: a static field,
    /// the static fields and array of a Java enum, whose objects keep one wrapper each.
    /// </summary>
    public class JniTests
    {
        [Fact]
        public void StaticFieldsAndEnumConstantsReachTheJavaSide()
        {
            int iCapacity = PushManager.PushHistoryCapacity;
            PushManager.PushHistoryCapacity = iCapacity + 1;
            Assert.Equal(iCapacity + 1, PushManager.PushHistoryCapacity);
            PushManager.PushHistoryCapacity = iCapacity;

            InAppLayout[] arLayouts = InAppLayout.Values();
            Assert.Equal(new[] { "top", "bottom", "fullscreen", "dialog" }, arLayouts.Select(l => l.Code));
            Assert.Same(InAppLayout.Top, arLayouts[0]);
            Assert.Same(InAppLayout.Dialog, arLayouts[3]);
        }
    }
}
