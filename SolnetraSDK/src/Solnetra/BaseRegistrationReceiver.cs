using System;
using Android.Content;

namespace Solnetra
{
	/// <summary>
	/// Receives the registration results Solnetra broadcasts to
	/// &lt;package&gt;.com.solnetra.REGISTER_BROAD_CAST_ACTION. The intent carries one of
	/// REGISTER_EVENT, UNREGISTER_EVENT, REGISTER_ERROR_EVENT or UNREGISTER_ERROR_EVENT.
	/// </summary>
	public abstract class BaseRegistrationReceiver : global::Android.Content.BroadcastReceiver {

		public override void OnReceive (Context context, Intent intent)
		{
			OnRegisterActionReceive (context, intent);
		}

		protected abstract void OnRegisterActionReceive (Context context, Intent intent);
	}
}
