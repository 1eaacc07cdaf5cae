// The device's input, one command a line, settling before and after each:
// tap ID, type ID TEXT, pick N, link ID URL, fullscreen ID, back, show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android;
using Android.Views;
using Android.Webkit;
using Android.Widget;

public static class Commands
{
    static View focused;

    public static void Run(string line)
    {
        Device.Settle();
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string name = words.Length > 1 ? words[1] : null, rest = words.Length > 2 ? words[2] : string.Empty;
        switch (words.FirstOrDefault())
        {
            case null: break;
            case "tap": Find<View>(name, true)?.PerformClick(); break;
            case "type":
                if (Find<TextView>(name, false) is TextView field)
                {
                    if (focused != null) focused.HasFocus = false;
                    focused = field;
                    field.HasFocus = true;
                    field.Text = rest;
                }
                break;
            case "pick": Pick(name); break;
            case "link": Find<WebView>(name, false)?.FollowLink(rest); break;
            case "fullscreen":
                if (Find<WebView>(name, false) is WebView web)
                    web.ChromeClient?.OnShowCustomView(new View { Context = web.Context }, new Callback());
                break;
            case "back": Device.Back(); break;
            case "show": Show(); break;
            default: Device.Print("unknown command: " + line.Trim()); break;
        }
        Device.Settle();
    }

    /// <summary>The view with that id on screen (the open drop-down first), or null with the reason printed.</summary>
    static T Find<T>(string name, bool tap) where T : View
    {
        int? id = name == null ? null : Device.ResourceValue("Id", name);
        View view = id == null ? null : Roots().Select(root => root.Find(id.Value)).FirstOrDefault(v => v != null);
        string why = id == null ? "unknown id" : view == null ? "not on this screen" : !Shown(view) ? "hidden"
            : tap && !view.Enabled ? "disabled" : !(view is T) ? "not a " + typeof(T).Name : null;
        if (why != null) Device.Print(why + ": " + name);
        return why == null ? (T)view : null;
    }

    static IEnumerable<View> Roots()
    {
        if (Device.Popup != null && Device.Popup.IsShowing) yield return Device.Popup.ContentView;
        if (Device.Current?.ContentView != null) yield return Device.Current.ContentView;
    }

    static bool Shown(View view) => view == null || view.Visibility == ViewStates.Visible && Shown(view.Parent);

    static IEnumerable<View> All(View view) =>
        new[] { view }.Concat(view is ViewGroup group ? group.Children.SelectMany(All) : Enumerable.Empty<View>());

    static ListView OpenList() =>
        Device.Popup != null && Device.Popup.IsShowing ? All(Device.Popup.ContentView).OfType<ListView>().FirstOrDefault() : null;

    static void Pick(string row)
    {
        ListView list = OpenList();
        if (list == null) Device.Print("no drop-down is open");
        else if (!int.TryParse(row, out int n) || n < 0 || n >= list.RowCount) Device.Print("no row " + row);
        else list.PerformItemClick(n);
    }

    static void Show()
    {
        if (Device.Current?.ContentView != null) Show(Device.Current.ContentView, 0);
        if (OpenList() is ListView list)
        {
            Device.Print("drop-down:");
            for (int i = 0; i < list.RowCount; i++)
                Device.Print("  " + i + " " + All(list.Adapter.GetView(i, null, list)).OfType<TextView>().FirstOrDefault()?.Text);
        }
    }

    static void Show(View view, int depth)
    {
        if (view.Visibility != ViewStates.Visible) return;
        string name = Device.ResourceName("Id", view.Id);
        if (name != null) Device.Print(new string(' ', 2 * depth++) + view.GetType().Name + " " + name + State(view));
        if (view is ViewGroup group) foreach (View child in group.Children) Show(child, depth);
    }

    static string State(View view)
    {
        var state = new StringBuilder();
        if (view is WebView web)
            state.Append(" " + (web.Url ?? "(blank)") + " \"" + WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(web.Html ?? "", "<[^>]*>", " "), @"\s+", " ").Trim()) + "\"");
        if (view is TextView text)
        {
            if (!string.IsNullOrEmpty(text.Text)) state.Append(" text \"" + text.Text + "\"");
            if (!string.IsNullOrEmpty(text.Hint)) state.Append(" hint \"" + text.Hint + "\"" + (text.HintTextColor is { } color ? " " + color.Name : ""));
        }
        if (view is ImageView image && image.Image != null) state.Append(" image " + image.Image);
        if (view.LayoutParameters.Width > 0) state.Append(" width " + view.LayoutParameters.Width);
        if (view.LayoutParameters is RelativeLayout.LayoutParams margins) state.Append(" margins " + string.Join(",", margins.Margins));
        if (!view.Enabled) state.Append(" disabled");
        return state.ToString();
    }

    /// <summary>The callback handed with a full-screen view; it reports when the app hides it.</summary>
    sealed class Callback : WebChromeClient.ICustomViewCallback
    {
        public void OnCustomViewHidden() => Device.Print("custom view hidden");
    }
}
