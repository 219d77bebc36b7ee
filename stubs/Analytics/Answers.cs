// Stand-in for the Answers kit (Fabric binding, namespace AnswersKit): events are only counted
// by name in memory; nothing is sent.
using System.Collections.Generic;

namespace AnswersKit
{
    public class Answers
    {
        public static Answers Instance { get; } = new Answers();

        public readonly Dictionary<string, int> Counts = new Dictionary<string, int>();

        void Count(string eventName) { lock (Counts) Counts[eventName] = Counts.TryGetValue(eventName, out int n) ? n + 1 : 1; }

        /// <summary>
        /// Success, prices, currency and custom attributes are dropped here; the real Answers kit
        /// sends them with events.
        /// </summary>
        public void LogLogin(string method, bool success, IDictionary<string, string> customAttributes = null) => Count("Login " + method);
        public void LogSignUp(string method, bool success, IDictionary<string, string> customAttributes = null) => Count("SignUp " + method);
        public void LogCustom(string eventName, IDictionary<string, string> customAttributes = null) => Count(eventName);
        public void LogStartCheckout(decimal totalPrice, string currency, int itemCount) => Count("StartCheckout");
        public void LogPurchase(decimal itemPrice, string currency, bool success, string itemName, string itemType) => Count("Purchase " + itemName);
    }
}
