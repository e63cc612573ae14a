// The library's example: validates share content through the binding, then reads a share model back through its builder.
using System;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Share.Internal;
using Xamarin.Facebook.Share.Model;

var validation = new ShareContentValidation ();
Console.WriteLine ("ShareContentValidation has its Java object: " + (validation.Handle != IntPtr.Zero));

// FindClass, GetMethodID for the no-argument constructor and StartCreateInstance make the Java
// validator, and GetObject wraps its handle as the managed WebShareValidator.
var webClass = JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation$WebShareValidator");
var web = Java.Lang.Object.GetObject<ShareContentValidation.WebShareValidator> (
	JNIEnv.StartCreateInstance (webClass, JNIEnv.GetMethodID (webClass, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
var link = new ShareLinkContent.Builder ().SetContentUrl (Android.Net.Uri.Parse ("https://example.org/a")).Build ();
web.Validate (link);
Console.WriteLine ("The web validator accepts a link to " + link.ContentUrl);
try {
	// Photo content is expected to throw FacebookException here, which the catch reports.
	web.Validate (new SharePhotoContent.Builder ().SetPhotos (new [] { new SharePhoto.Builder ().SetBitmap (new Android.Graphics.Bitmap ()).Build () }).Build ());
} catch (FacebookException e) {
	Console.WriteLine ("The web validator refuses photo content: " + e.Message);
}

var parcel = Parcel.Obtain ();
link.WriteToParcel (parcel, 0);
// Rewinding to 0 makes ReadFrom read the values WriteToParcel just wrote; without it, reading
// would start past them.
parcel.SetDataPosition (0);
// ReadFrom's result is cast back to the link builder so that Build can be called on it.
var copy = ((ShareLinkContent.Builder) new ShareLinkContent.Builder ().ReadFrom (parcel)).Build ();
Console.WriteLine ("Read back from a parcel: " + copy.ContentUrl);
