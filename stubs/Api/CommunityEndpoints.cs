// Replacement of the app's backend web service: fit point tables and rankings, referrals, business
// (a licence check that always refuses) and subscriptions (a store with no purchase: users stay unpaid).
using System;
using System.Linq;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Microsoft.AspNetCore.Builder;

namespace LanneTra.Api
{
    public static partial class ApiServer
    {
        static void MapCommunity(WebApplication app, ApiStore s)
        {
            On(app, s, "GET", "api/account/getfitranksversionv2", c => Reply.Plain(ApiStore.FitTablesVersion));
            On(app, s, "GET", "api/account/getfitpointsdistributions", c => ApiStore.Distribution());
            On(app, s, "GET", "api/account/getbonusfitpointsdistributions", c => ApiStore.Bonus());
            On(app, s, "GET", "api/account/getfitranks", c => ApiStore.Ranks());
            On(app, s, "GET", "api/account/getcommunityranking", c => s.Ranking(c.User, null));
            On(app, s, "GET", "api/account/getcurrentmonthfitranking", c => s.Ranking(c.User, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)));

            // A referee is referred, registered once an account has the address, activated once that account is paid
            // (ReferralStatus in its order).
            On(app, s, "GET", "api/referral/get", c => c.User.Referred.Select(email =>
            {
                var referee = s.ByEmail(email);
                bool paid = referee != null && referee.Subscriptions.Any(x => x.EndsOn >= DateTime.Now);
                return new ReferralDTO { RefereeEmail = email, Status = (ReferralStatus)(referee == null ? 0 : paid ? 2 : 1) };
            }).ToList());
            On(app, s, "POST", "api/referral/create", c =>
            {
                string email = c.Read<ReferralDTO>().RefereeEmail;
                if (!ApiStore.IsEmail(email) || s.ByEmail(email) != null || c.User.Referred.Contains(email, StringComparer.OrdinalIgnoreCase))
                    return Reply.Error(400, new { Message = "This address cannot be invited." });
                c.User.Referred.Add(email);
                return null;
            });

            // No licence code is valid: the licence check refuses (0 = not found), so no user has a business or teams.
            On(app, s, "GET", "api/account/verifybusinesslicense", c => Reply.Business(0), open: true);
            On(app, s, "POST", "api/business/setbusiness", c => Reply.Business(0));
            On(app, s, "GET", "api/business/getteams", c => null);
            On(app, s, "POST", "api/business/setteam", c => Reply.Business(0));
            On(app, s, "GET", "api/business/GetBusinessRanking", c => s.BusinessRanking(c.User));

            On(app, s, "POST", "api/subscriptions/subscribe", c => false);
            On(app, s, "POST", "api/subscriptions/verifytransaction", c => Reply.Error(400, new { Message = "No purchase found." }));
            On(app, s, "GET", "api/subscriptions/activatethreemonthtrial", c => Reply.Error(400, new { Message = "No trial can be activated." }));
            // Nothing in the store to bring the user's subscriptions up to date with.
            On(app, s, "GET", "api/subscriptions/checkapplesubscriptionstatus", c => null);
        }
    }
}
