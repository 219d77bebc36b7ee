/*
 * Declares an asynchronous contract for remote calls: authentication and registration, including
 * external providers, activity upload and sync, plan generation, subscriptions, ranks and
 * community rankings. Most members take a token string on each call, and several return raw
 * strings rather than DTOs.
 */
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LanneTra.BLL.Requests
{
    public interface IApiRequests
    {
        /// <summary>
        /// The token-taking members receive their token as a parameter, separately from this
        /// settable property.
        /// </summary>
        string AccessToken { get; set; }
        Task<string> AuthenticateAsync(AuthenticationDTO userToAuthenticate);
        Task RegisterAsync(RegisterDTO userToRegister);
        /// <summary>
        /// Takes an already serialized JSON string, which JsonManager.ObjectToStringJson can
        /// produce, whereas SendTrainingActivity takes the ActivityDTO itself.
        /// </summary>
        Task<ActivityDTO> SendActivityAsync(string activityJsonString, string token);
        Task<string> CheckExistingUserAsync(string token);
        Task<string> GetFitsRankAsync(string token);
        Task<string> GetFitRanksVersionAsync(string token);
        Task<string> GetFitsDistributionAsync(string token);
        Task<string> GetBonusFitsDistributionAsync(string token);
        Task<UserDTO> GetUserProfileAsync(string token);
        Task<UserDTO> EditUserProfileAsync(UserDTO userToModify, string token);
        Task<SubCycleDTO> RequestGeneratedPlanAsync(string token);
        Task<SubCycleDTO> RequestGeneratedPlanV2Async(string token);

        Task GeneratePlanAsync(string token, CoachingPlanRequirementsDTO requirement);
        Task<ActivityDTO> SendTrainingActivity(ActivityDTO training, string token);
        /// <summary>
        /// The integer list parameter named guids selects the activities, while
        /// SyncActivitiesFromDateAsync selects them by a date instead.
        /// </summary>
        Task<List<ActivityDTO>> SyncActivitiesAsync(string token, List<int> guids);
        Task<List<ActivityDTO>> SyncActivitiesFromDateAsync(string token,System.DateTime date);
        Task DeletePlanAsync(string token, int id);
        Task<List<int>> SendActivitiesIdsForDeleteAsync(string token, List<int> ids);
        Task<List<int>> GetActivitiesIdsFromApiAsync(string token);
        Task VerifyTransactionAsync(string token, AppleTransactionReceiptDTO receipt);
        Task<bool> SubscribeWithStripe(string stripeTokenId, SubscriptionType subscriptionType, string token);
        Task<PerformancePredictionDTO> RequestPerformancePredictionAsyncV2(string token);
        Task<ActivityDTO> SendOnDemandTestActivity(string activityJsonString, string token);
        Task<IEnumerable<ExternalLoginDTO>> GetExternalLoginProviders();
        Task<string> LoginExternalUserAsync(string provider, string externalAccessToken);
        Task RegisterExternal(Lannetra.Models.RegisterExternalModel model);
        Task<string> RegisterExternalUser(FacebookLoginDTO model);
        Task ActivateThreeMonthTrialAsync(string token);
        Task<bool> CheckUserLoginAsync(string provider, string providerKey);
        Task GenerateBeginnerPlanAsync(string json, string token);
        Task CheckAppleSubscription(string token);
        Task UpdateStepsFits(int steps, string token);
        Task<List<CommunityUserDTO>> GetCurrentMonthCommunityRanking(string token);
        Task<List<CommunityUserDTO>> GetGlobalCommunityRanking(string token);
    }
}
