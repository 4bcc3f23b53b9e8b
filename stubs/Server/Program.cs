// Stand-in for the app's REST backend: starts it on http://127.0.0.1:5080, or on --urls.
using System;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

using Lorvozo.Server;

WebApplication app = BackendServer.Build(args);
app.Start();
Console.WriteLine("Lorvozo backend stand-in listening on " + string.Join(", ", app.Urls) + " (Ctrl+C stops it)");
app.WaitForShutdown();
