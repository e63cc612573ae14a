// Stands in for the portal server: listens on the address it is given, prints each request's method, path and body, answers 200.
using System;
using System.IO;
using System.Net;

var address = (args.Length > 0 ? args [0] : "http://127.0.0.1:5080").TrimEnd ('/') + "/";
var listener = new HttpListener ();
listener.Prefixes.Add (address);
listener.Start ();
Console.WriteLine ("portal: listening on " + address);
while (true) {
	var context = listener.GetContext ();
	var body = new StreamReader (context.Request.InputStream).ReadToEnd ();
	Console.WriteLine (context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + body);
	context.Response.StatusCode = 200;
	context.Response.Close ();
}
