/*
 * Carries a user's profile as a whole. It covers identity and registration date, body measures,
 * resting heart rate and VMA, device and app details, fit points and rank, and coaching-plan and
 * subscription state. It also holds business and team names and a logging level.
 */
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class UserDTO
    { 
        public DateTime RegistrationDate { get; set; }
        public string Id { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public DateTime Birthday { get; set; }
        public string Email { get; set; }
        public Gender Gender { get; set; }    
        public string ProfilePictureUri { get; set; }
        /// <summary>
        /// ProfilePictureBytes sits beside ProfilePictureUri, so a picture can travel as raw bytes,
        /// as a reference, or both.
        /// </summary>
        public byte[] ProfilePictureBytes { get; set; }
        public int Height { get; set; }
        public int Weight { get; set; }
        /// <summary>
        /// BMI is a stored value; this class does not compute it from Height and Weight.
        /// </summary>
        public double BMI { get; set; }
        public double RestingHeartRate { get; set; }
        public double VMA { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string DeviceModel { get; set; }
        public string OSVersion { get; set; }
        public double CurrentMonthDistance { get; set; }
        /// <summary>
        /// Roles and Subscriptions have no initializer and stay null until assigned.
        /// </summary>
        public List<string> Roles { get; set; }
        public int TotalFitPoints { get; set; }
        public FitRank FitRank { get; set; }
        public bool HasCoachingPlan { get; set; } 
        public int AllowedCoachingPlansLeft { get; set; }
        public List<SubscriptionDTO> Subscriptions { get; set; }
        public DevicePlatform Device { get; set; }
        public string PublicUsername { get; set; }

        public string BusinessName { get; set; }
        public string BusinessTeamName { get; set; }
        public BugFenderLogging BugFenderLogging { get; set; }
    }
}
