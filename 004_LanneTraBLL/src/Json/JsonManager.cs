/*
 * Static wrappers over Newtonsoft.Json: one serializes any object to a JSON string, and the other
 * parses a JSON string into an ActivityDTO.
 */
using System.Linq;
using DrariZo.Models.DTO;
using DrariZo.Models;
using Newtonsoft.Json;

namespace LanneTra.BLL.Json
{
    public class JsonManager
    {

        /// <summary>
        /// create a serialized string from any object
        /// </summary>
        public static string ObjectToStringJson(object objectToSerialize)
        {
            return JsonConvert.SerializeObject(objectToSerialize);
        }

        public static ActivityDTO ActivityStringJsonToActivityObject(string stringToDeserialize)
        {
            return JsonConvert.DeserializeObject<ActivityDTO>(stringToDeserialize);
        }
    }
}
