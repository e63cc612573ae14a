// Stands in for Mono.Android's activities, services, contexts, intents, dialogs and notifications; the lifecycle is run here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }
		public string [] Actions { get; }
	}

	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

	public class Activity : Context
	{
		static (Activity activity, int requestCode) forResult;
		Dictionary<int, View> views = new Dictionary<int, View> ();

		public static Activity Current { get; private set; }

		public Intent Intent { get; private set; }

		// Starts an activity as Android does: the one in front pauses, the new one is created and resumed.
		public static Activity Launch (Intent intent)
		{
			// Only OnCreate and OnResume run here; Android also calls OnStart before OnResume, and
			// OnStop on the activity left behind.
			Current?.OnPause ();
			var activity = (Activity) Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			Current = activity;
			activity.OnCreate (null);
			activity.OnResume ();
			return activity;
		}

		public static Activity Launch (Assembly app)
			=> Launch (new Intent (Intent.ActionMain) { Component = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true) });

		// The activity last started for result returns.
		public static void ReturnResult (Result resultCode, Intent data)
		{
			var (activity, requestCode) = forResult;
			forResult = default;
			if (activity == null)
				throw new InvalidOperationException ("no activity was started for result");
			activity.OnActivityResult (requestCode, resultCode, data);
		}

		public void PerformPause () => OnPause ();

		public void RunOnUiThread (Action action)
		{
			if (Looper.OnMainThread)
				action ();
			else
				Looper.Post (action);
		}

		public void PerformResume () => OnResume ();

		protected virtual void OnCreate (Bundle savedInstanceState) { }

		protected virtual void OnResume () { }

		protected virtual void OnPause () { }

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

		public virtual void OnBackPressed () => Finish ();

		/// <summary>
		/// Only prints here: the activity stays Current and nothing behind it resumes, while
		/// Android destroys it and resumes the previous one.
		/// </summary>
		public void Finish () => Console.WriteLine ("activity: " + GetType ().Name + " finishes");

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			// Records the caller and prints, starting no activity, unlike Android; the result
			// comes only through ReturnResult.
			forResult = (this, requestCode);
			Console.WriteLine ("started for result: " + intent);
		}

		// Inflates the layout's views that carry an id.
		public void SetContentView (int layoutResID)
			=> views = XDocument.Load (AppFile ("Resources/layout/" + ResourceName ("Layout", layoutResID) + ".axml")).Descendants ()
				.Where (e => e.Attribute (AndroidNs + "id") != null)
				.ToDictionary (e => ResourceId ("Id", ((string) e.Attribute (AndroidNs + "id")).Split ('/') [1]),
					e => (View) Activator.CreateInstance (typeof (View).Assembly.GetTypes ().First (t => t.Name == e.Name.LocalName)));

		public T FindViewById<T> (int id) where T : View => views.TryGetValue (id, out var view) ? (T) view : null;
	}

	public class Service : Context { }

	public class DialogClickEventArgs : EventArgs { }

	public class AlertDialog
	{
		public class Builder
		{
			string title, message;

			public Builder (Context context) { }

			public void SetTitle (string title) => this.title = title;

			public void SetIcon (int iconId) { }

			public void SetMessage (string message) => this.message = message;

			public void SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { }

			public void SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { }

			/// <summary>
			/// Only prints the title and message; no button shows, and neither click handler is
			/// ever called.
			/// </summary>
			public void Show () => Console.WriteLine ("alert: " + title + ": " + message);
		}
	}

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 134217728, OneShot = 1073741824 }

	public class PendingIntent : Java.Lang.Object
	{
		// Pending intents not yet used up, by request code and the intent's action, data and component (extras aside).
		static readonly Dictionary<(int, string, string, Type), PendingIntent> active = new Dictionary<(int, string, string, Type), PendingIntent> ();
		(int, string, string, Type) key;
		Context context;
		Intent intent;
		bool oneShot;

		// As on Android, an active pending intent that matches is reused as it is, unless UpdateCurrent gives it the new extras.
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			var key = (requestCode, intent.Action, intent.Data?.ToString (), intent.Component);
			if (!active.TryGetValue (key, out var pending))
				active [key] = pending = new PendingIntent { key = key, context = context, intent = intent, oneShot = flags.HasFlag (PendingIntentFlags.OneShot) };
			else if (flags.HasFlag (PendingIntentFlags.UpdateCurrent))
				pending.intent = intent;
			return pending;
		}

		public void Send ()
		{
			if (oneShot)
				active.Remove (key);
			context.StartActivity (intent);
		}
	}

	[Flags]
	public enum NotificationDefaults { Sound = 1, Vibrate = 2 }

	public class Notification : Java.Lang.Object
	{
		internal string title, text;
		public PendingIntent ContentIntent;

		public class Builder
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context) { }

			public Builder SetSmallIcon (int icon) => this;

			public Builder SetContentTitle (string title) { notification.title = title; return this; }

			public Builder SetContentText (string text) { notification.text = text; return this; }

			public Builder SetAutoCancel (bool autoCancel) => this;

			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }

			public Builder SetDefaults (NotificationDefaults defaults) => this;

			public Notification Build () => notification;
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		// The notification shown last, which the user may tap.
		public static Notification Last { get; private set; }

		public static NotificationManager FromContext (Context context) => new NotificationManager ();

		public void Notify (int id, Notification notification)
		{
			Last = notification;
			Console.WriteLine ("notification " + id + ": " + notification.title + ": " + notification.text);
		}
	}
}

