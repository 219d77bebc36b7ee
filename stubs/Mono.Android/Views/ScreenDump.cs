// Stand-in only (no Android counterpart): how the phone stand-in sees and touches the screen.
// Describes the visible view tree as text, finds views by id name and acts on them as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Widget;

namespace Android.Views
{
    public static class ScreenDump
    {
        static readonly HashSet<Activity> pendingLayout = new HashSet<Activity>();

        // After a content view is set, one layout pass runs on the UI thread: the options menu is
        // built and the views' GlobalLayout listeners are told.
        internal static void ScheduleLayout(Activity a)
        {
            if (!pendingLayout.Add(a)) return;
            Android.OS.Looper.MainLooper.Post(() =>
            {
                pendingLayout.Remove(a);
                _ = a.OptionsMenu;
                foreach (var v in Visible(a.Decor)) v.TreeObserver?.DispatchGlobalLayout();
            });
        }

        static IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            foreach (var c in v.DumpChildren)
                foreach (var d in Visible(c)) yield return d;
        }

        /// <summary>The roots the user sees in an activity: its shown popups (topmost first), then its content.</summary>
        public static IEnumerable<View> Roots(Activity activity) =>
            PopupWindow.Shown.Where(p => p.Anchor?.RootView == activity.Decor).Reverse().Select(p => p.Frame).Append(activity.Decor);

        /// <summary>Popups, content and options menu of an activity, one view a line.</summary>
        public static string Describe(Activity activity)
        {
            var sb = new StringBuilder();
            foreach (var root in Roots(activity))
            {
                if (root != activity.Decor) sb.AppendLine("popup:");
                Describe(root, sb, 1);
            }
            var menu = activity.OptionsMenu.Describe("  ");
            if (menu.Length > 0) sb.AppendLine("options menu:").AppendLine(menu);
            return sb.ToString().TrimEnd();
        }

        /// <summary>The visible views under root: "#id Type state", list items as "[n]".</summary>
        public static string Describe(View root)
        {
            var sb = new StringBuilder();
            Describe(root, sb, 0);
            return sb.ToString().TrimEnd();
        }

        static void Describe(View v, StringBuilder sb, int depth)
        {
            if (v.Visibility != ViewStates.Visible || v.Alpha == 0) return; // a see-through view is not seen
            var id = AppResources.Name("id", v.Id);
            var state = v.DumpState;
            bool line = id != null || state != null;
            if (line)
            {
                sb.Append(' ', depth * 2).Append(id != null ? "#" + id + " " : "").Append(v.GetType().Name);
                if (state != null) sb.Append(' ').Append(state);
                if (!v.Enabled) sb.Append(" [disabled]");
                sb.AppendLine();
                depth++;
            }
            var items = v.DumpItems;
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    sb.Append(' ', depth * 2).Append('[').Append(i).AppendLine("]");
                    Describe(items[i], sb, depth + 1);
                }
                return;
            }
            foreach (var c in v.DumpChildren) Describe(c, sb, depth);
        }

        /// <summary>
        /// The first visible view with the id name under the activity's roots; "a/b" looks for b
        /// under a, "list[2]/b" for b in item 2 of list; null if none.
        /// </summary>
        public static View Find(Activity activity, string path) => Roots(activity).Select(r => Find(r, path)).FirstOrDefault(v => v != null);

        public static View Find(View root, string path)
        {
            View at = root;
            foreach (var seg in path.Split('/'))
            {
                int n = -1;
                var name = seg;
                int b = seg.IndexOf('[');
                if (b > 0 && seg.EndsWith("]") && int.TryParse(seg.Substring(b + 1, seg.Length - b - 2), out n)) name = seg.Substring(0, b);
                at = Visible(at).FirstOrDefault(v => AppResources.Name("id", v.Id) == name);
                if (at == null) return null;
                if (n >= 0)
                {
                    var items = at.DumpItems;
                    if (items == null || n >= items.Count) return null;
                    at = items[n];
                }
            }
            return at;
        }

        /// <summary>
        /// A tap, as Android routes it: the nearest clickable view from the one tapped up takes it
        /// (and acts only if enabled); a list row that is not clickable gives the list's item click.
        /// </summary>
        public static bool Tap(View view) => Touch(view, false);

        /// <summary>A long press, routed like a tap (long click, or the list's item long click).</summary>
        public static bool LongTap(View view) => Touch(view, true);

        static bool Touch(View view, bool longPress)
        {
            for (var v = view; v != null; v = v.ParentGroup)
            {
                if (longPress ? v.LongClickable : v.Clickable) return v.Enabled && (longPress ? v.PerformLongClick() : v.PerformClick());
                if (v.ParentGroup is AdapterView list)
                {
                    int at = list.DumpItems.IndexOf(v);
                    return longPress ? list.PerformItemLongClick(v, at) : list.PerformItemClick(v, at);
                }
            }
            return false;
        }

        /// <summary>Types text into a text field, replacing what it held.</summary>
        public static bool Type(View view, string text)
        {
            if (view is not EditText e || !e.Enabled) return false;
            e.Text = text;
            return true;
        }

        /// <summary>Clicks item n of a list, or selects page/tab/item n of a pager, tab bar or recycler view.</summary>
        public static bool Item(View view, int n) => view.Enabled && view.DeviceItem(n);

        /// <summary>Sets a picker (number, or date as yyyy-MM-dd), seek bar, switch or check box (true/false).</summary>
        public static bool Pick(View view, string value) => view.Enabled && view.DevicePick(value);

        /// <summary>Pulls a refresh layout from "top" or "bottom".</summary>
        public static bool Pull(View view, string direction) => view.DevicePull(direction);

        /// <summary>Drags row `from` of a list onto row `to`: a long press on it, a move over the other row, a lift.</summary>
        public static bool Drag(View view, int from, int to)
        {
            if (view is not AbsListView list || !list.Enabled || from < 0 || to < 0 || to >= list.DumpItems.Count || from >= list.DumpItems.Count || !LongTap(list.DumpItems[from])) return false;
            int y = list.DumpItems.Take(to).Sum(r => Math.Max(1, r.Height));
            list.OnTouchEvent(new MotionEvent(MotionEventActions.Move, 0, y));
            list.OnTouchEvent(new MotionEvent(MotionEventActions.Up, 0, y));
            return true;
        }

        /// <summary>
        /// Chooses a menu item by id name, number or title: from the options menu, else from a
        /// visible toolbar's or navigation view's menu ("home" is a toolbar's navigation button).
        /// </summary>
        public static bool Menu(Activity activity, string key)
        {
            var item = activity.OptionsMenu.Find(key);
            if (item != null) { if (!activity.OnOptionsItemSelected(item)) activity.FragmentItemSelected(item); return true; }
            return Roots(activity).SelectMany(Visible).Any(v => v.DeviceMenu(key));
        }
    }
}
