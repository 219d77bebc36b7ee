/*
 * Estimates calories for an activity as weight times distance times a factor looked up from a
 * fixed table by average speed. Treadmill results are then cut to one third and indoor cycling to
 * two thirds.
 */
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System.Collections.Generic;
using System.Linq;

namespace LanneTra.BLL
{
   public class CaloriesRunCalculation
    {
        public CaloriesRunCalculation() { }

        public double CalculateCalories(ActivityDTO outdoorActivity,double weight)
        {
            //kcal/kg/km table
            var met = new Dictionary<double, double>();
            met.Add(6.3, 1.58);
            met.Add(7.5, 1.042);
            met.Add(8.7, 1.039);
            met.Add(9.9, 1.034);
            met.Add(11.1, 1.028);
            met.Add(12.3, 1.026);
            met.Add(13.5, 1.025);
            met.Add(14.7, 1.0275);
            met.Add(15.9, 1.029);
            met.Add(17.1, 1.035);
            met.Add(18.3, 1.039);
            met.Add(19.5, 1.044);
            met.Add(20.7, 1.047);
            met.Add(21.9, 1.055);
            met.Add(23.1, 1.06);
            met.Add(24, 1.06);

            //finding the speed on the table that is just below the average speed of our outdoor activity
            double closestSpeed;
            // Speeds at or below the first key use its row and speeds above the last use the last
            // row, so 5 uses 6.3 and 30 uses 24.
            if (outdoorActivity.AverageSpeed <= met.Keys.First())
            {
                closestSpeed = met.Keys.First();
            }
            else if (outdoorActivity.AverageSpeed > met.Keys.Last())
            {
                closestSpeed = met.Keys.Last();
            }
            else
            {
                // Keys must be strictly below the speed, so 10 picks 9.9 but exactly 9.9 picks
                // 8.7.
                closestSpeed = met.Keys.Where(k => k < outdoorActivity.AverageSpeed).Max();
            }

            var value = met[closestSpeed];

            // For example 70 kg over 10 km at 1.034 gives 723.8, about 241.3 on a treadmill.
            var calories = weight*outdoorActivity.TotalDistance*value;
            //a third of calories for treadmill and two thirds of calories for indoor cycling
            if (outdoorActivity.ActivityType == ActivityType.Treadmill)
            {
                return calories / 3 * 1;
            }
            else if (outdoorActivity.ActivityType == ActivityType.IndoorCycling)
            {
                return calories / 3 * 2;
            }
            else
            {
                return calories;
            }
            
        }
    }
}
