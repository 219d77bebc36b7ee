// Replacement of the app's backend web service: the state it keeps (accounts, tokens, activities,
// plans, fit points, referrals), saved as JSON to a file when one is named.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;

namespace LanneTra.Api
{
    public class Account
    {
        /// <summary>Id, Email, RegistrationDate and the fields the user edits; the rest is computed by View.</summary>
        public UserDTO Profile { get; set; }
        public string Salt { get; set; }
        public string PasswordHash { get; set; }
        public List<string> Tokens { get; set; } = new List<string>();
        /// <summary>External logins as "provider/key".</summary>
        public List<string> Logins { get; set; } = new List<string>();
        public byte[] Picture { get; set; }
        public List<ActivityDTO> Activities { get; set; } = new List<ActivityDTO>();
        public Plan Plan { get; set; }
        /// <summary>The requirements (and test results) of the last plan generated.</summary>
        public CoachingPlanRequirementsDTO LastRequirements { get; set; }
        public string BeginnerPlanRequest { get; set; }
        public List<string> Referred { get; set; } = new List<string>();
        public List<FitEntry> Fits { get; set; } = new List<FitEntry>();
        public int Steps { get; set; }
        public List<SubscriptionDTO> Subscriptions { get; set; } = new List<SubscriptionDTO>();
    }

    public class FitEntry
    {
        public DateTime Date { get; set; }
        public int Points { get; set; }
    }

    public class Plan
    {
        public int Id { get; set; }
        public DateTime StartsOn { get; set; }
        public CoachingPlanGoal Goal { get; set; }
        /// <summary>Every week of the plan, numbered from 1.</summary>
        public List<TrainingDTO> Trainings { get; set; }
        public List<ExercisePropertiesDTO> Properties { get; set; }
        /// <summary>How many weeks of its first month come before the plan's start.</summary>
        public int WeeksBefore { get; set; }
    }

    public partial class ApiStore
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public int LastId { get; set; }
        string _file;

        /// <summary>The provider's user an external access token belongs to. The provider here (the Facebook
        /// stand-in) issues "fb-token-" + user id, so the user is read from the token.</summary>
        public static string ExternalKey(string provider, string token) =>
            token != null && token.StartsWith("fb-token-") ? token.Substring(9) : token;

        public static ApiStore Open(string file)
        {
            var store = !string.IsNullOrEmpty(file) && File.Exists(file) ? JsonConvert.DeserializeObject<ApiStore>(File.ReadAllText(file)) : new ApiStore();
            store._file = string.IsNullOrEmpty(file) ? null : file;
            return store;
        }

