/*
 * Exposes methods to page JavaScript through the WebView bridge: showing toasts, reading a
 * location string, storing and reading a shared string, and clearing the WebView cache. All state
 * sits in static fields, so every instance shares one Location, SharedData and Webview. Location
 * and Webview are only read here, so other code must assign them. The context must be an Activity,
 * since the toast and cache calls cast it to post work to the UI thread.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.Interop;

namespace ValreVia
{
    public class valnedexJsInterface : Java.Lang.Object
    {
        private Context context;
        public static string Location = "";
        public static string SharedData = "";
        public static WebView Webview = null;

        public valnedexJsInterface(Context context)
        {
            this.context = context;
        }

        [JavascriptInterface]
        [Export]
        public void vjs_Toast(String _Msg, String _ToastLength)
        {
            ToastLength _Length = ToastLength.Short;
            // Matching ignores case and surrounding spaces, so " LONG " selects long; any other
            // value keeps the short default.
            if (_ToastLength.ToLower().Trim() == "short")
            { _Length = ToastLength.Short; }
            if (_ToastLength.ToLower().Trim() == "long")
            { _Length = ToastLength.Long; }
            // Bridge calls arrive off the UI thread, where a toast can't be made.
            ((Activity)this.context).RunOnUiThread(() => Android.Widget.Toast.MakeText(this.context, _Msg, _Length).Show());
        }
        [JavascriptInterface]
        [Export]
        public String vjs_getCurrentLatLong()
        {
            return Location;
        }
        [JavascriptInterface]
        [Export]
        public void setSharedData(String data)
        {
            // Overwrites any earlier value, and the static field returns it to getSharedData calls
            // on any instance.
            SharedData = data;
        }
        [JavascriptInterface]
        [Export]
        public String getSharedData()
        {
            return SharedData;
        }

        [JavascriptInterface]
        [Export]
        public void vjs_clearCache()
        {
            // Does nothing until Webview is assigned; true also removes disk-cached files. WebView
            // methods must run on the UI thread.
            if (Webview != null)
                ((Activity)this.context).RunOnUiThread(() => Webview.ClearCache(true));
        }

    }
}
