using Java.Lang;

namespace Com.Solnetra.Fragment
{
    /// <summary>
    /// Payload associated with the DoOnMessageReceive event.
    /// </summary>
    public class DoOnMessageReceiveEventArgs : System.EventArgs
    {
        /// <summary>
        /// This holds the text exactly as it was passed in. The class is immutable after
        /// construction.
        /// </summary>
        string p0;

        /// <summary>
        /// Construct a new DoOnMessageReceiveEventArgs instance
        /// </summary>
        /// <param name="p0"><c>System.String</c>.</param>
        public DoOnMessageReceiveEventArgs(string p0)
        {
            // The value is stored with no check, so a null from the caller reaches handlers
            // unchanged.
            this.p0 = p0;

        }

        /// <summary>
        /// Gets the value for <b><c>P0</c></b> of type <see cref="T:System.String"/>.
        /// </summary>
        public string P0 { get { return p0; } }
    }

    /// <summary>
    /// Payload associated with the DoOnRegistered event.
    /// </summary>
    public class DoOnRegisteredEventArgs : System.EventArgs
    {
        /// <summary>
        /// This holds the registration text passed to the DoOnRegistered handlers.
        /// </summary>
        string p0;

        /// <summary>
        /// Construct a new DoOnRegisteredEventArgs instance
        /// </summary>
        /// <param name="p0"><c>System.String</c>.</param>
        public DoOnRegisteredEventArgs(string p0)
        {
            // There is no validation or copy, so empty or null values pass through to handlers as
            // given.
            this.p0 = p0;

        }

        /// <summary>
        /// Gets the value for <b><c>P0</c></b> of type <see cref="T:System.String"/>.
        /// </summary>
        public string P0 { get { return p0; } }
    }

    /// <summary>
    /// Payload associated with the DoOnRegisteredError event.
    /// </summary>
    public class DoOnRegisteredErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// This holds the error text reported for a failed registration.
        /// </summary>
        string p0;

        /// <summary>
        /// Construct a new DoOnRegisteredErrorEventArgs instance
        /// </summary>
        /// <param name="p0"><c>System.String</c>.</param>
        public DoOnRegisteredErrorEventArgs(string p0)
        {
            // The value is stored exactly as given, with no check.
            this.p0 = p0;

        }

        /// <summary>
        /// Gets the value for <b><c>P0</c></b> of type <see cref="T:System.String"/>.
        /// </summary>
        public string P0 { get { return p0; } }
    }

    /// <summary>
    /// Payload associated with the DoOnUnregistered event.
    /// </summary>
    public class DoOnUnregisteredEventArgs : System.EventArgs
    {
        /// <summary>
        /// This holds the text delivered with an unregistration.
        /// </summary>
        string p0;

        /// <summary>
        /// Construct a new DoOnUnregisteredEventArgs instance
        /// </summary>
        /// <param name="p0"><c>System.String</c>.</param>
        public DoOnUnregisteredEventArgs(string p0)
        {
            // The value is stored exactly as given, with no check.
            this.p0 = p0;

        }

        /// <summary>
        /// Gets the value for <b><c>P0</c></b> of type <see cref="T:System.String"/>.
        /// </summary>
        public string P0 { get { return p0; } }
    }

    /// <summary>
    /// Payload associated with the DoOnUnregisteredError event.
    /// </summary>
    public class DoOnUnregisteredErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// This holds the error text reported for a failed unregistration.
        /// </summary>
        string p0;

        /// <summary>
        /// Construct a new DoOnUnregisteredErrorEventArgs instance
        /// </summary>
        /// <param name="p0"><c>System.String</c>.</param>
        public DoOnUnregisteredErrorEventArgs(string p0)
        {
            // The value is stored exactly as given, with no check.
            this.p0 = p0;

        }

        /// <summary>
        /// Gets the value for <b><c>P0</c></b> of type <see cref="T:System.String"/>.
        /// </summary>
        public string P0 { get { return p0; } }
    }
}