        public void Save()
        {
            if (_file == null) return;
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_file)));
                File.WriteAllText(_file + ".tmp", JsonConvert.SerializeObject(this));
                File.Move(_file + ".tmp", _file, true);
            }
        }

        /// <summary>Gives the user a paid subscription. Only tests call this: no purchase path of the server does.</summary>
        public void GiveSubscription(string email, SubscriptionType type, int days)
        {
            lock (this)
            {
                ByEmail(email).Subscriptions.Add(new SubscriptionDTO { Id = NextId(), SubscriptionType = type, StartsOn = DateTime.Now, EndsOn = DateTime.Now.AddDays(days), SubscriptionStatus = SubscriptionStatus.Active, SubcriptionLabel = type.ToString() });
                Save();
            }
        }

        public int NextId() => ++LastId;

        public Account ByToken(string token) => token == null ? null : Accounts.FirstOrDefault(a => a.Tokens.Contains(token));
        public Account ByEmail(string email) => Accounts.FirstOrDefault(a => string.Equals(a.Profile.Email, email, StringComparison.OrdinalIgnoreCase));
        public Account ByLogin(string provider, string key) => Accounts.FirstOrDefault(a => a.Logins.Contains(provider + "/" + key, StringComparer.OrdinalIgnoreCase));

        public static bool IsEmail(string text) => text != null && Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public Account Create(string email, string password, DevicePlatform device, string appVersion, string idiom, string osVersion, string deviceModel)
        {
            var account = new Account { Profile = new UserDTO { Id = Guid.NewGuid().ToString(), Email = email, RegistrationDate = DateTime.Now, Device = device, AppVersion = appVersion, Idiom = idiom, OSVersion = osVersion, DeviceModel = deviceModel } };
            if (password != null)
            {
                account.Salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
                account.PasswordHash = Hash(password, account.Salt);
            }
            Accounts.Add(account);
            return account;
        }

        public Account Login(string email, string password)
        {
            var account = ByEmail(email);
            return account?.PasswordHash != null && account.PasswordHash == Hash(password ?? "", account.Salt) ? account : null;
        }

        static string Hash(string password, string salt) =>
            Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password, Convert.FromBase64String(salt), 10000, HashAlgorithmName.SHA256, 32));

        public string NewToken(Account account)
        {
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
            account.Tokens.Add(token);
            Save(); // a GET (obtainlocalaccesstoken) issues tokens too, and GETs are not saved otherwise
            return token;
        }

        /// <summary>The profile as the server answers it, with the computed fields filled in.</summary>
        public UserDTO View(Account account, string baseUrl)
        {
            var user = Clone(account.Profile);
            user.TotalFitPoints = FitsOf(account, null);
            user.FitRank = RankOf(user.TotalFitPoints);
            user.HasCoachingPlan = account.Plan != null;
            user.Subscriptions = Clone(account.Subscriptions);
            var month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            user.CurrentMonthDistance = account.Activities.Where(a => a.StartTime >= month).Sum(a => a.TotalDistance);
            user.ProfilePictureUri = account.Picture == null ? null : baseUrl + "api/account/picture/" + user.Id;
            user.ProfilePictureBytes = null;
            return user;
        }

        /// <summary>Takes the fields a user may edit, and the picture when one is sent.</summary>
        public void Edit(Account account, UserDTO user)
        {
            var p = account.Profile;
            p.LastName = user.LastName; p.FirstName = user.FirstName; p.PublicUsername = user.PublicUsername;
            p.Birthday = user.Birthday; p.Gender = user.Gender; p.Height = user.Height; p.Weight = user.Weight;
            p.RestingHeartRate = user.RestingHeartRate; p.VMA = user.VMA;
            p.Device = user.Device; p.AppVersion = user.AppVersion; p.Idiom = user.Idiom; p.OSVersion = user.OSVersion; p.DeviceModel = user.DeviceModel;
            p.BMI = p.Height > 0 ? Math.Round(p.Weight / Math.Pow(p.Height / 100.0, 2), 1) : 0;
            if (user.ProfilePictureBytes != null && user.ProfilePictureBytes.Length > 0) account.Picture = user.ProfilePictureBytes;
        }

        /// <summary>Stores an activity (a new one gets an Id and its fit points; one already stored is replaced)
        /// and marks the plan's training it belongs to as done.</summary>
        public ActivityDTO AddActivity(Account account, ActivityDTO activity)
        {
            var stored = activity.Id != 0 ? account.Activities.FirstOrDefault(a => a.Id == activity.Id) : null;
            activity.UserId = account.Profile.Id;
            activity.IsSynced = true;
            if (stored != null)
            {
                activity.SessionFitPoints = stored.SessionFitPoints;
                account.Activities[account.Activities.IndexOf(stored)] = activity;
            }
            else
            {
                activity.Id = NextId();
                activity.SessionFitPoints = FitsFor(account, activity);
                account.Activities.Add(activity);
                Award(account, activity.SessionFitPoints);
            }
            var training = account.Plan?.Trainings.FirstOrDefault(t => activity.TrainingId != 0 && t.Id == activity.TrainingId);
            if (training != null)
            {
                training.IsDone = true;
                training.ActivityId = activity.Id;
            }
            return activity;
        }

        /// <summary>Deletes the user's activities among ids and answers the ids it did not delete (those of other users).
        /// An id no one holds is already gone.</summary>
        public List<int> RemoveActivities(Account account, List<int> ids)
        {
            account.Activities.RemoveAll(a => ids.Contains(a.Id));
            return ids.Where(id => Accounts.Any(a => a.Activities.Any(x => x.Id == id))).ToList();
        }

        public static T Clone<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
    }
}
