/*
 * Hosts a Google Maps SupportMapFragment as a child fragment and draws either the route or the
 * current position on it. OnCreateView inflates the layout, adds the map fragment if it is missing
 * and requests the map asynchronously. When OnMapReadyClass reports the map, the fragment stores
 * it and draws any preloaded points. The constructor's mode flags decide which activity type the
 * host is cast to, and InstanciateMap uses that same choice to look up the map fragment.
 * UpdateMapRoad appends a point and redraws the whole route, while SetPosition clears the map and
 * shows a single marker. Before the map is ready, both methods build their data but draw nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using LanneTra.Droid.Activities;
using DrariZo.Models.DTO;
using System.Collections.Generic;
using Android.Graphics;
using CrashlyticsKit;

namespace LanneTra.Droid.Fragments
{
    public class MapTrackingFragment : Fragment
    {
        private SupportMapFragment _mapFragment;
        /// <summary>
        /// This field is static, so all instances share it. Each OnCreateView overwrites it, and if
        /// inflation throws, the view from the previous inflation is returned.
        /// </summary>
        private static View _view;
        /// <summary>
        /// Null until the map-ready callback runs; the drawing methods check it before touching the
        /// map.
        /// </summary>
        private GoogleMap _map;
        private TrackingActivity _trackingActivity;
        private FreeRunSummaryActivity _summaryActivity;
        private StressTestSummaryActivity _stressSummaryActivity;
        private DetailHistory _detailHistory;
        /// <summary>
        /// The mode flags are checked in a fixed order: summary, then stress summary, then history,
        /// otherwise live tracking. Only the first flag that is true takes effect.
        /// </summary>
        private bool _isStressSummary;
        private bool _isSummary;
        private bool _isHistory;
        private List<LocationPointDTO> _locationPoints;

        public MapTrackingFragment()
        {
            if (_locationPoints == null)
            {
                _locationPoints = new List<LocationPointDTO>();
            }
        }

        /// <summary>
        /// A null list is replaced by an empty one so that UpdateMapRoad can add to it.
        /// </summary>
        public MapTrackingFragment(bool isSummary = false, bool isStressSummary = false, List<LocationPointDTO> locationPoints = null, bool isHistory = false)
        {
            _isSummary = isSummary;
            _isStressSummary = isStressSummary;
            _locationPoints = locationPoints;
            _isHistory = isHistory;

            if (_locationPoints == null)
            {
                _locationPoints = new List<LocationPointDTO>();
            }
        }

        /// <summary>
        /// This replaces the list reference; the next UpdateMapRoad call draws from the new list.
        /// </summary>
        public void SetLocationPoints(List<LocationPointDTO> locationPoints)
        {
            _locationPoints = locationPoints;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Any inflation exception is swallowed and the stored view is returned unchanged.
            try
            {
                _view = inflater.Inflate(Resource.Layout.MapTracking, container, false);
            }
            catch (Exception)
            {
                // ignored
            }

            try
            {
                FragmentManager fm = ChildFragmentManager;
                // The map fragment is looked up in the child manager and created only when absent,
                // so an existing child map is reused rather than duplicated.
                SupportMapFragment mapFragment = (SupportMapFragment)fm.FindFragmentById(Resource.Id.mapTrackingFragment);
                if (mapFragment == null)
                {
                    mapFragment = SupportMapFragment.NewInstance();
                    fm.BeginTransaction().Replace(Resource.Id.mapTrackingFragment, mapFragment).Commit();
                }

                OnMapReadyClass onMapReady = new OnMapReadyClass();
                // Passing null to UpdateMapRoad redraws the points that are already loaded without
                // adding one.
                onMapReady.MapReadyAction += (googleMap) =>
                {
                    _map = googleMap;
                    _map.UiSettings.SetAllGesturesEnabled(true);

                            // Si la liste n'est pas vide, instanciate le parcours
                            if (_locationPoints != null && _locationPoints.Any())
                    {
                        UpdateMapRoad(null);
                    }
                };

                mapFragment.GetMapAsync(onMapReady);

                // If the host is a different activity type, the cast throws; the empty catch below
                // absorbs it and leaves that field null.
                if (_isSummary)
                {
                    _summaryActivity = (FreeRunSummaryActivity)Activity;
                }
                else if (_isStressSummary)
                {
                    _stressSummaryActivity = (StressTestSummaryActivity)Activity;
                }
                else if (_isHistory)
                {
                    _detailHistory = (DetailHistory)Activity;
                }
                else
                {
                    _trackingActivity = (TrackingActivity)Activity;
                }
            }
            catch
            {
            }

            return _view;
        }

        // Affichage de la route parcourue par l'utilisateur 
        public void UpdateMapRoad(LocationPointDTO locationPoint)
        {
            // A null point skips the append, so the existing route is redrawn as it stands.
            if (locationPoint != null)
            {
                _locationPoints.Add(locationPoint);
            }

            if (_locationPoints != null)
            {
                if (_locationPoints.Any())
                {
                    LatLng location = null;
                    List<LatLng> locationList = new List<LatLng>();
                    LatLngBounds.Builder builder = new LatLngBounds.Builder();

                    foreach (LocationPointDTO item in _locationPoints)
                    {
                        // Filtered coordinates are used unless LatitudeKalman is exactly 0. For
                        // example, a point with LatitudeKalman 0 and Latitude 48.5 is plotted at
                        // its raw latitude and longitude.
                        if (item.LatitudeKalman == 0)
                        {
                            location = new LatLng(item.Latitude, item.Longitude);
                        }
                        else
                        {
                            location = new LatLng(item.LatitudeKalman, item.LongitudeKalman);
                        }

                        locationList.Add(location);
                        builder.Include(location);
                    }

                    // The camera is fitted to the bounds of all points, with 100 pixels of
                    // padding.
                    CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(builder.Build(), 100);
                 
                    PolylineOptions polyLine = new PolylineOptions();
                    foreach (LatLng item in locationList)
                    {
                        polyLine.Add(item);
                    }

                    // Each call adds another polyline for the full route; earlier ones remain
                    // until the map is cleared, which SetPosition does.
                    polyLine.InvokeColor(Color.ParseColor("#F44336"));

                    if (_map != null)
                    {
                        _map.AddPolyline(polyLine);
                        _map.MoveCamera(cu);
                    }
                }
            }
        }

        // En fonction de la location, le récupère pour afficher la position de l'utilisateur
        public void SetPosition(Android.Locations.Location locationPoint)
        {
            try
            {
                // A null location throws here, and the exception is recorded by the catch below.
                LatLng latLngPoint = new LatLng(locationPoint.Latitude, locationPoint.Longitude);

                CameraPosition.Builder cpb = CameraPosition.InvokeBuilder();
                cpb.Target(latLngPoint);
                cpb.Zoom(20);
                CameraUpdate cu = CameraUpdateFactory.NewCameraPosition(cpb.Build());

                // On créer notre marker & on le place sur la Map
                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(latLngPoint);

                if (_map != null)
                {
                    // Clear removes everything on the map, including route polylines, so only the
                    // new marker remains.
                    _map.Clear();
                    _map.AddMarker(marker);
                    _map.MoveCamera(cu);
                    _map.UiSettings.CompassEnabled = false;
                }
            }
            catch (Exception ex)
            {
                Crashlytics.Instance.RecordException(ex);
            }
        }

        /// <summary>
        /// This contains no await and runs synchronously. It uses the activity field set by the
        /// mode in OnCreateView, so it throws NullReferenceException if that field stayed null.
        /// Once the map exists, all gestures are disabled.
        /// </summary>
        public async Task InstanciateMap()
        {
            if (_isSummary)
            {
                _mapFragment = (SupportMapFragment)_summaryActivity.SupportFragmentManager.FindFragmentById(Resource.Id.mapTrackingFragment);
            } else if (_isStressSummary) {
                _mapFragment = (SupportMapFragment)_stressSummaryActivity.SupportFragmentManager.FindFragmentById(Resource.Id.mapTrackingFragment);
            } else if (_isHistory)
             {
                _mapFragment = (SupportMapFragment)_detailHistory.SupportFragmentManager.FindFragmentById(Resource.Id.mapTrackingFragment);
            } else {
                _mapFragment = (SupportMapFragment)_trackingActivity.SupportFragmentManager.FindFragmentById(Resource.Id.mapTrackingFragment);
            }

            try
            {
                if (_map != null)
                {
                    _map.UiSettings.SetAllGesturesEnabled(false);
                }
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Bridges the Java IOnMapReadyCallback to a C# event; it extends Java.Lang.Object so it can be
    /// passed to GetMapAsync.
    /// </summary>
    public class OnMapReadyClass : Java.Lang.Object, IOnMapReadyCallback
    {
        public GoogleMap Map { get; private set; }

        public event Action<GoogleMap> MapReadyAction;

        public void OnMapReady(GoogleMap googleMap)
        {
            Map = googleMap;
            // With no subscribers, the map is only stored in Map.
            if (MapReadyAction != null)
            {
                MapReadyAction(Map);
            }
        }
    }


}
