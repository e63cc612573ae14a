using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Android.Content.PM;
using Java.Security;
using Xamarin.Facebook;
using Android.Graphics;
using ValreVia;
using Xamarin.Facebook.Login;
using Java.Lang;

namespace ValreVia
{
    public class valnedexWebViewClient : WebViewClient
    {
        public static string strFbLoginTemp;
        public Action onPageFinished;
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            if (onPageFinished != null)
                onPageFinished();
            if (url.StartsWith("https://www.facebook.com/dialog/return/close?#_=_"))
                view.LoadUrl(string.Format(MainActivity.PROTOCOLO + "://" + MainActivity.SERVIDOR + "/index.html?id={0}%2F", Config.valnedex_codename));
            if (url.EndsWith("#/Login"))
            {
                // Any exception from the logout is swallowed, so the script flag below is still
                // set.
                try { LoginManager.Instance.LogOut(); }
                catch (System.Exception) { }
            }

            view.EvaluateJavascript("window['__isMobileFbOk']=1;", null);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            if (url.StartsWith("https://m.facebook.com/v2.5/dialog/oauth?app_id="))
            {
                MainActivity.instance.FacebookLogin();
            }
            else if (url.StartsWith("https://www.facebook.com/sharer"))
            {
                MainActivity.instance.FacebookShare(url);
            }
            else if (!URLUtil.IsNetworkUrl(url))
            {
                // Schemes such as tel: or mailto: open in a matching app; with none installed, the
                // link is dropped.
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                try { MainActivity.instance.StartActivity(intent); }
                catch (ActivityNotFoundException) { }
            }
            else
                return false;
            // True stops the WebView from loading the URL itself; only plain network URLs return
            // false.
            return true;
        }
    }
}
