// Stands in for the Firebase instance id and messaging services and the Gcm client: a token made once per run, topics printed.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId ();

		/// <summary>
		/// A new value each run; the SDK keeps the token across runs and gives null until it is
		/// ready.
		/// </summary>
		public string Token { get; } = Guid.NewGuid ().ToString ("N");
	}

	public class FirebaseInstanceIdService : Service
	{
		public virtual void OnTokenRefresh () { }
	}
}

namespace Firebase.Messaging
{
	public class FirebaseMessaging : Java.Lang.Object
	{
		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging ();

		public void SubscribeToTopic (string topic) => Console.WriteLine ("firebase: subscribed to " + topic);
	}

	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage (IDictionary<string, string> data) { Data = data; }

		public IDictionary<string, string> Data { get; }
	}

	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived (RemoteMessage message) { }
	}
}

namespace Gcm.Client
{
	public static class GcmClient
	{
		public static void CheckDevice (Context context) { }

		public static void CheckManifest (Context context) { }
	}

	public static class Resource
	{
		public static class String
		{
			public static int library_name;
		}
	}
}
