/*
 * Drives the app end to end: each test restarts the phone through Phone.Start, sends it text
 * commands through Phone.Run and compares the console lines that the app and the stubs print,
 * which Capture collects. The tests share static state (MainActivity.instance, the current
 * Facebook token, the location providers, Console.Out), so the assembly turns off parallel runs
 * and each test relies on the constructor's fresh start. Portal pairs a one-request HTTP listener
 * with a restart pointed at it, so push-token registrations can be read back and compared with
 * Registration.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Webkit;
using Firebase.Iid;
using ValreVia;
using ValreVia.Host;
using Xamarin.Facebook;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// The app's jobs, run through the host example as a user would.
	public class AppTests
	{
		const string Index = "https://portal-server.example/index.html?id=qrteste%2F";
		const string OAuth = "open https://m.facebook.com/v2.5/dialog/oauth?app_id=1&redirect_uri=x";

		/// <summary>
		/// xUnit makes a new instance for every test, so each test starts from a fresh Phone.Start
		/// with the https portal-server.example address that Index holds.
		/// </summary>
		public AppTests()
		{
			MainActivity.PROTOCOLO = "https";
			MainActivity.SERVIDOR = "portal-server.example";
			Capture(() => Phone.Start(new string[0]));
		}

		/// <summary>
		/// Returns what was written while action ran; Console.Out is restored in finally even when
		/// action throws, and the exception then propagates with that output lost.
		/// </summary>
		internal static string Capture(Action action)
		{
			var saved = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(saved);
			}
			return output.ToString();
		}

		/// <summary>
		/// Commands run in the given order and their output is joined, so one assertion can cover a
		/// whole sequence.
		/// </summary>
		static string Run(params string[] lines) => Capture(() => Array.ForEach(lines, Phone.Run));

		static WebView WebView => MainActivity.instance.webView;

		[Fact]
		public void LaunchLoadsThePortalIndexInTheLayoutsWebView()
		{
			Assert.Equal(Index, WebView.Url);
			Assert.Same(WebView, MainActivity.instance.FindViewById<WebView>(Resource.Id.webView));
			Assert.True(WebView.Settings.JavaScriptEnabled);
			Assert.Equal("ValreVia", FacebookSdk.ApplicationName);

			var extras = new Bundle();
			extras.PutString("link", "pedidos/42");
			// A launch with a link extra opens Index plus "#/" and the link, here Index +
			// "#/pedidos/42"; Looper.Loop is called inside Capture so whatever it runs prints into
			// the captured output.
			Capture(() => { Activity.Launch(new Intent(null, typeof(MainActivity)).PutExtras(extras)); Looper.Loop(); });
			Assert.Equal(Index + "#/pedidos/42", WebView.Url);
		}

		[Fact]
		public void EachFinishedPageGetsTheAppLoadScriptAndTheFacebookFlag()
		{
			var mac = new Android.Net.Wifi.WifiManager().ConnectionInfo.MacAddress;
			var output = Run("open https://example.org/x");
			// The load script's arguments are the id taken from Index ("qrteste"), the serial, the
			// Wi-Fi MAC, "android" and the release.
			Assert.Contains("script: __appload('qrteste','" + Build.Serial + "','" + mac + "','android','" + Build.VERSION.Release + "')", output);
			Assert.EndsWith("script: window['__isMobileFbOk']=1;\n", output);

			Run("open https://www.facebook.com/dialog/return/close?#_=_");
			Assert.Equal(Index, WebView.Url);
		}

		[Fact]
		public void NonNetworkLinksStartAViewIntentAndNetworkLinksStay()
		{
			// The whole output is a single intent line with no load line, so these links leave the
			// WebView where it was.
			Assert.Equal("started intent: android.intent.action.VIEW tel:+5511999999999\n", Run("open tel:+5511999999999"));
			Assert.Equal("started intent: android.intent.action.VIEW mailto:a@example.org\n", Run("open mailto:a@example.org"));
			Assert.Equal("", Run("open whatsapp://send?text=Ol%C3%A1"));
			// Upper-case HTTP still counts as a network URL, so it loads in the WebView.
			Run("open HTTP://example.org/x");
			Assert.Equal("HTTP://example.org/x", WebView.Url);
		}

		[Fact]
		public void ThePageBridgeShowsToastsKeepsDataAndClearsTheCache()
		{
			// "long" in any case and with surrounding spaces gives Long; "medium" and "short" both
			// give Short.
			Assert.Equal("toast (Long): Olá\ntoast (Long): Olá\ntoast (Short): Olá\ntoast (Short): Olá\n",
				Run("js vjs_Toast Olá long", "js vjs_Toast Olá \" LONG \"", "js vjs_Toast Olá medium", "js vjs_Toast Olá short"));
			Assert.Equal("abc\n", Run("js setSharedData abc", "js getSharedData"));
			Assert.Equal("webview: cache cleared\n", Run("js vjs_clearCache"));
		}

		[Fact]
		public void LocationUpdatesArriveOnlyWhileResumed()
		{
			Assert.Equal("-23.5;-46.6;760;12;0\n", Run("location -23.5 -46.6 760 12 0", "js vjs_getCurrentLatLong"));
			// While paused, the new fix is dropped and the old one is read back; after resume, 4.5
			// comes back unrounded.
			Assert.Equal("-23.5;-46.6;760;12;0\n", Run("pause", "location 1 2 3 4 5", "js vjs_getCurrentLatLong"));
			Assert.Equal("1;2;3;4.5;5\n", Run("resume", "location 1 2 3 4.5 5", "js vjs_getCurrentLatLong"));
		}

		[Fact]
		public void WithNoProviderTheLocationRequestFailureIsCaught()
		{
			LocationManager.Providers.Clear();
			try
			{
				Assert.Contains("provider doesn't exist", Capture(() => Phone.Start(new string[0])));
			}
			finally
			{
				// Puts back the provider that the other tests need, since the list is static.
				LocationManager.Providers.Add("gps");
			}
		}

		[Fact]
		public void BackGoesBackInHistoryThenFinishes()
		{
			Run("open https://example.org/x");
			// The first back reloads Index from history; with only one page left, the second back
			// finishes the activity.
			Assert.StartsWith("load: " + Index + "\n", Run("back"));
			Assert.Equal("activity: MainActivity finishes\n", Run("back"));
		}

		[Fact]
		public void FacebookLoginHandsTheEscapedUserToThePage()
		{
			Assert.Equal("started for result: com.facebook.LOGIN {permissions=public_profile,email}\n", Run(OAuth));
			// The apostrophe and the backslash in the name come back escaped, and fbgender, which
			// the login did not return, is empty.
			Assert.Equal("script: window['loginFbTmp'] = { email: 'ana@example.org', fbid: '10',fbname:'Ana D\\'Ávila\\\\x',fbgender:'' };\nscript: location.hash = 'LoginFb'\n",
				Run("result ok id=10 \"name=Ana D'Ávila\\x\" email=ana@example.org"));
			Assert.NotNull(AccessToken.CurrentAccessToken);
			Run("open https://example.org/#/Login");
			// Opening the page's #/Login route logs out.
			Assert.Null(AccessToken.CurrentAccessToken);
		}

		[Fact]
		public void FacebookLoginCancelOrErrorShowsAnAlert()
		{
			Assert.EndsWith("alert: Login Cancelado: O Login foi cancelado pelo usuário\n", Run(OAuth, "result cancel"));
			Assert.EndsWith("alert: Login Erro: Falhou de novo\n", Run(OAuth, "result error Falhou de novo"));
		}

		[Fact]
		public void TheSharerUrlIsDecodedSharedAndItsResultReported()
		{
			const string Sharer = "open https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fexample.org%2Fa%3Fb%3D1%26c%3D%C3%A1&display=popup&ref=plugin";
			Assert.Equal("started for result: com.facebook.SHARE https://example.org/a?b=1&c=á\nHelloFacebook: Success!\n", Run(Sharer, "result ok"));
			Assert.EndsWith("HelloFacebook: Canceled\n", Run(Sharer, "result cancel"));
			Assert.EndsWith("HelloFacebook: Error: com.facebook.FacebookException: x\n", Run(Sharer, "result error x"));
			// An empty u gives link content with no URL, which is refused before any activity
			// starts, so only the error line is printed.
			Assert.Equal("HelloFacebook: Error: com.facebook.FacebookException: Link content must have a content URL\n",
				Run("open https://www.facebook.com/sharer/sharer.php?u=&display=popup&ref=plugin"));
		}

		// Listens once on 127.0.0.1 as the portal, with PROTOCOLO and SERVIDOR pointed at it.
		static Task<string> Portal()
		{
			// Port 0 lets the system pick a free port; the TcpListener is stopped at once so
			// HttpListener can bind that port.
			var port = new TcpListener(IPAddress.Loopback, 0);
			port.Start();
			var address = "http://127.0.0.1:" + ((IPEndPoint) port.LocalEndpoint).Port + "/";
			port.Stop();
			var listener = new HttpListener();
			listener.Prefixes.Add(address);
			listener.Start();
			Capture(() => Phone.Start(new[] { "--portal", address }));
			// Answers exactly one request and then stops; the result has the same "method path
			// body" shape as Registration.
			return Task.Run(() => {
				var context = listener.GetContext();
				var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
				context.Response.Close();
				listener.Stop();
				return request;
			});
		}

		static string Registration => "POST /Server/Push/RegistrarTokenPush.ashx {\"mobile_id\":\"" + Build.Serial + "\",\"token\":\"" + FirebaseInstanceId.Instance.Token + "\",\"codename\":\"qrteste\"}";

		[Fact]
		public async Task APushWithATitleNotifiesAndItsTapOpensTheLink()
		{
			var portal = Portal();
			Assert.Equal("notification 0: Pedido: Saiu para entrega\n", Run("push title=Pedido \"text=Saiu para entrega\" link=pedidos/42 feedback=1"));
			Assert.Equal("", Run("push text=x"));
			// Neither push above may reach the portal within 300 ms; the registration is awaited
			// only after the title-less feedback push below.
			Assert.NotSame(portal, await Task.WhenAny(portal, Task.Delay(300)));
			Run("push title=Pedido text=Entregue link=pedidos/43", "tap");
			Assert.Equal("http://" + MainActivity.SERVIDOR + "/index.html?id=qrteste%2F#/pedidos/43", WebView.Url);
			Run("push feedback=1");
			Assert.Equal(Registration, await portal.WaitAsync(TimeSpan.FromSeconds(10)));
		}

		[Fact]
		public async Task TokenRefreshSubscribesTheTopicsAndRegisters()
		{
			var portal = Portal();
			// The refresh logs the token, then subscribes to "news" plus the id from Index and to
			// one fixed topic.
			Assert.Equal("log D/MyFirebaseIIDService: Refreshed token: " + FirebaseInstanceId.Instance.Token + "\nfirebase: subscribed to newsqrteste\nfirebase: subscribed to A3f2AG\n", Run("token"));
			Assert.Equal(Registration, await portal.WaitAsync(TimeSpan.FromSeconds(10)));
		}

		[Fact]
		public void KeyHashIsTheBase64Sha1OfTheSignature()
		{
			var file = Path.GetTempFileName();
			File.WriteAllText(file, "certificate");
			// For the text "certificate", the expected hash is the Base64 of the SHA-1 of those
			// bytes.
			Assert.Equal("KeyHash: " + Convert.ToBase64String(System.Security.Cryptography.SHA1.HashData(File.ReadAllBytes(file))) + "\n", Run("hash " + file));
		}
	}
}
