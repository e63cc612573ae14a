// Stands in for the Facebook SDK's core, sign-in and share services: results of the activities they start reach the registered callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Org.Json;
using Xamarin.Facebook.Share.Internal;
using Xamarin.Facebook.Share.Model;

namespace Xamarin.Facebook
{
	public static class FacebookSdk
	{
		public static string ApplicationName { get; set; }

		/// <summary>
		/// Does nothing; the SDK's SdkInitialize reads the application id from the manifest and
		/// sets up the SDK.
		/// </summary>
		public static void SdkInitialize (Context applicationContext) { }
	}

	public class FacebookException : Exception
	{
		public FacebookException (string message) : base (message) { }

		public override string ToString () => "com.facebook.FacebookException: " + Message;
	}

	public interface IFacebookCallback
	{
		void OnCancel ();
		void OnError (FacebookException error);
		void OnSuccess (Java.Lang.Object result);
	}

	public interface ICallbackManager
	{
		bool OnActivityResult (int requestCode, int resultCode, Intent data);
	}

	public static class CallbackManagerFactory
	{
		public static ICallbackManager Create () => new CallbackManager ();
	}

	class CallbackManager : ICallbackManager
	{
		readonly Dictionary<int, Action<int, Intent>> callbacks = new Dictionary<int, Action<int, Intent>> ();

		// A returned "error" extra is an error; else Ok is a success and anything else a cancel.
		internal void Register (int requestCode, IFacebookCallback callback, Func<Intent, Java.Lang.Object> success)
			=> callbacks [requestCode] = (resultCode, data) => {
				var error = data?.Extras?.GetString ("error");
				if (error != null)
					callback.OnError (new FacebookException (error));
				else if (resultCode == (int) Result.Ok)
					callback.OnSuccess (success (data));
				else
					callback.OnCancel ();
			};

		public bool OnActivityResult (int requestCode, int resultCode, Intent data)
		{
			if (!callbacks.TryGetValue (requestCode, out var callback))
				return false;
			callback (resultCode, data);
			return true;
		}
	}

	public class AccessToken : Java.Lang.Object
	{
		internal AccessToken (ICollection<string> permissions, Bundle user) { Permissions = permissions; User = user; }

		public static AccessToken CurrentAccessToken { get; internal set; }

		public ICollection<string> Permissions { get; }

		internal Bundle User { get; }
	}

	public class Profile : Java.Lang.Object
	{
		public static Profile CurrentProfile { get; internal set; }
	}

	public class GraphResponse : Java.Lang.Object { }

	public class GraphRequest : Java.Lang.Object
	{
		readonly AccessToken accessToken;
		readonly IGraphJSONObjectCallback callback;

		GraphRequest (AccessToken accessToken, IGraphJSONObjectCallback callback) { this.accessToken = accessToken; this.callback = callback; }

		public interface IGraphJSONObjectCallback
		{
			void OnCompleted (JSONObject obj, GraphResponse response);
		}

		public Bundle Parameters { get; set; } = new Bundle ();

		public static GraphRequest NewMeRequest (AccessToken accessToken, IGraphJSONObjectCallback callback) => new GraphRequest (accessToken, callback);

		// "me" answers the requested fields of the signed-in user; a field the user lacks comes back empty.
		public void ExecuteAsync () => Looper.Post (() => {
			var me = new JSONObject ();
			foreach (var field in (Parameters.GetString ("fields") ?? "id,name").Split (','))
				me.Put (field, accessToken.User.GetString (field) ?? "");
			callback.OnCompleted (me, new GraphResponse ());
		});
	}
}

namespace Xamarin.Facebook.Login
{
	public class LoginResult : Java.Lang.Object
	{
		internal LoginResult (AccessToken accessToken) { AccessToken = accessToken; }

		public AccessToken AccessToken { get; }
	}

	public class LoginManager : Java.Lang.Object
	{
		const int RequestCode = 100;
		ICollection<string> requested;

		public static LoginManager Instance { get; } = new LoginManager ();