namespace Android.Content
{
	using Android.App;

	[Flags]
	public enum ActivityFlags { ClearTop = 67108864 }

	public interface ISharedPreferences { }

	public class Context : Java.Lang.Object
	{
		public const string LocationService = "location";
		public const string WifiService = "wifi";
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		internal static string AppFile (string name) => Path.Combine (AppContext.BaseDirectory, name);

		static XElement Manifest => XDocument.Load (AppFile ("Properties/AndroidManifest.xml")).Root;

		// The app's generated id table, Resource, beside the app's own classes.
		Type ResourceTable (string kind) => GetType ().Assembly.GetType (GetType ().Namespace + ".Resource+" + kind);

		internal string ResourceName (string kind, int id) => ResourceTable (kind).GetFields ().First (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == id).Name;

		internal int ResourceId (string kind, string name) => (int) ResourceTable (kind).GetField (name).GetValue (null);

		public Res.Resources Resources => new Res.Resources ();

		public PackageManager PackageManager => new PackageManager ((string) Manifest.Attribute ("package"));

		public ApplicationInfo ApplicationInfo {
			get {
				var label = (string) Manifest.Element ("application").Attribute (AndroidNs + "label");
				return label.StartsWith ("@string/") ? new ApplicationInfo { LabelRes = ResourceId ("String", label.Substring (8)) } : new ApplicationInfo { NonLocalizedLabel = label };
			}
		}

		public string GetString (int resId)
			=> XDocument.Load (AppFile ("Resources/values/Strings.xml")).Root.Elements ("string").First (e => (string) e.Attribute ("name") == ResourceName ("String", resId)).Value;

		public Java.Lang.Object GetSystemService (string name)
			=> name == LocationService ? Locations.LocationManager.Instance : name == WifiService ? new Net.Wifi.WifiManager () : null;

		// The URI schemes that the phone's apps view.
		public static List<string> Schemes { get; } = new List<string> { "http", "https", "tel", "mailto", "geo", "sms" };

		public void StartActivity (Intent intent)
		{
			if (intent.Component != null)
				Activity.Launch (intent);
			else if (intent.Data != null && !Schemes.Contains (intent.Data.ToString ().Split (':') [0]))
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
			else
				Console.WriteLine ("started intent: " + intent);
		}
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (string action, Android.Net.Uri uri = null) { Action = action; Data = uri; }

		public Intent (Context packageContext, Type type) { Component = type; }

		public string Action { get; }

		public Android.Net.Uri Data { get; }

		public Type Component { get; set; }

		public Bundle Extras { get; private set; }

		public Intent PutExtras (Bundle extras)
		{
			Extras = Extras ?? new Bundle ();
			Extras.PutAll (extras);
			return this;
		}

		/// <summary>
		/// Flags such as ClearTop are ignored here, whereas Android stores them on the intent.
		/// </summary>
		public Intent AddFlags (ActivityFlags flags) => this;

		public override string ToString () => string.Join (" ", new object [] { Action ?? Component?.Name, Data, Extras }.Where (p => p != null));
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object { }
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }

	[Flags]
	public enum PackageInfoFlags { Signatures = 64 }

	public class Signature : Java.Lang.Object
	{
		readonly byte [] bytes;

		public Signature (byte [] signature) { bytes = signature; }

		public byte [] ToByteArray () => bytes;
	}

	public class PackageInfo : Java.Lang.Object
	{
		public Signature [] Signatures;
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public int LabelRes;
		public string NonLocalizedLabel;
	}

	public class PackageManager : Java.Lang.Object
	{
		readonly string package;

		public PackageManager (string package) { this.package = package; }

		// The certificate the installed package is signed with.
		public static byte [] Certificate { get; set; }

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != package)
				throw new ArgumentException ("NameNotFoundException: " + packageName);
			return new PackageInfo { Signatures = Certificate == null ? new Signature [0] : new [] { new Signature (Certificate) } };
		}
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		class Preferences : Java.Lang.Object, Android.Content.ISharedPreferences { }

		/// <summary>
		/// Returns a new empty object on every call that stores nothing, unlike Android's
		/// persistent preferences.
		/// </summary>
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences (Android.Content.Context context) => new Preferences ();
	}
}
