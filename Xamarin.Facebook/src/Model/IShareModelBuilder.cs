/*
 * Exposes the Java interface com/facebook/share/model/ShareModelBuilder to .NET, with two ReadFrom
 * overloads that map to Java readFrom and are handled through the invoker type named in the
 * attributes.
 */
using System;
using Android.Runtime;

namespace Xamarin.Facebook.Share.Model {
	[global::Android.Runtime.RegisterAttribute ("com/facebook/share/model/ShareModelBuilder", "", "Xamarin.Facebook.Share.Model.IShareModelBuilderInvoker")]
	public interface IShareModelBuilder : global::Xamarin.Facebook.Share.Model.IShareBuilder, global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Takes and returns Java.Lang.Object, while the JNI signature expects a ShareModel and
		/// yields a ShareModelBuilder.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("readFrom", "(Lcom/facebook/share/model/ShareModel;)Lcom/facebook/share/model/ShareModelBuilder;", "GetReadFrom_Lcom_facebook_share_model_ShareModel_Handler:Xamarin.Facebook.Share.Model.IShareModelBuilderInvoker, Xamarin.Facebook")]
		Java.Lang.Object ReadFrom (Java.Lang.Object model);

		/// <summary>
		/// The JNI signature binds this overload to readFrom taking an android.os.Parcel.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("readFrom", "(Landroid/os/Parcel;)Lcom/facebook/share/model/ShareModelBuilder;", "GetReadFrom_Landroid_os_Parcel_Handler:Xamarin.Facebook.Share.Model.IShareModelBuilderInvoker, Xamarin.Facebook")]
		Java.Lang.Object ReadFrom (global::Android.OS.Parcel parcel);
	}
}
