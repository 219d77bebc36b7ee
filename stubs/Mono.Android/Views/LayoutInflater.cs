// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds view trees from the app's
// Resources/layout/<name>.xml, found beside the app's assembly; ids come from the app's Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Inflate reads a layout's XML file. Create then builds each element by reflection, with
    /// ViewTypes finding the class and Construct calling a constructor. AddChildren recurses,
    /// splicing merge elements and merge-rooted includes into the parent. Unlike Android, which
    /// reads compiled binary XML, every call here loads and parses the file again.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = AppResources.LoadXml("layout", resource);
            var top = xml.Root;
            if (top.Name.LocalName == "merge")
            {
                // Only a null root is refused here. Android also throws when attachToRoot is
                // false, while this stub still adds the children to root.
                if (root == null) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(top, root);
                return root;
            }
            var view = Create(top, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        View Create(XElement e, ViewGroup parent)
        {
            string name = e.Name.LocalName;
            if (name == "view") name = (string)e.Attribute("class");
            if (name == "include")
            {
                // Only the include's id and visibility carry over here. Android also lets an
                // include's layout_width and layout_height replace the included view's layout
                // parameters.
                var inc = Inflate(AppResources.RefId((string)e.Attribute("layout")), null, false);
                var incId = (string)e.Attribute(AndroidNs + "id");
                if (incId != null) inc.Id = AppResources.RefId(incId);
                if ((string)e.Attribute(AndroidNs + "visibility") is string iv) inc.Visibility = Visibility(iv);
                return inc;
            }
            var attrs = new XmlAttributeSet(e);
            if (name == "fragment")
            {
                var cls = attrs.Get("class") ?? attrs.Get("name");
                var ftype = ViewTypes.Resolve(cls, typeof(object)) ?? throw new InflateException("Binary XML file: Error inflating class fragment " + cls);
                var fid = AppResources.RefId(attrs.Get("id"));
                var fview = (FragmentFactory ?? throw new InflateException("No fragment support for " + cls))(Context, ftype, fid);
                if (fview.Id == 0) fview.Id = fid;
                fview.LayoutParameters = parent?.GenerateLayoutParams(attrs);
                return fview;
            }
            var type = ViewTypes.Resolve(name, typeof(View)) ?? throw new InflateException("Binary XML file: Error inflating class " + name);
            var view = ViewTypes.Construct(type, Context, attrs);
            // With no parent, Android sets no layout parameters and ignores the element's layout_
            // attributes. This stub builds them from layout_width and layout_height instead.
            view.LayoutParameters = parent?.GenerateLayoutParams(attrs) ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.Size(attrs.Get("layout_width")), ViewGroup.LayoutParams.Size(attrs.Get("layout_height")));
            Apply(view, attrs);
            if (view is ViewGroup g) AddChildren(e, g);
            return view;
        }

        void AddChildren(XElement e, ViewGroup parent)
        {
            foreach (var c in e.Elements())
            {
                // requestFocus is skipped here, while Android gives focus to the enclosing view.
                if (c.Name.LocalName == "requestFocus") continue;
                if (c.Name.LocalName == "merge") { AddChildren(c, parent); continue; }
                if (c.Name.LocalName == "include" && AppResources.LoadXml("layout", AppResources.RefId((string)c.Attribute("layout"))).Root.Name.LocalName == "merge")
                {
                    Inflate(AppResources.RefId((string)c.Attribute("layout")), parent, true);
                    continue;
                }
                parent.AddView(Create(c, parent));
            }
        }

        /// <summary>
        /// Stand-in: makes the fragment a layout's &lt;fragment&gt; element names (context, fragment
        /// class, id) part of the activity and answers its view; set by the fragment stand-in.
        /// </summary>
        public static Func<Context, Type, int, View> FragmentFactory { get; set; }

        static ViewStates Visibility(string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        static void Apply(View view, XmlAttributeSet a)
        {
            if (a.Get("id") is string id) view.Id = AppResources.RefId(id);
            if (a.Get("visibility") is string vis) view.Visibility = Visibility(vis);
            if (a.Get("enabled") == "false") view.Enabled = false;
            view.ApplyXml(a);
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>Attributes of one layout element, by local name (android:, app: and unprefixed alike).</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public XmlAttributeSet(XElement e)
        {
            foreach (var a in e.Attributes())
                if (!a.IsNamespaceDeclaration) values.TryAdd(a.Name.LocalName, a.Value);
        }
        public string Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        public string Text(string name) => values.TryGetValue(name, out var v) ? AppResources.Text(v) : null;
        public bool Flag(string name) => Get(name) == "true";
        /// <summary>
        /// Attributes are keyed by local name only, so android:text and app:text share one entry
        /// and the first one written wins. The namespace argument is ignored, unlike Android, where
        /// it selects the attribute.
        /// </summary>
        public string GetAttributeValue(string ns, string name) => Get(name);
    }

    /// <summary>Maps element names of layouts to view types.</summary>
    internal static class ViewTypes
    {
        static readonly Dictionary<(string, Type), Type> cache = new Dictionary<(string, Type), Type>();
        /// <summary>
        /// ViewStub, SurfaceView and TextureView resolve to a plain View here rather than to their
        /// own Android classes.
        /// </summary>
        static readonly Dictionary<string, string> shortNames = new Dictionary<string, string>
        {
            ["View"] = "Android.Views.View", ["ViewStub"] = "Android.Views.View", ["SurfaceView"] = "Android.Views.View", ["TextureView"] = "Android.Views.View",
        };

        /// <summary>The type an element (or fragment class) name stands for, deriving from baseType.</summary>
        public static Type Resolve(string name, Type baseType)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (cache)
            {
                if (cache.TryGetValue((name, baseType), out var t)) return t;
                t = Find(name, baseType);
                if (t != null) cache[(name, baseType)] = t;
                return t;
            }
        }

        static bool loaded;

        static Type Find(string name, Type baseType)
        {
            if (!loaded)
            {
                // Views named only in layouts may come from assemblies the app has not touched yet.
                loaded = true;
                foreach (var r in AppResources.AppAssembly.GetReferencedAssemblies())
                    try { Assembly.Load(r); } catch (System.IO.IOException) { }
            }
            if (!name.Contains('.'))
                return Lookup(shortNames.TryGetValue(name, out var full) ? full : "Android.Widget." + name, baseType) ?? Lookup("Android.Views." + name, baseType) ?? Lookup("Android.Webkit." + name, baseType);
            var parts = name.Split('.');
            var pascal = string.Join(".", parts.Take(parts.Length - 1).Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1))) + "." + parts[parts.Length - 1];
            return Lookup(name, baseType) ?? Lookup(pascal, baseType) ?? (pascal.StartsWith("Com.Google.") ? Lookup(pascal.Substring(11), baseType) : null) ?? BySimpleName(parts[parts.Length - 1], baseType);
        }

        static Type Lookup(string fullName, Type baseType)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                if (asm.GetType(fullName, false) is Type t && baseType.IsAssignableFrom(t)) return t;
            return null;
        }

        static Type BySimpleName(string name, Type baseType)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(x => x != null).ToArray(); }
                var t = types.FirstOrDefault(x => x.Name == name && baseType.IsAssignableFrom(x));
                if (t != null) return t;
            }
            return null;
        }

        public static View Construct(Type type, Context context, IAttributeSet attrs)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            // Android requires the (Context, IAttributeSet) constructor. This stub falls back to a
            // (Context) one, which then gets no attributes.
            var two = type.GetConstructor(all, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            try
            {
                if (two != null) return (View)two.Invoke(new object[] { context, attrs });
                var one = type.GetConstructor(all, null, new[] { typeof(Context) }, null) ?? throw new InflateException("Binary XML file: Error inflating class " + type.FullName);
                return (View)one.Invoke(new object[] { context });
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }
    }

    /// <summary>The app's generated Resource class (found through its ResourceDesigner attribute) and its files.</summary>
    public static class AppResources
    {
        static Type designer;
        static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        static Dictionary<string, string> strings;

        static Type Designer
        {
            get
            {
                if (designer != null) return designer;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    foreach (var a in asm.GetCustomAttributes<Android.Runtime.ResourceDesignerAttribute>())
                        if (a.IsApplication && asm.GetType(a.FullName) is Type t) return designer = t;
                throw new InvalidOperationException("No assembly with [ResourceDesigner(IsApplication = true)] is loaded");
            }
        }

        internal static Assembly AppAssembly => Designer.Assembly;

        /// <summary>Folder that holds the app's Resources/ (beside the app's assembly).</summary>
        public static string ResourcesFolder => Path.Combine(Path.GetDirectoryName(Designer.Assembly.Location), "Resources");

        static void Load(string kind)
        {
            if (names.ContainsKey(kind)) return;
            var n = new Dictionary<int, string>();
            var i = new Dictionary<string, int>();
            var cls = Designer.GetNestedType(char.ToUpperInvariant(kind[0]) + kind.Substring(1));
            if (cls != null)
                foreach (var f in cls.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int v = (int)f.GetValue(null);
                    n.TryAdd(v, f.Name);
                    i[f.Name] = v;
                }
            names[kind] = n;
            ids[kind] = i;
        }

        /// <summary>Name of a resource id of a kind ("id", "layout", "menu", "string"...), or null.</summary>
        public static string Name(string kind, int id)
        {
            lock (names) { Load(kind); return names[kind].TryGetValue(id, out var s) ? s : null; }
        }

        /// <summary>Value of Resource.Kind.name, or 0 when there is none.</summary>
        public static int Id(string kind, string name)
        {
            lock (names) { Load(kind); return ids[kind].TryGetValue(name, out var v) ? v : 0; }
        }

        /// <summary>"@+id/x", "@id/x", "@layout/x" ... to its Resource value (0 for "@android:...").</summary>
        internal static int RefId(string reference)
        {
            if (string.IsNullOrEmpty(reference)) return 0;
            var r = reference.TrimStart('@').Replace("+", "");
            var slash = r.IndexOf('/');
            var kind = r.Substring(0, slash);
            var name = r.Substring(slash + 1);
            // Framework references such as @android:id/list give 0 here, where Android resolves
            // them to android.R ids.
            return kind.StartsWith("android:") ? 0 : Id(kind, name);
        }

        internal static XDocument LoadXml(string kind, int id)
        {
            var name = Name(kind, id) ?? throw new InflateException($"Resource ID #0x{id:x} is no {kind}");
            var file = Path.Combine(ResourcesFolder, kind, name + ".xml");
            // When kind/name.xml is missing, the first name.xml under any folder whose name starts
            // with the kind is used, with none of Android's configuration matching.
            if (!File.Exists(file)) file = Directory.GetFiles(ResourcesFolder, name + ".xml", SearchOption.AllDirectories).FirstOrDefault(f => Path.GetFileName(Path.GetDirectoryName(f)).StartsWith(kind)) ?? file;
            return XDocument.Load(file);
        }

        /// <summary>The file of a resource id of the first kind that has it (e.g. "drawable", "mipmap"), or null.</summary>
        internal static string FileOf(int id, params string[] kinds)
        {
            foreach (var kind in kinds)
                if (Name(kind, id) is string name && Directory.Exists(ResourcesFolder))
                    foreach (var dir in Directory.GetDirectories(ResourcesFolder, kind + "*"))
                        if (Directory.GetFiles(dir, name + ".*").FirstOrDefault() is string f) return f;
            return null;
        }

        /// <summary>Text of a layout attribute: "@string/x" from Resources/values/strings.xml, else as written.</summary>
        internal static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/")) return value?.Replace("\\n", "\n").Replace("\\'", "'");
            lock (names)
            {
                if (strings == null)
                {
                    strings = new Dictionary<string, string>();
                    var dir = Path.Combine(ResourcesFolder, "values");
                    if (Directory.Exists(dir))
                        foreach (var f in Directory.GetFiles(dir, "*.xml"))
                            foreach (var s in XDocument.Load(f).Root.Elements("string"))
                                strings[(string)s.Attribute("name")] = s.Value;
                }
                return strings.TryGetValue(value.Substring(8), out var t) ? Text(t) : value;
            }
        }
    }
}
