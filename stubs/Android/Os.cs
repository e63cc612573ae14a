// Stands in for Mono.Android's OS, network, location, logging, graphics, security and JSON classes, with values from this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace Android
{
	public static class Resource
	{
		public static class Drawable
		{
			public const int AlertDarkFrame = 17301504;
		}
	}
}

namespace Android.OS
{
	public static class Build
	{
		/// <summary>
		/// Gives the host's machine name here, not a device serial number.
		/// </summary>
		public static string Serial => Environment.MachineName;

		public static class VERSION
		{
			public static string Release => Environment.OSVersion.Version.ToString ();
		}
	}

	// The main thread's message queue: work posted here runs when the current event is done.
	public static class Looper
	{
		static readonly Queue<Action> messages = new Queue<Action> ();

		// Only the main thread has a Looper; the WebView's JavaBridge thread has none.
		internal static bool OnMainThread => System.Threading.Thread.CurrentThread.Name != "JavaBridge";

		public static void Post (Action message) => messages.Enqueue (message);

		/// <summary>
		/// Returns once the queue is empty, whereas Android's Looper.loop blocks while it waits for
		/// more messages.
		/// </summary>
		public static void Loop ()
		{
			while (messages.Count > 0)
				messages.Dequeue () ();
		}
	}

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public string GetString (string key) => values.TryGetValue (key, out var value) ? value : null;

		public void PutString (string key, string value) => values [key] = value;

		public void PutAll (Bundle bundle)
		{
			foreach (var pair in bundle.values)
				values [pair.Key] = pair.Value;
		}

		public override string ToString () => "{" + string.Join (", ", values.Select (p => p.Key + "=" + p.Value)) + "}";
	}

	public sealed class Parcel : Java.Lang.Object
	{
		readonly List<object> values = new List<object> ();
		int position;

		public static Parcel Obtain () => new Parcel ();

		public void WriteValue (object value) => values.Insert (position++, value);

		public object ReadValue () => values [position++];

		public void SetDataPosition (int pos) => position = pos;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string uriString;

		Uri (string uriString) { this.uriString = uriString; }

		public static Uri Parse (string uriString) => new Uri (uriString);

		public override string ToString () => uriString;
	}
}

namespace Android.Net.Wifi
{
	public class WifiInfo : Java.Lang.Object
	{
		public string MacAddress { get; internal set; }
	}

	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo {
			get {
				var nic = NetworkInterface.GetAllNetworkInterfaces ().FirstOrDefault (n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress ().GetAddressBytes ().Length == 6);
				var bytes = nic?.GetPhysicalAddress ().GetAddressBytes () ?? new byte [] { 2, 0, 0, 0, 0, 0 };
				return new WifiInfo { MacAddress = string.Join (":", bytes.Select (b => b.ToString ("x2"))) };
			}
		}
	}
}

namespace Android.Locations
{
	public enum Accuracy { Fine = 1, Coarse = 2 }

	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
	}

	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double Altitude { get; set; }
		public float Accuracy { get; set; }
		public float Speed { get; set; }
	}

	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Android.OS.Bundle extras);
	}

	public class LocationManager : Java.Lang.Object
	{
		internal static readonly LocationManager Instance = new LocationManager ();
		readonly List<(string provider, ILocationListener listener)> listeners = new List<(string, ILocationListener)> ();

		// The phone's enabled providers, each of fine accuracy.
		public static List<string> Providers { get; } = new List<string> { "gps" };

		/// <summary>
		/// Criteria and enabledOnly are ignored, so every entry of Providers comes back.
		/// </summary>
		public IList<string> GetProviders (Criteria criteria, bool enabledOnly) => Providers.ToList ();

		/// <summary>
		/// minTime and minDistance are ignored, so every fix reaches every listener registered for
		/// its provider.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			if (!Providers.Contains (provider))
				throw new ArgumentException ("provider doesn't exist: " + provider);
			listeners.Add ((provider, listener));
		}

		public void RemoveUpdates (ILocationListener listener) => listeners.RemoveAll (l => l.listener == listener);

		// A fix from the provider reaches each listener registered for it.
		public void SetTestProviderLocation (string provider, Location location)
		{
			foreach (var l in listeners.Where (l => l.provider == provider).ToList ())
				l.listener.OnLocationChanged (location);
		}
	}
}

namespace Android.Util
{
	public static class Log
	{
		public static void Debug (string tag, string msg) => Console.WriteLine ("log D/" + tag + ": " + msg);
	}
}

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object { }

	public static class BitmapFactory
	{
		/// <summary>
		/// Returns an empty Bitmap for any id without reading the resource.
		/// </summary>
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => new Bitmap ();
	}
}

namespace Java.Security
{
	public class MessageDigest : Java.Lang.Object
	{
		readonly IncrementalHash hash;

		MessageDigest (HashAlgorithmName algorithm) { hash = IncrementalHash.CreateHash (algorithm); }

		/// <summary>
		/// Only SHA and SHA-1 are known, and an unknown name throws ArgumentException instead of
		/// Java's NoSuchAlgorithmException.
		/// </summary>
		public static MessageDigest GetInstance (string algorithm)
			=> algorithm == "SHA" || algorithm == "SHA-1" ? new MessageDigest (HashAlgorithmName.SHA1) : throw new ArgumentException ("NoSuchAlgorithmException: " + algorithm);

		public void Update (byte [] input) => hash.AppendData (input);

		public byte [] Digest () => hash.GetHashAndReset ();
	}
}

namespace Org.Json
{
	public class JSONObject : Java.Lang.Object
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public JSONObject Put (string name, string value) { values [name] = value; return this; }

		public string OptString (string name) => values.TryGetValue (name, out var value) ? value ?? "" : "";
	}
}
