// Stand-in for Google Play services Maps (Android.Gms.Maps, .Model): no map can be drawn here, so
// the map keeps what the app puts on it (route lines, markers, camera, style, settings) for a
// screen dump to show. The map fragments hand out their map on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();
        public static SupportMapFragment NewInstance() => new SupportMapFragment();
        public void GetMapAsync(IOnMapReadyCallback callback) => new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(map));
        // The map's own view: nothing is drawn on it, the screen dump tells what the map holds.
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState) => new MapView(Context, map);

        sealed class MapView : Android.Views.View
        {
            readonly GoogleMap map;
            public MapView(Context context, GoogleMap map) : base(context) { this.map = map; }
            public override string DumpState => $"map: {map.Polylines.Count} line(s), last of {map.Polylines.LastOrDefault()?.Points.Count ?? 0} points, {map.Markers.Count} marker(s)";
        }
    }

    /// <summary>
    /// This has no GetMapAsync, unlike the real MapFragment, so only SupportMapFragment can hand
    /// out a map here.
    /// </summary>
    public class MapFragment : Android.App.Fragment { }

    public sealed class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool AllGesturesEnabled { get; private set; } = true;
        public void SetAllGesturesEnabled(bool enabled) { AllGesturesEnabled = enabled; }
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public UiSettings UiSettings { get; } = new UiSettings();
        public List<PolylineOptions> Polylines { get; } = new List<PolylineOptions>();
        public List<MarkerOptions> Markers { get; } = new List<MarkerOptions>();
        public CameraUpdate Camera { get; private set; }
        public MapStyleOptions Style { get; private set; }
        public bool MyLocationEnabled { get; set; }
        public int[] Padding { get; private set; } = new int[4];

        /// <summary>
        /// This returns nothing, and the same is true of AddMarker. The real methods return
        /// Polyline and Marker objects that the app can change or remove later.
        /// </summary>
        public void AddPolyline(PolylineOptions options) => Polylines.Add(options);
        public void AddMarker(MarkerOptions options) => Markers.Add(options);
        public void Clear() { Polylines.Clear(); Markers.Clear(); }
        public void MoveCamera(CameraUpdate update) { Camera = update; }
        /// <summary>
        /// This takes effect at once with no animation and no completion callback.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) { Camera = update; }
        /// <summary>
        /// This always reports success. The real map returns false when the style cannot be parsed.
        /// </summary>
        public bool SetMapStyle(MapStyleOptions style) { Style = style; return true; }
        public void SetPadding(int left, int top, int right, int bottom) { Padding = new[] { left, top, right, bottom }; }
    }

    /// <summary>Where the camera goes: a target and zoom, or bounds to fit with a padding.</summary>
    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float? zoom, LatLngBounds bounds, int padding) { Target = target; Zoom = zoom; Bounds = bounds; Padding = padding; }
        public LatLng Target { get; }
        public float? Zoom { get; }
        public LatLngBounds Bounds { get; }
        public int Padding { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(latLng, null, null, 0);
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom, null, 0);
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(null, null, bounds, padding);
        public static CameraUpdate NewCameraPosition(CameraPosition position) => new CameraUpdate(position.Target, position.Zoom, null, 0);
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public sealed class LatLngBounds : Java.Lang.Object
    {
        LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();
            public Builder Include(LatLng point) { points.Add(point); return this; }
            public LatLngBounds Build()
            {
                // The real builder throws IllegalStateException here with this same message.
                if (points.Count == 0) throw new InvalidOperationException("no included points");
                // Longitude is taken as a plain min and max, with no wrap across 180°. For points
                // at 170 and -170, this gives southwest -170 and northeast 170, a 340° span. The
                // real builder picks the shorter 20° span across the antimeridian.
                return new LatLngBounds(new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)),
                    new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude)));
            }
        }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        CameraPosition(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        public LatLng Target { get; }
        public float Zoom { get; }
        public static Builder InvokeBuilder() => new Builder();

        public sealed class Builder : Java.Lang.Object
        {
            LatLng target;
            float zoom;
            public Builder Target(LatLng location) { target = location; return this; }
            public Builder Zoom(float value) { zoom = value; return this; }
            public CameraPosition Build() => new CameraPosition(target, zoom);
        }
    }

    public sealed class PolylineOptions : Java.Lang.Object
    {
        public List<LatLng> Points { get; } = new List<LatLng>();
        public int Color { get; private set; } = unchecked((int)0xff000000);
        public float Width { get; private set; } = 10;
        public PolylineOptions Add(LatLng point) { Points.Add(point); return this; }
        public PolylineOptions InvokeColor(int color) { Color = color; return this; }
        public PolylineOptions InvokeWidth(float width) { Width = width; return this; }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
    }

    public sealed class MapStyleOptions : Java.Lang.Object
    {
        MapStyleOptions(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
        public static MapStyleOptions LoadRawResourceStyle(Context context, int resourceId) => new MapStyleOptions(resourceId);
    }
}
