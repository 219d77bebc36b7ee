/*
 * Lists the laps of a finished session, newest first. The lap list arrives through the
 * constructor. OnCreateView swaps a missing list for an empty one, sorts it by StartTime in
 * descending order and binds it to the ListView through LapAdapter. It also sets the localized
 * duration header, using the culture from CultureInfoManager.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using DrariZo.Models.DTO;
using System.Threading;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.Linq;
using LanneTra.Droid.Adapters;

namespace LanneTra.Droid.Fragments
{
    public class LapSummaryFragment : Fragment
    {
        private ListView _lapListView;
        private LapAdapter _lapListAdapter;
        private List<LapDTO> _lapList;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// _lapList stays null here, and OnCreateView turns that into an empty list, so the screen
        /// shows no rows.
        /// </summary>
        public LapSummaryFragment()
        {
            // empty for default constructor
        }

        public LapSummaryFragment(List<LapDTO> lapList)
        {
            _lapList = lapList;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With attachToRoot false, the container supplies layout parameters but the view is
            // not added to it here.
            var view = inflater.Inflate(Resource.Layout.LapSummary, container, false);

            _resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager manager = new CultureInfoManager();
            _cultureInfo = manager.DetermineCulture(_cultureInfo);

            _lapListView = view.FindViewById<ListView>(Resource.Id.LapSummaryFragmentList);



            if (_lapList == null)
            {
                _lapList = new List<LapDTO>();
            }

            // ToList builds a new list, so _lapList stops referring to the caller's list. For
            // example, laps starting at 10:00, 10:05 and 10:10 are listed 10:10 first.
            _lapList = _lapList.OrderByDescending(o => o.StartTime).ToList();

            _lapListAdapter = new LapAdapter(Activity, _lapList, true);

            _lapListView.Adapter = _lapListAdapter;


            TextView durationLabel = view.FindViewById<TextView>(Resource.Id.summaryDuration);
            // The label is localized each time the view is created, with the culture chosen above.
            durationLabel.Text = _resourceManager.GetString("app-summary-duration", _cultureInfo);

            return view;
        }


    }


}
