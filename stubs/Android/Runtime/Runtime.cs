// Stand-in for Android.Runtime's attributes and the IJavaObject contract.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// Only two members here; Xamarin's enum also has TransferGlobalRef and DoNotRegister.
    /// </summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string iName)
        {
            Name = iName;
        }

        public RegisterAttribute(string iName, string iSignature, string iConnector)
        {
            Name = iName;
            Signature = iSignature;
            Connector = iConnector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// Names the app's Resource class, as Resource.designer.cs declares it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string iFullName)
        {
            FullName = iFullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}
