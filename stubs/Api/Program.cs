// Replacement of the app's backend web service, started alone:
//   dotnet run --project stubs/Api -- --urls http://127.0.0.1:5080
// LANNETRA_API_STATE names a file that keeps the state across restarts.
using System;
using System.Linq;
using LanneTra.Api;
using Microsoft.Extensions.Hosting;

var app = ApiServer.Build(args.Contains("--urls") ? args : args.Concat(new[] { "--urls", "http://127.0.0.1:5080" }).ToArray(),
    Environment.GetEnvironmentVariable("LANNETRA_API_STATE"));
app.Start();
Console.WriteLine("Listening on " + ApiServer.Address(app));
app.WaitForShutdown();
