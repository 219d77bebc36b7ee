// Stand-in for the Facebook SDK core and login (Xamarin.Facebook, .Login): the sign-in logs in as
// the account the device names with its `facebook EMAIL` command (LoginManager.FacebookAccount,
// stand-in only); with none named the user cancels. Callbacks arrive on the UI thread. The account's
// user id is a number made from the email, and its access token is "fb-token-" + that id, so the
// backend stand-in can tell the user from the token.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook.Login;

namespace Xamarin.Facebook
{
    public interface IFacebookCallback : IJavaObject
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager : IJavaObject
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();

        class CallbackManager : Java.Lang.Object, ICallbackManager
        {
            // Results are handed to the callbacks directly (no login screen runs here), so there is
            // no activity result of the SDK's own to take.
            public bool OnActivityResult(int requestCode, int resultCode, Intent data) => false;
        }
    }

    public class FacebookException : Java.Lang.Exception
    {
        public FacebookException(string message) : base(message) { }
    }

    public enum HttpMethod { Get, Post, Delete }

    public sealed class AccessToken : Java.Lang.Object
    {
        internal AccessToken(string token, string userId, ICollection<string> permissions) { Token = token; UserId = userId; Permissions = permissions; }
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string Token { get; }
        public string UserId { get; }
        public ICollection<string> Permissions { get; }
    }

    public sealed class FacebookRequestError : Java.Lang.Object
    {
        internal FacebookRequestError(string message) { ErrorMessage = message; }
        public string ErrorMessage { get; }
    }

    public sealed class GraphResponse : Java.Lang.Object
    {
        internal GraphResponse(Org.Json.JSONObject json, FacebookRequestError error) { JSONObject = json; Error = error; }
        public Org.Json.JSONObject JSONObject { get; }
        public FacebookRequestError Error { get; }
    }

    public class GraphRequest : Java.Lang.Object
    {
        public interface ICallback : IJavaObject
        {
            void OnCompleted(GraphResponse response);
        }

        readonly AccessToken token;
        readonly string path;
        readonly ICallback callback;

        public GraphRequest(AccessToken accessToken, string graphPath, Bundle parameters, HttpMethod httpMethod, ICallback callback)
        {
            token = accessToken; path = graphPath; this.callback = callback;
        }

        /// <summary>Only the signed-in user's own node (/me) is known: its id and, when asked for, its email.</summary>
        public void ExecuteAsync() => LoginManager.Post(() => callback?.OnCompleted(Execute()));

        GraphResponse Execute()
        {
            if (token == null || token != AccessToken.CurrentAccessToken) return new GraphResponse(null, new FacebookRequestError("An active access token must be used"));
            if (!path.StartsWith("/me")) return new GraphResponse(null, new FacebookRequestError("Unknown path " + path));
            var me = new Org.Json.JSONObject();
            me.Put("id", token.UserId);
            if (path.Contains("email")) me.Put("email", LoginManager.SignedIn);
            return new GraphResponse(me, null);
        }
    }
}

namespace Xamarin.Facebook.Login
{
    public sealed class LoginResult : Java.Lang.Object
    {
        internal LoginResult(AccessToken token) { AccessToken = token; }
        public AccessToken AccessToken { get; }
    }

    public class LoginManager : Java.Lang.Object
    {
        /// <summary>Stand-in only: the account the user signs in with; null: the user cancels the sign-in.</summary>
        public static string FacebookAccount { get; set; }

        public static LoginManager Instance { get; } = new LoginManager();

        internal static string SignedIn { get; private set; }
        IFacebookCallback callback;

        internal static void Post(Action action) => new Handler(Looper.MainLooper).Post(action);

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) { this.callback = callback; }

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            string account = FacebookAccount;
            var c = callback;
            Post(() =>
            {
                if (account == null) { c?.OnCancel(); return; }
                byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(account.Trim().ToLowerInvariant()));
                string userId = (BitConverter.ToUInt64(hash, 0) % 1000000000000000UL).ToString();
                SignedIn = account;
                AccessToken.CurrentAccessToken = new AccessToken("fb-token-" + userId, userId, new List<string>(permissions));
                c?.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
            });
        }

        public void LogOut() { SignedIn = null; AccessToken.CurrentAccessToken = null; }
    }
}