		// The login activity returns the signed-in user's fields as extras.
		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback)
			=> ((CallbackManager) callbackManager).Register (RequestCode, callback, data => {
				AccessToken.CurrentAccessToken = new AccessToken (requested, data?.Extras ?? new Bundle ());
				Profile.CurrentProfile = new Profile ();
				return new LoginResult (AccessToken.CurrentAccessToken);
			});

		public void LogInWithReadPermissions (Activity activity, ICollection<string> permissions)
		{
			requested = permissions.ToList ();
			var extras = new Bundle ();
			extras.PutString ("permissions", string.Join (",", permissions));
			activity.StartActivityForResult (new Intent ("com.facebook.LOGIN").PutExtras (extras), RequestCode);
		}

		/// <summary>
		/// Runs the read-permission login with the same permissions; the SDK keeps the two apart
		/// and throws a FacebookException when a read permission is asked for publish
		/// authorization.
		/// </summary>
		public void LogInWithPublishPermissions (Activity activity, ICollection<string> permissions) => LogInWithReadPermissions (activity, permissions);

		public void LogOut ()
		{
			AccessToken.CurrentAccessToken = null;
			Profile.CurrentProfile = null;
		}
	}
}

namespace Xamarin.Facebook.Share
{
	public class SharerResult : Java.Lang.Object { }

	public static class ShareApi
	{
		/// <summary>
		/// Checks no access token or permission before reporting success; the SDK's ShareApi
		/// reports an error through the callback when the token lacks publishing permission, and
		/// otherwise posts to the Graph API.
		/// </summary>
		public static void Share (Java.Lang.Object shareContent, IFacebookCallback callback)
		{
			if (Validation.Refuses<ShareContentValidation.ApiValidator> ("com/facebook/share/internal/ShareContentValidation$ApiValidator", shareContent, callback))
				return;
			Console.WriteLine ("shared through the api: " + (shareContent as ShareLinkContent)?.ContentUrl);
			callback.OnSuccess (new SharerResult ());
		}
	}

	static class Validation
	{
		// Validates through the binding's validator of the named Java class; a refusal reaches the callback.
		internal static bool Refuses<T> (string validatorClass, Java.Lang.Object content, IFacebookCallback callback) where T : ShareContentValidation.Validator
		{
			var kls = Android.Runtime.JNIEnv.FindClass (validatorClass);
			var handle = Android.Runtime.JNIEnv.StartCreateInstance (kls, Android.Runtime.JNIEnv.GetMethodID (kls, "<init>", "()V"));
			var validator = Java.Lang.Object.GetObject<T> (handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			try {
				switch (content) {
				case ShareLinkContent link: validator.Validate (link); break;
				case SharePhotoContent photos: validator.Validate (photos); break;
				case ShareVideoContent video: validator.Validate (video); break;
				case ShareOpenGraphContent openGraph: validator.Validate (openGraph); break;
				}
				return false;
			} catch (FacebookException e) {
				callback?.OnError (e);
				return true;
			}
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	public class ShareDialog : Java.Lang.Object
	{
		const int RequestCode = 101;
		readonly Activity activity;
		IFacebookCallback callback;

		public ShareDialog (Activity activity) { this.activity = activity; }

		public static bool CanShow (Java.Lang.Class contentType) => contentType.Handle == Java.Lang.Class.FromType (typeof (ShareLinkContent)).Handle;

		public void RegisterCallback (ICallbackManager callbackManager, IFacebookCallback callback)
		{
			this.callback = callback;
			((CallbackManager) callbackManager).Register (RequestCode, callback, data => new SharerResult ());
		}

		public void Show (Java.Lang.Object content)
		{
			if (!Validation.Refuses<ShareContentValidation.WebShareValidator> ("com/facebook/share/internal/ShareContentValidation$WebShareValidator", content, callback))
				activity.StartActivityForResult (new Intent ("com.facebook.SHARE", (content as ShareLinkContent)?.ContentUrl), RequestCode);
		}
	}
}
