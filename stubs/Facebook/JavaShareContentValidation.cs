// Stands in for the Java side of the Facebook SDK's com.facebook.share.internal.ShareContentValidation and its validators.
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Share.Model;

namespace Com.Facebook.Share.Internal
{
	[Register ("com/facebook/share/internal/ShareContentValidation")]
	public class ShareContentValidation : Java.Lang.Object
	{
		[Register ("<init>", "()V", "")]
		public ShareContentValidation () { }

		// Each validate refuses content that lacks the part its type is for.
		[Register ("com/facebook/share/internal/ShareContentValidation$Validator")]
		public class Validator : Java.Lang.Object
		{
			bool openGraphContent;

			[Register ("<init>", "()V", "")]
			public Validator () { }

			static void Require (bool present, string what)
			{
				if (!present)
					throw new FacebookException (what);
			}

			[Register ("isOpenGraphContent", "()Z", "")]
			public bool IsOpenGraphContent () => openGraphContent;

			[Register ("validate", "(Lcom/facebook/share/model/ShareLinkContent;)V", "")]
			public virtual void Validate (ShareLinkContent content) => Require (!string.IsNullOrEmpty (content?.ContentUrl?.ToString ()), "Link content must have a content URL");

			// Each photo is validated through a virtual call on this validator.
			[Register ("validate", "(Lcom/facebook/share/model/SharePhotoContent;)V", "")]
			public virtual void Validate (SharePhotoContent content)
			{
				Require (content?.Photos?.Count > 0, "Photo content must have at least one photo");
				var validate = JNIEnv.GetMethodID (JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation$Validator"), "validate", "(Lcom/facebook/share/model/SharePhoto;)V");
				foreach (var photo in content.Photos)
					JNIEnv.CallVoidMethod (Handle, validate, new JValue (photo));
			}

			/// <summary>
			/// Requires a bitmap; the Facebook SDK also accepts a photo that has an image URL
			/// instead.
			/// </summary>
			[Register ("validate", "(Lcom/facebook/share/model/SharePhoto;)V", "")]
			public virtual void Validate (SharePhoto photo) => Require (photo?.Bitmap != null, "Photo must have a bitmap");

			[Register ("validate", "(Lcom/facebook/share/model/ShareVideo;)V", "")]
			public virtual void Validate (ShareVideo video) => Require (video != null, "Video must not be null");

			[Register ("validate", "(Lcom/facebook/share/model/ShareVideoContent;)V", "")]
			public virtual void Validate (ShareVideoContent content) => Require (content != null, "Video content must not be null");

			/// <summary>
			/// Checks only that the content is not null; the SDK also validates the content's
			/// action.
			/// </summary>
			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphContent;)V", "")]
			public virtual void Validate (ShareOpenGraphContent content)
			{
				Require (content != null, "Open graph content must not be null");
				openGraphContent = true;
			}

			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphAction;)V", "")]
			public virtual void Validate (ShareOpenGraphAction action) => Require (action != null, "Open graph action must not be null");

			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphObject;)V", "")]
			public virtual void Validate (ShareOpenGraphObject graphObject) => Require (graphObject != null, "Open graph object must not be null");

			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphValueContainer;Z)V", "")]
			public virtual void Validate (ShareOpenGraphValueContainer container, bool requireNamespace) => Require (container != null, "Open graph values must not be null");
		}

		[Register ("com/facebook/share/internal/ShareContentValidation$WebShareValidator")]
		public class WebShareValidator : Validator
		{
			[Register ("<init>", "()V", "")]
			public WebShareValidator () { }

			public override void Validate (SharePhoto photo) => throw new FacebookException ("Cannot share SharePhoto via web sharing dialogs");

			public override void Validate (SharePhotoContent content) => throw new FacebookException ("Cannot share SharePhotoContent via web sharing dialogs");

			public override void Validate (ShareVideoContent content) => throw new FacebookException ("Cannot share ShareVideoContent via web sharing dialogs");
		}

		[Register ("com/facebook/share/internal/ShareContentValidation$ApiValidator")]
		public class ApiValidator : Validator
		{
			[Register ("<init>", "()V", "")]
			public ApiValidator () { }
		}
	}
}
