// Stands in for Mono.Android's views, WebView, WebViewClient, URLUtil and Toast: loads, scripts and toasts are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.OS;

namespace Android.Views
{
	public class View : Java.Lang.Object { }
}

namespace Android.Webkit
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }

	public interface IValueCallback { }

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool AllowContentAccess { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool BlockNetworkLoads { get; set; }
		public bool BlockNetworkImage { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool LoadsImagesAutomatically { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageFinished (WebView view, string url) { }

		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
	}

	public static class URLUtil
	{
		public static bool IsNetworkUrl (string url)
			=> url != null && (url.StartsWith ("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith ("https://", StringComparison.OrdinalIgnoreCase));
	}

	public class WebView : Android.Views.View
	{
		readonly List<string> history = new List<string> ();
		readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();
		WebViewClient client = new WebViewClient ();

		public WebSettings Settings { get; } = new WebSettings ();

		public string Url => history.LastOrDefault ();

		public void SetWebViewClient (WebViewClient client) => this.client = client;

		/// <summary>
		/// Here the object is callable at once; on Android an injected object only appears to the
		/// page after its next load.
		/// </summary>
		public void AddJavascriptInterface (Java.Lang.Object obj, string interfaceName) => interfaces [interfaceName] = obj;

		public void LoadUrl (string url)
		{
			CheckThread ();
			if (url.StartsWith ("javascript:")) {
				EvaluateJavascript (url.Substring ("javascript:".Length), null);
				return;
			}
			history.Add (url);
			Show ();
		}

		void Show ()
		{
			var url = Url;
			Console.WriteLine ("load: " + url);
			Looper.Post (() => client.OnPageFinished (this, url));
		}

		/// <summary>
		/// Only prints the script: resultCallback is never called, and this stub's IValueCallback
		/// has no members, unlike Android, which runs the script and delivers its result to
		/// OnReceiveValue.
		/// </summary>
		public void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			CheckThread ();
			Console.WriteLine ("script: " + script);
		}

		static void CheckThread ()
		{
			// The message always names 'JavaBridge', whatever thread made the call; Android names
			// the calling thread.
			if (!Looper.OnMainThread)
				throw new InvalidOperationException ("A WebView method was called on thread 'JavaBridge'. All WebView methods must be called on the same thread.");
		}

		public bool CanGoBack () => history.Count > 1;

		/// <summary>
		/// Makes no thread check, unlike Android's WebView.
		/// </summary>
		public void GoBack ()
		{
			history.RemoveAt (history.Count - 1);
			Show ();
		}

		public void ClearCache (bool includeDiskFiles)
		{
			CheckThread ();
			Console.WriteLine ("webview: cache cleared");
		}

		// The page navigates to a URL: the client may take it, else the WebView loads it.
		public void Navigate (string url)
		{
			if (!client.ShouldOverrideUrlLoading (this, url))
				LoadUrl (url);
		}

		// The page's script calls window.<interfaceName>.<method> (args), which runs on the JavaBridge thread.
		public object CallFromPage (string interfaceName, string method, params string [] args)
		{
			var target = interfaces [interfaceName];
			var member = target.GetType ().GetMethods ().First (m => m.Name == method && m.GetCustomAttribute<JavascriptInterfaceAttribute> () != null && m.GetParameters ().Length == args.Length);
			object result = null;
			Exception error = null;
			var bridge = new System.Threading.Thread (() => {
				try { result = member.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null); } catch (Exception e) { error = e; }
			}) { Name = "JavaBridge" };
			bridge.Start ();
			bridge.Join ();
			return error == null ? result : throw error;
		}
	}
}

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		string text;
		ToastLength duration;

		public static Toast MakeText (Android.Content.Context context, string text, ToastLength duration)
			=> Android.OS.Looper.OnMainThread ? new Toast { text = text, duration = duration } : throw new InvalidOperationException ("Can't toast on a thread that has not called Looper.prepare()");

		public void Show () => Console.WriteLine ("toast (" + duration + "): " + text);
	}
}
