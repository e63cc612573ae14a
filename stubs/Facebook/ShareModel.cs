// Stands in for the Facebook SDK's share models and their builders, which write to and read from a Parcel.
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;

namespace Xamarin.Facebook.Share.Model
{
	public class ShareLinkContent : Java.Lang.Object
	{
		/// <summary>
		/// Only the content URL is kept; the SDK's link content also carries a quote and a hashtag.
		/// </summary>
		public Android.Net.Uri ContentUrl { get; private set; }

		public void WriteToParcel (Parcel dest, int flags) => dest.WriteValue (ContentUrl?.ToString ());

		public class Builder : Java.Lang.Object, IShareModelBuilder
		{
			Android.Net.Uri contentUrl;

			public Builder SetContentUrl (Android.Net.Uri contentUrl) { this.contentUrl = contentUrl; return this; }

			public ShareLinkContent Build () => new ShareLinkContent { ContentUrl = contentUrl };

			Java.Lang.Object IShareBuilder.Build () => Build ();

			public Java.Lang.Object ReadFrom (Java.Lang.Object model) => SetContentUrl (((ShareLinkContent) model).ContentUrl);

			public Java.Lang.Object ReadFrom (Parcel parcel) => SetContentUrl (parcel.ReadValue () is string url ? Android.Net.Uri.Parse (url) : null);
		}
	}

	public class SharePhoto : Java.Lang.Object
	{
		/// <summary>
		/// Only a bitmap is kept; the SDK's photo also has an image URL and a caption.
		/// </summary>
		public Bitmap Bitmap { get; private set; }

		public void WriteToParcel (Parcel dest, int flags) => dest.WriteValue (Bitmap);

		public class Builder : Java.Lang.Object, IShareModelBuilder
		{
			Bitmap bitmap;

			public Builder SetBitmap (Bitmap bitmap) { this.bitmap = bitmap; return this; }

			public SharePhoto Build () => new SharePhoto { Bitmap = bitmap };

			Java.Lang.Object IShareBuilder.Build () => Build ();

			public Java.Lang.Object ReadFrom (Java.Lang.Object model) => SetBitmap (((SharePhoto) model).Bitmap);

			public Java.Lang.Object ReadFrom (Parcel parcel) => SetBitmap ((Bitmap) parcel.ReadValue ());
		}
	}

	public class SharePhotoContent : Java.Lang.Object
	{
		public IList<SharePhoto> Photos { get; private set; }

		public void WriteToParcel (Parcel dest, int flags)
		{
			dest.WriteValue (Photos.Count);
			foreach (var photo in Photos)
				photo.WriteToParcel (dest, flags);
		}

		public class Builder : Java.Lang.Object, IShareModelBuilder
		{
			readonly List<SharePhoto> photos = new List<SharePhoto> ();

			public Builder SetPhotos (IList<SharePhoto> photos)
			{
				this.photos.Clear ();
				this.photos.AddRange (photos);
				return this;
			}

			public SharePhotoContent Build () => new SharePhotoContent { Photos = photos.ToArray () };

			Java.Lang.Object IShareBuilder.Build () => Build ();

			public Java.Lang.Object ReadFrom (Java.Lang.Object model) => SetPhotos (((SharePhotoContent) model).Photos);

			public Java.Lang.Object ReadFrom (Parcel parcel)
			{
				photos.Clear ();
				for (int count = (int) parcel.ReadValue (); count > 0; count--)
					photos.Add (((SharePhoto.Builder) new SharePhoto.Builder ().ReadFrom (parcel)).Build ());
				return this;
			}
		}
	}

	public class ShareVideo : Java.Lang.Object { }

	public class ShareVideoContent : Java.Lang.Object { }

	public class ShareOpenGraphValueContainer : Java.Lang.Object { }

	public class ShareOpenGraphAction : ShareOpenGraphValueContainer { }

	public class ShareOpenGraphObject : ShareOpenGraphValueContainer { }

	public class ShareOpenGraphContent : Java.Lang.Object { }
}
