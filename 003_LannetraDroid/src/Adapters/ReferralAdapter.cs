/*
 * Lists a user's referrals, one row per entry with the referee's email and a status label. The
 * status value picks a fixed French label and a text color. Each row is filled from the caller's
 * list, held by reference, on every GetView call.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using DrariZo.Models.DTO;
using System.Collections.Generic;

namespace LanneTra.Droid.Adapters
{
    [Activity(Label = "ReferralAdapter")]
    public class ReferralAdapter : BaseAdapter<ReferralDTO>
    {
        private List<ReferralDTO> _referrals;
        private Activity _context;

        public ReferralAdapter(Activity context, List<ReferralDTO> referrals)
        {
            _referrals = referrals;
            _context = context;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count => _referrals.Count;

        /// <summary>
        /// The indexer and GetView both read the list at the same position, with no shift.
        /// </summary>
        public override ReferralDTO this[int position] => _referrals[position];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _referrals[position];

            // The row is inflated with no parent, so the inflater ignores layout parameters on the
            // row's root element.
            View view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_referral, null);

            // Two faces are used: light for the email and regular for the status.
            Typeface regularTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface lightTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            TextView refereeEmailTextView = view.FindViewById<TextView>(Resource.Id.refereeEmailReferralEditText);
            TextView statusTextView = view.FindViewById<TextView>(Resource.Id.statusTextView);
            refereeEmailTextView.Typeface = lightTypeface;
            statusTextView.Typeface = regularTypeface;

         
            refereeEmailTextView.Text = item.RefereeEmail;
            // Each handled status sets its label and its color together, so the two always match.
            // Referred, Registered and Activated map to "En attente", "Inscrit" and "Activé".
            switch (item.Status)
            {
                case DrariZo.Models.Enums.ReferralStatus.Referred:
                    {
                        statusTextView.Text = "En attente";
                        statusTextView.SetTextColor(Color.ParseColor("#BABABA"));
                        break;
                    }
                case DrariZo.Models.Enums.ReferralStatus.Registered:
                    {
                        statusTextView.Text = "Inscrit";
                        statusTextView.SetTextColor(Color.ParseColor("#EAC267"));
                        break;
                    }
                case DrariZo.Models.Enums.ReferralStatus.Activated:
                    {
                        statusTextView.Text = "Activé";
                        statusTextView.SetTextColor(Color.ParseColor("#55BA51"));
                        break;
                    }
            }

            return view;
        }

    }
}
