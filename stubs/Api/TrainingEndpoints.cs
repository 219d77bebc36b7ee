// Replacement of the app's backend web service: activities and the coaching plan.
using System;
using System.Collections.Generic;
using System.Linq;
using DrariZo.Models.DTO;
using Microsoft.AspNetCore.Builder;

namespace LanneTra.Api
{
    public static partial class ApiServer
    {
        static void MapTraining(WebApplication app, ApiStore s)
        {
            foreach (var path in new[] { "api/activities/sendactivity", "api/activities", "api/coachingplan/SendTrainingActivity", "api/coachingplan/SendOnDemandTestActivity" })
                On(app, s, "POST", path, c => s.AddActivity(c.User, c.Read<ActivityDTO>()));
            On(app, s, "GET", "api/activities/getactivitiesids", c => c.User.Activities.Select(a => a.Id).ToList());
            // The ids are those the app holds; it gets the others of the six months it keeps.
            On(app, s, "GET", "api/activities/getarrayofactivities", c =>
            {
                var held = c.Http.Request.Query["ids"].Select(v => int.TryParse(v, out int id) ? id : 0).ToList();
                return c.User.Activities.Where(a => !held.Contains(a.Id) && a.StartTime >= DateTime.Now.AddMonths(-6)).ToList();
            });
            // The month of activities before the date (from the newest older one, so a month without any is skipped).
            On(app, s, "GET", "api/activities/GetActivitiesFromDate", c =>
            {
                long.TryParse(c.Query("fromDateTicks"), out long ticks);
                var older = c.User.Activities.Where(a => a.StartTime.Ticks < ticks).ToList();
                return older.Count == 0 ? older : older.Where(a => a.StartTime > older.Max(o => o.StartTime).AddMonths(-1)).ToList();
            });
            On(app, s, "POST", "api/activities/removeready", c => s.RemoveActivities(c.User, c.Read<List<int>>()));
            On(app, s, "GET", "api/activities/GetTrainingCount", c => c.User.Activities.Count(a => a.TrainingId != 0));

            On(app, s, "POST", "api/planinitialization/generateplan", c =>
            {
                s.GeneratePlan(c.User, c.Read<CoachingPlanRequirementsDTO>());
                return null;
            });
            On(app, s, "POST", "api/planinitialization/generatebeginnerplan", c =>
            {
                c.User.BeginnerPlanRequest = c.Body;
                return null;
            });
            foreach (var path in new[] { "api/coachingplan/GetCurrentSubCycle", "api/coachingplan/GetCurrentSubCycleV2" })
                On(app, s, "GET", path, c => (object)ApiStore.SubCycle(c.User) ?? Reply.NotFound("No coaching plan."));
            On(app, s, "DELETE", "api/coachingplan/disablecoachingplan/{id:int}", c =>
            {
                if (c.User.Plan?.Id.ToString() != (string)c.Http.Request.RouteValues["id"]) return Reply.NotFound("No such coaching plan.");
                c.User.Plan = null;
                return null;
            });
            On(app, s, "GET", "api/coachingplan/GetCurrentPerformancePredictionV2", c => (object)ApiStore.Prediction(c.User) ?? Reply.NotFound("No test to predict from."));
        }
    }
}
