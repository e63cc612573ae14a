/*
 * Binds the Java ShareBuilder interface: Build returns the built object as a plain Java object,
 * and IShareBuilderInvoker is registered to make the calls.
 */
using System;
using Android.Runtime;

namespace Xamarin.Facebook.Share.Model {

	[global::Android.Runtime.RegisterAttribute ("com/facebook/share/model/ShareBuilder", "", "Xamarin.Facebook.Share.Model.IShareBuilderInvoker")]
	public interface IShareBuilder : global::Android.Runtime.IJavaObject, IDisposable {

		[global::Android.Runtime.RegisterAttribute ("build", "()Ljava/lang/Object;", "GetBuildHandler:Xamarin.Facebook.Share.Model.IShareBuilderInvoker, Xamarin.Facebook")]
		Java.Lang.Object Build ();
	}
}
