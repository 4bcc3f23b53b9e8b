using System;
using Android.Content;

namespace Solnetra
{
	/// <summary>
	/// Receives the pushes Solnetra broadcasts to &lt;package&gt;.action.PUSH_MESSAGE_RECEIVE while
	/// the app has this receiver registered. The message's JSON is the intent's
	/// pw_data_json_string extra.
	/// </summary>
	public abstract class BasePushMessageReceiver : global::Android.Content.BroadcastReceiver {

		public override void OnReceive (Context context, Intent intent)
		{
			OnMessageReceive (intent);
		}

		protected abstract void OnMessageReceive (Intent intent);
	}
}
