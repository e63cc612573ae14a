/*
 * Hosts a web portal in a full-screen WebView and links it to device features: location, Facebook
 * login and sharing, and Firebase push messages. MainActivity builds the start URL from PROTOCOLO
 * and SERVIDOR, adding a hash route when a notification supplied a link. After each page finishes
 * loading, it calls the page's __appload function with device details. Location fixes go into a
 * static field of valnedexJsInterface, and Facebook login data reaches the page as a window object
 * plus a hash change. The Facebook callbacks and Alert read the static instance field, so OnCreate
 * must have set it first; the Firebase services register the push token with the same server and
 * turn data messages into notifications that reopen the activity.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using System.IO;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using Firebase.Iid;
using Firebase.Messaging;
using Xamarin.Facebook;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Widget;
using Org.Json;
using Java.Security;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using static Android.Preferences.PreferenceManager;
using Android.Graphics;
using Xamarin.Facebook.Share;

namespace ValreVia
{
	[Activity(Label = "qrteste", MainLauncher = true, Icon = "@drawable/ic_launcher", Theme = "@android:style/Theme.Black.NoTitleBar.Fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : Activity, ILocationListener
	{

		/// <summary>
		/// Holds a directly constructed MainActivity until OnCreate assigns the running activity;
		/// CurrentActivity, Alert and the nested Facebook callbacks all go through this field.
		/// </summary>
		public static MainActivity instance = new MainActivity();
		public static string NotificationMsg = "";
		public static string NotificationPed = "";
		/// <summary>
		/// Filled from the launching intent's "link" extra and cleared by loadpage after one use,
		/// so later loads open the plain index page.
		/// </summary>
		public static string NotificationLink = "";


		/// <summary>
		/// Scheme and host together prefix every server URL here: the page loaded by loadpage and
		/// the push-token endpoint.
		/// </summary>
		public static string PROTOCOLO = "https";
		public static string SERVIDOR = "portal-server.example";
		private LocationManager _locationManager;
		/// <summary>
		/// Name of the first enabled fine-accuracy provider, or empty when none matched.
		/// </summary>
		private string _locationProvider;

		
		public static MainActivity CurrentActivity
		{
			get { return instance; }
		}

		public WebView webView;

		private ShareDialog shareDialog;
		private FacebookCallback<SharerResult> shareCallback;
		/// <summary>
		/// Records a share that could not run yet; HandlePendingAction reads and resets it.
		/// </summary>
		private PendingAction pendingAction = PendingAction.NONE;
		private bool canPresentShareDialog;
		private bool canPresentShareDialogWithPhotos;
		private static readonly string[] PERMISSIONS = new string[] { "public_profile", "email" };
		private static readonly string[] PUBLISH_PERMISSIONS = new string[] { "publish_actions" };

		/// <summary>
		/// For each signing certificate of the named package, prints the Base64 of its SHA digest;
		/// a new digest per signature keeps hashes from mixing.
		/// </summary>
		public void detectarHash()
		{
			foreach (Android.Content.PM.Signature signature in PackageManager.GetPackageInfo("com.belmemex.valnedex.camelo", PackageInfoFlags.Signatures).Signatures)
			{
				var md = MessageDigest.GetInstance("SHA");
				md.Update(signature.ToByteArray());
				string keyHash = System.Convert.ToBase64String(md.Digest());
				System.Console.WriteLine("KeyHash: {0}", keyHash);
			}
		}

		/// <summary>
		/// Steps back through WebView history first; the activity's default back handling runs only
		/// when there is no history or the lookup throws.
		/// </summary>
		public override void OnBackPressed()
		{
			try
			{
				var webview = FindViewById<WebView>(Resource.Id.webView);
				if (webview.CanGoBack())
				{
					webview.GoBack();
					return;
				}
			}
			catch (Exception) { }

			base.OnBackPressed();
		}

		private const string TAG = "MainActivity";
		ISharedPreferences prefs;
		ICallbackManager callbackManager;
		/// <summary>
		/// Re-registers for updates with zero minimum time and distance, so every fix is delivered
		/// while visible; OnPause removes them. _locationManager stays null when
		/// initializeLocationManager threw before assigning it.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();

			if (_locationManager != null)
			{
				try
				{
					_locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);
				}
				catch (Exception e)
				{
					System.Console.WriteLine(e.ToString());
				}
			}
		}
		protected override void OnPause()
		{
			base.OnPause();

			if (_locationManager != null)
			{
				try
				{
					_locationManager.RemoveUpdates(this);
				}
				catch (Exception) { }
			}
		}

		

		/// <summary>
		/// Example: with NotificationLink "a/b" the URL ends in index.html?id=qrteste%2F#/a/b,
		/// where %2F is an encoded slash after the id; without a link the hash part is left off.
		/// </summary>
		private async void loadpage(WebView webView)
		{
			if (!string.IsNullOrEmpty(NotificationLink))
			{
				webView.LoadUrl(string.Format(PROTOCOLO + "://" + SERVIDOR + "/index.html?id={0}%2F#/{1}", "qrteste", NotificationLink));
				NotificationLink = "";
			}
			else
			{
				webView.LoadUrl(string.Format(PROTOCOLO + "://" + SERVIDOR + "/index.html?id={0}%2F", "qrteste"));
			}
		}

		/// <summary>
		/// Order matters: the WebView settings and client are set, and the notification link read,
		/// before loadpage uses them.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			instance = this;
			prefs = GetDefaultSharedPreferences(this);

			SetContentView(Resource.Layout.Main);
			var webView = FindViewById<WebView>(Resource.Id.webView);
			this.webView = webView;


			// The portal needs JavaScript and DOM storage; file and file-URL access stay off.
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.AllowContentAccess = true;
			webView.Settings.AllowFileAccess = false;
			webView.Settings.AllowFileAccessFromFileURLs = false;
			webView.Settings.AllowUniversalAccessFromFileURLs = false;
			webView.Settings.BlockNetworkLoads = false;
			webView.Settings.BlockNetworkImage = false;
			webView.Settings.DomStorageEnabled = true;
			webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
			webView.Settings.LoadsImagesAutomatically = true;

			var webViewClient = new valnedexWebViewClient();
			webView.SetWebViewClient(webViewClient);
			// The JS interface class reaches the view through this static field rather than
			// through an instance.
			valnedexJsInterface.Webview = webView;
			try
			{
				// The "link" extra is the one SendNotification puts into the PendingIntent's
				// bundle.
				if (Intent.Extras != null)
				{
					NotificationLink = Intent.Extras.GetString("link");
				} 
			} catch (Exception) { }

			try
			{
				loadpage(webView);
			}
			catch (Exception) { }
			webView.AddJavascriptInterface(new valnedexJsInterface(this), "__app");
			string androidserial = "";
			try
			{
				androidserial = Android.OS.Build.Serial;
			}
			catch (Exception)
			{

			}
			var wifiInfo = ((Android.Net.Wifi.WifiManager)GetSystemService(Context.WifiService)).ConnectionInfo;
			var macAddr = wifiInfo.MacAddress;

			// Runs after every finished page, passing five quoted strings: app code, serial, Wi-Fi
			// MAC, platform and OS release, captured once here.
			webViewClient.onPageFinished = () =>
			{
				try
				{
					webView.LoadUrl(string.Format("javascript:__appload('{0}','{1}','{2}','{3}','{4}')", "qrteste", androidserial, macAddr, "android", Android.OS.Build.VERSION.Release));
				}
				catch (Exception) { }
			};


			try
			{
				// A failure here is only logged; OnResume and OnPause then skip location if the
				// manager was never assigned.
				initializeLocationManager();
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.ToString());
			}

			try
			{
				// The SDK is initialized before the callback manager and login callback are
				// created; OnActivityResult relies on callbackManager.
				FacebookSdk.SdkInitialize(MainActivity.instance);
				callbackManager = CallbackManagerFactory.Create();
				LoginManager.Instance.RegisterCallback(callbackManager, new FacebookCallBack());
			}
			catch (Exception)
			{

			}

			try
			{
				// Share results are only written to the console.
				shareCallback = new FacebookCallback<SharerResult>
				{
					HandleSuccess = shareResult =>
					{
						System.Console.WriteLine("HelloFacebook: Success!");
					},
					HandleCancel = () =>
					{
						System.Console.WriteLine("HelloFacebook: Canceled");
					},
					HandleError = shareError =>
					{
						System.Console.WriteLine("HelloFacebook: Error: {0}", shareError);
					}
				};

				

				shareDialog = new ShareDialog(this);
				shareDialog.RegisterCallback(callbackManager, shareCallback);
				// These two checks decide whether PostStatusUpdate and PostPhoto use the dialog or
				// fall back to the Share API.
				canPresentShareDialog = ShareDialog.CanShow(Java.Lang.Class.FromType(typeof(ShareLinkContent)));
				canPresentShareDialogWithPhotos = ShareDialog.CanShow(Java.Lang.Class.FromType(typeof(SharePhotoContent)));
				FacebookSdk.ApplicationName = getApplicationName(this);
			}
			catch (Exception)
			{

			}
		}


		/// <summary>
		/// Uses the label resource when LabelRes is nonzero, otherwise the non-localized label
		/// text.
		/// </summary>
		public static string getApplicationName(Context context)
		{
			var applicationInfo = context.ApplicationInfo;
			int stringId = applicationInfo.LabelRes;
			return stringId == 0 ? applicationInfo.NonLocalizedLabel.ToString() : context.GetString(stringId);
		}
		/// <summary>
		/// Stores the given activity as instance, then has the GCM client check the device and
		/// manifest.
		/// </summary>
		private void initializeGcm(MainActivity _self)
		{
			instance = _self;
			Gcm.Client.GcmClient.CheckDevice(this);
			Gcm.Client.GcmClient.CheckManifest(this);
		}
		/// <summary>
		/// GetProviders with true returns only enabled providers meeting fine accuracy; the first
		/// is used. With none, the empty name reaches RequestLocationUpdates in OnResume, whose try
		/// block logs any exception.
		/// </summary>
		private void initializeLocationManager()
		{
			_locationManager = (LocationManager)GetSystemService(LocationService);
			Criteria criteriaForLocationService = new Criteria
			{
				Accuracy = Accuracy.Fine
			};
			IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

			if (acceptableLocationProviders.Any())
			{
				_locationProvider = acceptableLocationProviders.First();
			}
			else
			{
				_locationProvider = string.Empty;
			}
		}

		/// <summary>
		/// Format is latitude;longitude;altitude;accuracy;speed, e.g. "-23.5;-46.6;760;12;0";
		/// ToString follows the current culture, so decimals may use commas.
		/// </summary>
		public void OnLocationChanged(Android.Locations.Location location)
		{
			try
			{
				valnedexJsInterface.Location = location.Latitude.ToString() + ";" + location.Longitude.ToString() + ";" + location.Altitude.ToString() + ";" + location.Accuracy.ToString() + ";" + location.Speed.ToString();
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.ToString());
			}
		}

		public void OnProviderDisabled(string provider)
		{
		}

		public void OnProviderEnabled(string provider)
		{
		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{
		}

		/// <summary>
		/// Asks for public_profile and email; the outcome comes back through OnActivityResult, the
		/// callback manager and FacebookCallBack.
		/// </summary>
		public void FacebookLogin()
		{
			
			try
			{
				LoginManager.Instance.LogInWithReadPermissions(MainActivity.instance, PERMISSIONS);
			}
			catch (Exception)
			{
				Alert("Login Facebook", "Não é possível login pelo facebook no momento: FacebookLogin()", false, null);
			}
		}


		/// <summary>
		/// Takes the text between "sharer.php?u=" and "&amp;display=popup&amp;", then URL-decodes
		/// it: "...sharer.php?u=abc%2Fdef&amp;display=popup&amp;x" gives "abc/def". If the end
		/// marker is absent, IndexOf returns -1 and Substring throws.
		/// </summary>
		public void FacebookShare(string url)
		{
			var shareurl = "sharer.php?u=";
			var redirecturl = "&display=popup&";
			var urlIni = url.IndexOf(shareurl) + shareurl.Length;
			var urlEnd = url.IndexOf(redirecturl);
			url = url.Substring(urlIni, urlEnd - urlIni);
			url = System.Web.HttpUtility.UrlDecode(url);
			PostStatusUpdate(url, "", "", "");
		}

		/// <summary>
		/// Forwarding to the callback manager is what fires the Facebook login and share callbacks;
		/// exceptions, including an unset callbackManager, are swallowed.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			try
			{
				base.OnActivityResult(requestCode, resultCode, data);
				callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
			}
			catch (Exception)
			{

			}
		}




		/// <summary>
		/// Login callback: on success it issues a Graph "me" request for id, name, email and
		/// gender, answered in GraphRequestCallBack.
		/// </summary>
		private class FacebookCallBack : Java.Lang.Object, IFacebookCallback
		{
			public void OnCancel()
			{
				Alert("Login Cancelado", "O Login foi cancelado pelo usuário", false, null);
			}

			public void OnError(FacebookException error)
			{
				Alert("Login Erro", error.Message.ToString(), false, null);
			}

			public void OnSuccess(Java.Lang.Object result)
			{
				try
				{
					GraphRequest graphRequest = GraphRequest.NewMeRequest(((LoginResult)result).AccessToken, new GraphRequestCallBack());
					Bundle parameters = new Bundle();
					parameters.PutString("fields", "id,name,email,gender");
					graphRequest.Parameters = parameters;
					graphRequest.ExecuteAsync();
				}
				catch (Exception)
				{

				}
			}
		}
		/// <summary>
		/// OptString yields empty text for a missing field, so absent values reach the page as
		/// empty strings.
		/// </summary>
		private class GraphRequestCallBack : Java.Lang.Object, GraphRequest.IGraphJSONObjectCallback
		{
			public void OnCompleted(JSONObject obj, GraphResponse response)
			{
				try
				{
					instance.loadUrlFacebookLogin(obj.OptString("id"), obj.OptString("name"), obj.OptString("email"), obj.OptString("gender"));
				}
				catch (Exception)
				{
					Alert("Facebook Login", "Não é possível fazer login pelo facebook no momento:OnCompleted", false, null);
				}
			}
		}

		/// <summary>
		/// Backslashes are doubled before quotes are escaped, so the backslash added before a quote
		/// is not doubled again: a'b\ becomes a\'b\\.
		/// </summary>
		private static string EscapeJs(string value)
		{
			return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		/// <summary>
		/// Defines window.loginFbTmp before setting the hash to LoginFb, so the route that reacts
		/// to the hash finds the data; the script is also kept in
		/// valnedexWebViewClient.strFbLoginTemp.
		/// </summary>
		private void loadUrlFacebookLogin(string id, string name, string email, string gender)
		{
			try
			{
				var str = "window['loginFbTmp'] = { email: '" + EscapeJs(email) + "', fbid: '" + EscapeJs(id) + "',fbname:'" + EscapeJs(name) + "',fbgender:'" + EscapeJs(gender) + "' };";
				// A value that is just the text null becomes empty; null inside a value stays.
				str = str.Replace("'null'", "''");
				valnedexWebViewClient.strFbLoginTemp = str;
				instance.webView.EvaluateJavascript(str, null);
				instance.webView.EvaluateJavascript("location.hash = 'LoginFb'", null);
			}
			catch (Exception)
			{
				Alert("Facebook Login", "Não é possível fazer login pelo facebook no momento:LoadUrl", false, null);
			}
		}

		/// <summary>
		/// Prefers the share dialog; otherwise uses the Share API when a profile exists and publish
		/// permission is held; otherwise records the update as pending.
		/// </summary>
		private void PostStatusUpdate(string url, string title, string desc, string image)
		{
			Profile profile = Profile.CurrentProfile;
			ShareLinkContent linkContent = new ShareLinkContent.Builder().SetContentUrl(Android.Net.Uri.Parse(url)).JavaCast<ShareLinkContent.Builder>().Build();
			
			if (canPresentShareDialog)
			{
				shareDialog.Show(linkContent);
			}
			else if (profile != null && HasPublishPermission())
			{
				ShareApi.Share(linkContent, shareCallback);
			}
			else
			{
				pendingAction = PendingAction.POST_STATUS_UPDATE;
			}
		}

		/// <summary>
		/// True only with a current access token whose permissions include publish_actions.
		/// </summary>
		private bool HasPublishPermission()
		{
			AccessToken accessToken = AccessToken.CurrentAccessToken;
			return accessToken != null && accessToken.Permissions.Contains("publish_actions");
		}

		/// <summary>
		/// The field is reset before dispatch, so an action that fails again and records itself as
		/// pending is not wiped afterwards.
		/// </summary>
		private void HandlePendingAction()
		{
			PendingAction previouslyPendingAction = pendingAction;
			pendingAction = PendingAction.NONE;
			switch (previouslyPendingAction)
			{
				case PendingAction.NONE:
					break;
				case PendingAction.POST_PHOTO:
					PostPhoto();
					break;
				case PendingAction.POST_STATUS_UPDATE:
					PostStatusUpdate("","","","");
					break;
			}
		}

		/// <summary>
		/// Shares the launcher icon as a one-photo post, falling back the same way as
		/// PostStatusUpdate but without the profile check.
		/// </summary>
		private void PostPhoto()
		{
			Bitmap image = BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_launcher);
			SharePhoto photo = new SharePhoto.Builder().SetBitmap(image).Build().JavaCast<SharePhoto>();
			var photoList = new List<SharePhoto>();
			photoList.Add(photo);
			SharePhotoContent sharePhotoContent = new SharePhotoContent.Builder().SetPhotos(photoList).Build();
			if (canPresentShareDialogWithPhotos)
			{
				shareDialog.Show(sharePhotoContent);
			}
			else if (HasPublishPermission())
			{
				ShareApi.Share(sharePhotoContent, shareCallback);
			}
			else
			{
				pendingAction = PendingAction.POST_PHOTO;
			}
		}

		/// <summary>
		/// With a token, the action runs now if publish permission is held, else publish
		/// permissions are requested; without a token it runs only when allowNoToken is true.
		/// </summary>
		private void PerformPublish(PendingAction action, bool allowNoToken)
		{
			if (AccessToken.CurrentAccessToken != null)
			{
				pendingAction = action;
				if (HasPublishPermission())
				{
					// We can do the action right away.
					HandlePendingAction();
					return;
				}
				else
				{
					// We need to get new permissions, then complete the action when we get called back.
					LoginManager.Instance.LogInWithPublishPermissions(this, PUBLISH_PERMISSIONS);
					return;
				}
			}

			if (allowNoToken)
			{
				pendingAction = action;
				HandlePendingAction();
			}
		}


		/// <summary>
		/// Builds on the static instance; Ok reports Result.Ok and the optional Cancel reports
		/// Result.Canceled to callback. Any exception is swallowed and no dialog appears.
		/// </summary>
		public static void Alert(string title, string message, bool CancelButton, Action<Result> callback)
		{
			try
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(MainActivity.instance);
				alert.SetTitle(title);
				alert.SetIcon(Android.Resource.Drawable.AlertDarkFrame);
				alert.SetMessage(message);
				alert.SetPositiveButton("Ok", (sender, e) =>
				{
					if (callback != null)
						callback(Result.Ok);
				});

				if (CancelButton)
				{
					alert.SetNegativeButton("Cancel", (senderAlert, args) =>
					{
						if (callback != null)
							callback(Result.Canceled);
					});
				}

				alert.Show();
			}
			catch (Exception) { }
		}



		/// <summary>
		/// Adapts the Facebook callback interface to settable delegates; each handler is copied to
		/// a local before the null check, and OnSuccess JavaCasts the result to TResult.
		/// </summary>
		private class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback
		where TResult : Java.Lang.Object
		{
			public Action HandleCancel { get; set; }
			public Action<FacebookException> HandleError { get; set; }
			public Action<TResult> HandleSuccess { get; set; }

			public void OnCancel()
			{
				var c = HandleCancel;
				if (c != null)
					c();
			}

			public void OnError(FacebookException error)
			{
				var c = HandleError;
				if (c != null)
					c(error);
			}

			public void OnSuccess(Java.Lang.Object result)
			{
				var c = HandleSuccess;
				if (c != null)
					c(result.JavaCast<TResult>());
			}

		}

		private enum PendingAction
		{
			NONE,
			POST_PHOTO,
			POST_STATUS_UPDATE
		}
	}

	/// <summary>
	/// On token refresh, subscribes to two topics and posts the new token to the server.
	/// </summary>
	[Service, IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
	public class MyFirebaseIIDService : Firebase.Iid.FirebaseInstanceIdService
	{
		private const string TAG = "MyFirebaseIIDService";
		public override void OnTokenRefresh()
		{
			var refreshedToken = FirebaseInstanceId.Instance.Token;
			Log.Debug(TAG, "Refreshed token: " + refreshedToken);
			try
			{
				// "news" joined with the lowercased code gives the topic "newsqrteste".
				FirebaseMessaging.Instance.SubscribeToTopic("news" + "qrteste".ToLower());
				FirebaseMessaging.Instance.SubscribeToTopic("A3f2AG");

			}
			catch (Exception) { }
			PostServer.SendRegistrationToServer();
		}
	}

	[Service, IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
	public class MyFirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
	{
		private const string TAG = "MyFirebaseMsgService";
		// Every received message goes to SendNotification.
		public override void OnMessageReceived(RemoteMessage message)
		{
			SendNotification(message);
		}

		public class keysData
		{
			public string link = "";
			public string text = "";
			public string title = "";
			public string feedback = "";

		}

		// Each key is read in its own try, so a missing key leaves only that field empty instead
		// of abandoning the rest.
		public keysData getKeys(RemoteMessage message)
		{
			keysData keys = new keysData();
			try
			{
				keys.link = message.Data["link"].ToString();
			}
			catch (Exception) { }

			try
			{
				keys.text = message.Data["text"].ToString();
			}
			catch (Exception) { }

			try
			{
				keys.title = message.Data["title"].ToString();
			}
			catch (Exception) { }
			
			try
			{
				keys.feedback = message.Data["feedback"].ToString();
			}
			catch (Exception) { }
			return keys;
		}

		// A non-empty title produces a notification; otherwise a non-empty feedback re-sends the
		// token to the server; with both empty nothing happens.
		public void SendNotification(RemoteMessage m)
		{
			try
			{
				var keys = getKeys(m);
				if (keys.title != "")
				{
					var intent = new Intent(this, typeof(MainActivity));
					// ClearTop reuses an existing MainActivity in the task, dropping any
					// activities above it.
					intent.AddFlags(ActivityFlags.ClearTop);
					Bundle b = new Bundle();
					b.PutString("link", keys.link);
					intent.PutExtras(b);
					// Request code 0 with OneShot means the intent fires once; UpdateCurrent gives an
					// unused one this message's link, which makes the activity open that page.
					var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);
					var notificationBuilder = new Notification.Builder(this)
						.SetSmallIcon(Resource.Drawable.ic_launcher)
						.SetContentTitle(keys.title)
						.SetContentText(keys.text)
						.SetAutoCancel(true)
						.SetContentIntent(pendingIntent)
					.SetDefaults(NotificationDefaults.Sound | NotificationDefaults.Vibrate);
					var notificationManager = NotificationManager.FromContext(this);
					// Notification ID 0 is fixed, so each new notification replaces the previous
					// one.
					notificationManager.Notify(0, notificationBuilder.Build());
				}
				else if(keys.feedback != "")
				{
					string mobileId = "";
					try
					{
						mobileId = Android.OS.Build.Serial;

					}
					catch (Exception)
					{

					}
					try
					{
						var wc = new System.Net.WebClient();
						wc.Encoding = System.Text.Encoding.UTF8;
						// Same JSON body and endpoint as PostServer.SendRegistrationToServer.
						wc.UploadString(new Uri(MainActivity.PROTOCOLO + "://" + MainActivity.SERVIDOR + "/Server/Push/RegistrarTokenPush.ashx"), "{\"mobile_id\":\"" + mobileId + "\",\"token\":\"" + FirebaseInstanceId.Instance.Token + "\",\"codename\":\"" + "qrteste".ToLower() + "\"}");
					}
					catch (Exception) { }

				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.ToString());
			}
		}
		
	}

	/// <summary>
	/// Posts {"mobile_id":serial,"token":token,"codename":"qrteste"} as UTF-8 to
	/// RegistrarTokenPush.ashx; if reading the serial fails mobile_id is empty, and network errors
	/// are swallowed.
	/// </summary>
	public class PostServer
	{
		public static void SendRegistrationToServer()
		{
			string mobileId = "";
			try
			{
				mobileId = Android.OS.Build.Serial;
				
			}
			catch (Exception)
			{

			}
			try
			{
				var wc = new System.Net.WebClient();
				wc.Encoding = System.Text.Encoding.UTF8;
				wc.UploadString(new Uri(MainActivity.PROTOCOLO + "://" + MainActivity.SERVIDOR + "/Server/Push/RegistrarTokenPush.ashx"), "{\"mobile_id\":\"" + mobileId + "\",\"token\":\"" + FirebaseInstanceId.Instance.Token + "\",\"codename\":\"" + "qrteste".ToLower() + "\"}");
			}
			catch (Exception) { }
		}
	}
}
