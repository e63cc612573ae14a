// The host example: does the phone's part for the app. It launches MainActivity as Android would, then reads one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Firebase.Messaging;
using ValreVia;

namespace ValreVia.Host
{
	public static class Phone
	{
		/// <summary>
		/// After Start, each non-blank line of standard input is one command, until ReadLine
		/// returns null at the end of input.
		/// </summary>
		public static void Main(string[] args)
		{
			Start(args);
			string line;
			while ((line = Console.ReadLine()) != null)
				if (line.Trim() != "")
					Run(line);
		}

		// Options: --portal <url> points PROTOCOLO and SERVIDOR at the portal.
		public static void Start(string[] args)
		{
			int portal = Array.IndexOf(args, "--portal");
			if (portal >= 0)
			{
				var uri = new Uri(args[portal + 1]);
				MainActivity.PROTOCOLO = uri.Scheme;
				MainActivity.SERVIDOR = uri.Authority;
			}
			// Loop runs what OnCreate and OnResume posted before the first command is read.
			Activity.Launch(typeof(MainActivity).Assembly);
			Looper.Loop();
		}

		public static void Run(string line)
		{
			// A quoted run stays one word without its quotes: js greet "a b" 2 gives js, greet, a
			// b and 2.
			var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			var webView = MainActivity.instance.webView;
			try
			{
				switch (words[0])
				{
				case "open":
					webView.Navigate(words[1]);
					break;
				case "js":
					var result = webView.CallFromPage("__app", words[1], words.Skip(2).ToArray());
					if (result != null)
						Console.WriteLine(result);
					break;
				case "back":
					Activity.Current.OnBackPressed();
					break;
				case "pause":
					Activity.Current.PerformPause();
					break;
				case "resume":
					Activity.Current.PerformResume();
					break;
				case "location":
					// Takes latitude, longitude, altitude, accuracy and speed, as in location 40.4
					// -3.7 650 5 0; fewer than five numbers throw, and the error is reported.
					var n = words.Skip(1).Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray();
					foreach (var provider in LocationManager.Providers)
						((LocationManager) Activity.Current.GetSystemService(Context.LocationService)).SetTestProviderLocation(provider,
							new Location(provider) { Latitude = n[0], Longitude = n[1], Altitude = n[2], Accuracy = (float) n[3], Speed = (float) n[4] });
					break;
				case "result":
					// result ok a=1 gives Ok with extra a=1; result error no signal gives Canceled
					// with the single extra error=no signal; any other second word gives Canceled.
					var data = new Intent("result").PutExtras(Extras(words[1] == "error" ? new[] { "error=" + string.Join(" ", words.Skip(2)) } : words.Skip(2)));
					Activity.ReturnResult(words[1] == "ok" ? Result.Ok : Result.Canceled, data);
					break;
				case "push":
					((FirebaseMessagingService) Service("com.google.firebase.MESSAGING_EVENT")).OnMessageReceived(new RemoteMessage(Pairs(words.Skip(1))));
					break;
				case "tap":
					// With no notification shown yet, Last is null and the throw is reported as an
					// error.
					NotificationManager.Last.ContentIntent.Send();
					break;
				case "token":
					((Firebase.Iid.FirebaseInstanceIdService) Service("com.google.firebase.INSTANCE_ID_EVENT")).OnTokenRefresh();
					break;
				case "hash":
					PackageManager.Certificate = File.ReadAllBytes(words[1]);
					MainActivity.instance.detectarHash();
					break;
				default:
					Console.WriteLine("unknown command: " + words[0]);
					break;
				}
				// Runs the work the command posted to the main thread, so its output and errors
				// belong to this command.
				Looper.Loop();
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}

		/// <summary>
		/// Splits at the first '=' only: url=a=b maps url to a=b, a bare word maps to an empty
		/// string, and a repeated key throws.
		/// </summary>
		static Dictionary<string, string> Pairs(IEnumerable<string> words) => words.Select(w => w.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

		static Bundle Extras(IEnumerable<string> words)
		{
			var extras = new Bundle();
			foreach (var pair in Pairs(words))
				extras.PutString(pair.Key, pair.Value);
			return extras;
		}

		// Android starts the app's service that filters the event's action.
		static Service Service(string action)
			=> (Service) Activator.CreateInstance(typeof(MainActivity).Assembly.GetTypes().First(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action))));
	}
}
