// Replacement of the app's backend web service: accounts, tokens, profiles and external logins.
using System.Collections.Generic;
using DrariZo.Models.DTO;
using Lannetra.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.WebUtilities;

namespace LanneTra.Api
{
    public static partial class ApiServer
    {
        static void MapAccount(WebApplication app, ApiStore s)
        {
            // Password grant; the answer is the bare token, which every caller sends back as its bearer token.
            On(app, s, "POST", "token", c =>
            {
                var form = QueryHelpers.ParseQuery(c.Body);
                if (form["grant_type"] != "password") return Reply.Error(400, new { error = "unsupported_grant_type" });
                var account = s.Login(form["username"], form["password"]);
                return account == null ? Reply.Error(400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." }) : Reply.Plain(s.NewToken(account));
            }, open: true);
            // Answers the teams of the new user's business (none: no business passes the licence check), so an empty body.
            On(app, s, "POST", "api/account/register", c => Register(c), open: true);
            On(app, s, "POST", "api/account", c => Register(c), open: true);
            On(app, s, "GET", "api/account/loginwithtoken", c => true);
            On(app, s, "GET", "api/account/getuser", c => s.View(c.User, c.Base));
            On(app, s, "PUT", "api/account", c =>
            {
                s.Edit(c.User, c.Read<UserDTO>());
                return s.View(c.User, c.Base);
            });
            On(app, s, "GET", "api/account/picture/{id}", c =>
            {
                var account = s.Accounts.Find(a => a.Profile.Id == (string)c.Http.Request.RouteValues["id"]);
                return account?.Picture == null ? Reply.NotFound("No picture.") : new Reply { Bytes = account.Picture, Type = "image/jpeg" };
            }, open: true);
            On(app, s, "POST", "api/account/updatestepsfits", c =>
            {
                int.TryParse(c.Query("stepsReached"), out int steps);
                s.AddSteps(c.User, steps);
                return null;
            });
            On(app, s, "GET", "api/account/checkuserlogin", c => s.ByLogin(c.Query("provider"), c.Query("providerkey")) != null, open: true);
            On(app, s, "POST", "api/account/RegisterFacebookUser", c =>
            {
                var model = c.Read<FacebookLoginDTO>();
                string key = ApiStore.ExternalKey(model.Provider, model.ExternalAccessToken);
                var error = s.ByLogin(model.Provider, key) != null ? "The external login is already registered."
                    : !ApiStore.IsEmail(model.UserName) ? "The user name is not a valid e-mail address."
                    : s.ByEmail(model.UserName) != null ? $"Name {model.UserName} is already taken." : null;
                if (error != null) return ModelError("model.UserName", error);
                var account = s.Create(model.UserName, null, model.Device, model.AppVersion, model.Idiom, model.OSVersion, model.DeviceModel);
                account.Logins.Add(model.Provider + "/" + key);
                return Reply.Plain(s.NewToken(account));
            }, open: true);
            On(app, s, "GET", "api/account/obtainlocalaccesstoken", c =>
            {
                var account = s.ByLogin(c.Query("provider"), ApiStore.ExternalKey(c.Query("provider"), c.Query("externalAccessToken")));
                return account == null ? Reply.Error(400, new { Message = "External user is not registered." })
                    : new Dictionary<string, string> { ["access_token"] = s.NewToken(account), ["token_type"] = "bearer", ["userName"] = account.Profile.Email };
            }, open: true);
            // The call carries no provider or key (the external cookie of a browser flow would), so it only creates the account.
            On(app, s, "POST", "api/account/RegisterExternal", c =>
            {
                var model = c.Read<RegisterExternalModel>();
                if (!ApiStore.IsEmail(model.Email) || s.ByEmail(model.Email) != null) return ModelError("model.Email", $"The e-mail address {model.Email} cannot be registered.");
                s.Create(model.Email, null, model.Device, model.AppVersion, model.Idiom, model.OSVersion, model.DeviceModel);
                return null;
            }, open: true);
            // No provider offers a browser login flow here.
            On(app, s, "GET", "api/account/ExternalLogins", c => new List<ExternalLoginDTO>(), open: true);
        }

        static Reply Register(Call c)
        {
            var r = c.Read<RegisterDTO>();
            var errors = new Dictionary<string, string[]>();
            if (!ApiStore.IsEmail(r.Email)) errors["model.Email"] = new[] { "The Email field is not a valid e-mail address." };
            else if (c.Store.ByEmail(r.Email) != null) errors["model.Email"] = new[] { $"Name {r.Email} is already taken." };
            if ((r.Password ?? "").Length < 6) errors["model.Password"] = new[] { "The Password must be at least 6 characters long." };
            else if (r.Password != r.ConfirmPassword) errors["model.ConfirmPassword"] = new[] { "The password and confirmation password do not match." };
            if (errors.Count > 0) return Reply.Error(400, new { Message = "The request is invalid.", ModelState = errors });
            c.Store.Create(r.Email, r.Password, r.Device, r.AppVersion, r.Idiom, r.OSVersion, r.DeviceModel);
            return null;
        }

        static Reply ModelError(string key, string message) =>
            Reply.Error(400, new { Message = "The request is invalid.", ModelState = new Dictionary<string, string[]> { [key] = new[] { message } } });
    }
}
