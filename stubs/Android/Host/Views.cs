// Stand-in for Android.Views/Android.Widget/Android.Content.Res of the Android OS: a view tree with ids, inflated from the package's layout XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
    // The package's resources: ids from its generated Resource class, files from its embedded Resources/ folder.
    public class Resources
    {
        readonly Assembly package;
        readonly Type resource;

        public Resources(Assembly package)
        {
            this.package = package;
            resource = package.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // defPackage is ignored and name must be the bare entry name; Android also resolves a
            // full "package:type/entry" name, and both give 0 when nothing matches.
            var f = resource?.GetNestedType(char.ToUpper(defType[0]) + defType.Substring(1))?.GetField(name);
            return f == null ? 0 : (int)f.GetValue(null);
        }

        internal (string type, string name) Name(int id)
        {
            foreach (var t in resource?.GetNestedTypes() ?? Type.EmptyTypes)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(int) && (int)f.GetValue(null) == id)
                        return (t.Name.ToLowerInvariant(), f.Name);
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public Stream OpenRawResource(int id)
        {
            var (type, name) = Name(id);
            var file = package.GetManifestResourceNames().FirstOrDefault(n => n.StartsWith(type + "/" + name + ".") || n == type + "/" + name);
            return (file == null ? null : package.GetManifestResourceStream(file)) ?? throw new NotFoundException("File res/" + type + "/" + name + " not found");
        }

        /// <summary>
        /// The stream is opened only so that a missing file throws NotFoundException; unlike
        /// Android, the image is never decoded, so the Drawable carries just the id.
        /// </summary>
        public Drawable GetDrawable(int id) { OpenRawResource(id).Dispose(); return new Drawable { ResourceId = id }; }

        public class NotFoundException : Exception { public NotFoundException(string m) : base(m) { } }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public Drawable Background { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public ViewGroup Parent { get; internal set; }

        public event EventHandler Click;
        public bool PerformClick() { Click?.Invoke(this, EventArgs.Empty); return Click != null; }

        public T FindViewById<T>(int id) where T : View => Find(id) as T;

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => children[index];
        public void AddView(View child) { children.Add(child); child.Parent = this; }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater
    {
        readonly Context context;

        public LayoutInflater(Context context) { this.context = context; }

        // Builds the views of a layout file; view tags become ViewGroups except the widgets known here.
        public View Inflate(int resource, ViewGroup root)
        {
            var res = context.Resources;
            using var stream = res.OpenRawResource(resource);
            var view = Create(XElement.Load(stream), res);
            // Returns the inflated view even when root is given; Android's Inflate(int, ViewGroup)
            // attaches the view and returns root instead.
            root?.AddView(view);
            return view;
        }

        View Create(XElement e, Content.Res.Resources res)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            View view = e.Name.LocalName switch
            {
                "ImageButton" => new Widget.ImageButton(context),
                "ImageView" => new Widget.ImageView(context),
                _ => new ViewGroup(context),
            };
            var id = (string)e.Attribute(android + "id");
            if (id != null)
                view.Id = res.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", null);
            foreach (var child in e.Elements())
                ((ViewGroup)view).AddView(Create(child, res));
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    internal static class NamespaceMarker { }
}

namespace Android.Text.Style
{
    internal static class NamespaceMarker { }
}

namespace Android.Widget
{
    using Android.Views;

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public Drawable Drawable { get; private set; }
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context) { }
    }
}
