/*
 * Exercises the share bindings the way a caller would: small builder helpers make link and photo
 * content, validators created through JNI check it, and assertions record which content each
 * validator accepts and which it refuses with a FacebookException. One test subclasses the
 * validator to show Java calls reaching a managed override. Another rebuilds content through
 * builders, both from a model and from a Parcel.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Share.Internal;
using Xamarin.Facebook.Share.Model;
using Xunit;

namespace Tests
{
	// The share binding on the JNI stand-in, used as a caller would.
	public class BindingTests
	{
		/// <summary>
		/// Looks up a nested class of ShareContentValidation by its simple name, runs its
		/// no-argument constructor and wraps the new local reference as T. The wrapper type follows
		/// T, not the name, so asking for Validator with "WebShareValidator" gives a Validator
		/// wrapper around a web validator object.
		/// </summary>
		static T Validator<T>(string name) where T : class, IJavaObject
		{
			var kls = JNIEnv.FindClass("com/facebook/share/internal/ShareContentValidation$" + name);
			return Java.Lang.Object.GetObject<T>(JNIEnv.StartCreateInstance(kls, JNIEnv.GetMethodID(kls, "<init>", "()V")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A null url sets a null Uri instead of parsing one, which gives link content with no URL.
		/// </summary>
		static ShareLinkContent Link(string url) => new ShareLinkContent.Builder().SetContentUrl(url == null ? null : Android.Net.Uri.Parse(url)).Build();

		static SharePhotoContent Photos(params SharePhoto[] photos) => new SharePhotoContent.Builder().SetPhotos(photos).Build();

		static SharePhoto Photo(Bitmap bitmap) => new SharePhoto.Builder().SetBitmap(bitmap).Build();

		class CountingValidator : ShareContentValidation.Validator
		{
			public int Photos;

			/// <summary>
			/// The Java peer is created from the managed type, so Java dispatch reaches the
			/// override below.
			/// </summary>
			public CountingValidator() : base(JNIEnv.StartCreateInstance(typeof(CountingValidator), "()V"), JniHandleOwnership.TransferLocalRef) { }

			public override void Validate(SharePhoto p0)
			{
				// The count goes up before the base call, so a photo the Java side refuses is
				// still counted.
				Photos++;
				base.Validate(p0);
			}
		}

		class Validation : ShareContentValidation { }

		[Fact]
		public void ValidatorsAcceptOrRefuseEachContentKind()
		{
			Assert.NotEqual(IntPtr.Zero, new ShareContentValidation().Handle);
			Assert.NotEqual(IntPtr.Zero, new Validation().Handle);

			var web = Validator<ShareContentValidation.WebShareValidator>("WebShareValidator");
			web.Validate(Link("https://example.org/a"));
			Assert.Throws<FacebookException>(() => web.Validate(Photos(Photo(new Bitmap()))));

			var validator = Validator<ShareContentValidation.Validator>("Validator");
			Assert.Throws<FacebookException>(() => validator.Validate(Link(null)));
			Assert.Throws<FacebookException>(() => validator.Validate(Photos()));
			validator.Validate(Photos(Photo(new Bitmap())));
			// IsOpenGraphContent becomes true only once open graph content has been validated.
			Assert.False(validator.IsOpenGraphContent);
			validator.Validate(new ShareOpenGraphContent());
			Assert.True(validator.IsOpenGraphContent);
		}

		[Fact]
		public void AnExactWrapperCallsTheJavaMemberVirtually()
		{
			var web = Validator<ShareContentValidation.Validator>("WebShareValidator");
			Assert.IsType<ShareContentValidation.Validator>(web);
			// The wrapper is the plain Validator type, yet the photo is refused, which shows the
			// call reaches the web validator's Java member.
			Assert.Throws<FacebookException>(() => web.Validate(Photo(new Bitmap())));
		}

		[Fact]
		public void JavaReachesAManagedOverrideWhoseBaseCallRunsTheJavaSide()
		{
			var counting = new CountingValidator();
			// Two photos give two calls into the override, so the count is 2.
			counting.Validate(Photos(Photo(new Bitmap()), Photo(new Bitmap())));
			Assert.Equal(2, counting.Photos);

			// The photo without a bitmap is counted, making 3, before the base call throws.
			Assert.Throws<FacebookException>(() => counting.Validate(Photos(Photo(null))));
			Assert.Equal(3, counting.Photos);
		}

		[Fact]
		public void BuildersReadFromAModelOrAParcel()
		{
			var link = Link("https://example.org/a?b=1");
			Assert.Equal("https://example.org/a?b=1", ((ShareLinkContent.Builder) new ShareLinkContent.Builder().ReadFrom(link)).Build().ContentUrl.ToString());
			var parcel = Parcel.Obtain();
			link.WriteToParcel(parcel, 0);
			// Rewinds the parcel so ReadFrom starts at the data just written.
			parcel.SetDataPosition(0);
			IShareModelBuilder builder = new ShareLinkContent.Builder();
			builder.ReadFrom(parcel);
			Assert.Equal("https://example.org/a?b=1", ((ShareLinkContent) builder.Build()).ContentUrl.ToString());

			var bitmap = new Bitmap();
			var photos = Photos(Photo(bitmap));
			Assert.Same(bitmap, ((SharePhotoContent.Builder) new SharePhotoContent.Builder().ReadFrom(photos)).Build().Photos[0].Bitmap);
			parcel = Parcel.Obtain();
			photos.WriteToParcel(parcel, 0);
			parcel.SetDataPosition(0);
			Assert.Same(bitmap, ((SharePhotoContent.Builder) new SharePhotoContent.Builder().ReadFrom(parcel)).Build().Photos[0].Bitmap);
		}
	}
}
