// Replacement of the app's backend web service: the host, and how a call reaches its endpoint.
// Both API clients (JsonApiRequests and RequestsSingleton) call paths under "api/" (and "token"),
// matched without regard to case; bodies and answers use Newtonsoft's default JSON.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace LanneTra.Api
{
    public static partial class ApiServer
    {
        /// <summary>The store of the server started last (tests use it to give a user a subscription).</summary>
        public static ApiStore Store { get; private set; }

        /// <summary>Starts the server on url (e.g. "http://127.0.0.1:0" for a free port); stateFile null keeps the state in memory only.</summary>
        public static WebApplication Start(string url, string stateFile = null)
        {
            var app = Build(new[] { "--urls", url }, stateFile);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The bound base address of a started server, ending with "/".</summary>
        public static string Address(WebApplication app) => app.Urls.First().TrimEnd('/') + "/";

        public static WebApplication Build(string[] args, string stateFile)
        {
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { Args = args });
            builder.Logging.ClearProviders();
            var app = builder.Build();
            var store = Store = ApiStore.Open(stateFile);
            MapAccount(app, store);
            MapTraining(app, store);
            MapCommunity(app, store);
            return app;
        }

        /// <summary>Maps one endpoint. The handler runs under the store's lock; its answer is null (empty body),
        /// a Reply, or an object sent as JSON. Unless open, a call without a known bearer token gets 401.</summary>
        static void On(WebApplication app, ApiStore store, string method, string path, Func<Call, object> handler, bool open = false)
        {
            app.MapMethods(path, new[] { method }, (RequestDelegate)(async http =>
            {
                var call = new Call { Http = http, Store = store, Body = await new StreamReader(http.Request.Body).ReadToEndAsync() };
                object answer;
                lock (store)
                {
                    call.User = store.ByToken(Bearer(http));
                    try
                    {
                        answer = call.User == null && !open ? Reply.Error(401, new { Message = "Authorization has been denied for this request." }) : handler(call);
                    }
                    catch (JsonException)
                    {
                        answer = Reply.Error(400, new { Message = "The request is invalid." });
                    }
                    if (method != "GET") store.Save();
                }
                var reply = answer as Reply ?? new Reply { Text = answer == null ? "" : JsonConvert.SerializeObject(answer) };
                http.Response.StatusCode = reply.Code;
                http.Response.ContentType = reply.Type;
                var bytes = reply.Bytes ?? System.Text.Encoding.UTF8.GetBytes(reply.Text);
                await http.Response.Body.WriteAsync(bytes, 0, bytes.Length);
            }));
        }

        static string Bearer(HttpContext http)
        {
            string header = http.Request.Headers["Authorization"];
            return header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
        }
    }

    sealed class Call
    {
        public HttpContext Http;
        public ApiStore Store;
        public Account User;
        public string Body;

        public T Read<T>() => JsonConvert.DeserializeObject<T>(Body) ?? throw new JsonSerializationException("empty body");
        public string Query(string name) => Http.Request.Query[name].ToString();
        public string Base => $"{Http.Request.Scheme}://{Http.Request.Host}/";
    }

    sealed class Reply
    {
        public int Code = 200;
        public string Text;
        public byte[] Bytes;
        public string Type = "application/json; charset=utf-8";

        public static Reply Plain(string text) => new Reply { Text = text, Type = "text/plain; charset=utf-8" };
        public static Reply Error(int code, object body) => new Reply { Code = code, Text = JsonConvert.SerializeObject(body) };
        /// <summary>A business error as the app reads it: {"Message":"0"} not found, 1 expired, 2 exceeded, 3 no team.</summary>
        public static Reply Business(int code) => Error(400, new { Message = code.ToString() });
        public static Reply NotFound(string message) => Error(404, new { Message = message });
    }
}
