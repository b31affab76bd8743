// Stand-in for Mono.Android (Android.Views.View): a view that keeps its state (id, visibility, enabled,
// tag, layout params, background, position) and raises Click through PerformClick as a tap does.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        private ViewStates _visibility = ViewStates.Visible;
        private ViewTreeObserver _viewTreeObserver;

        public View(Context context)
        {
            Context = context;
            Id = NoId;
            Enabled = true;
            SoundEffectsEnabled = true;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyle)
            : this(context)
        {
            if (attrs != null)
            {
                ReadAttributes(attrs);
            }
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Id = NoId;
            Enabled = true;
            SoundEffectsEnabled = true;
        }

        public event EventHandler Click;

        public Context Context { get; private set; }

        public virtual int Id { get; set; }

        public virtual ViewStates Visibility
        {
            get { return _visibility; }
            set { _visibility = value; }
        }

        public virtual bool Enabled { get; set; }

        public virtual bool Clickable { get; set; }

        public virtual bool SoundEffectsEnabled { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Drawable Background { get; set; }

        /// <summary>The parent view group, or null while not attached.</summary>
        public IViewParent Parent { get; internal set; }

        public bool IsInEditMode
        {
            get { return false; }
        }

        public Java.Lang.Object WindowToken
        {
            // Gives the view itself even when it is not attached, where Android gives null for a
            // view outside a window.
            get { return this; }
        }

        public ViewTreeObserver ViewTreeObserver
        {
            get
            {
                if (_viewTreeObserver == null)
                {
                    _viewTreeObserver = new ViewTreeObserver();
                }
                return _viewTreeObserver;
            }
        }

        #region Layout

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width
        {
            get { return Right - Left; }
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingBottom { get; private set; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The measure specs are ignored: a positive width or height from the layout params is
            // used, else 0, while Android's default takes the size from the specs.
            var layoutParams = LayoutParameters;
            var width = layoutParams != null && layoutParams.Width > 0 ? layoutParams.Width : 0;
            var height = layoutParams != null && layoutParams.Height > 0 ? layoutParams.Height : 0;
            SetMeasuredDimension(width, height);
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            var oldWidth = Width;
            var oldHeight = Height;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            // OnSizeChanged runs whenever an edge moves, even if width and height stay the same;
            // Android calls it only on a size change.
            if (changed)
            {
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            }
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        public void GetLocationOnScreen(int[] location)
        {
            var x = 0;
            var y = 0;
            View view = this;
            while (view != null)
            {
                x += view.Left;
                y += view.Top;
                view = view.Parent as View;
            }
            location[0] = x;
            location[1] = y;
        }

        public virtual void Invalidate()
        {
        }

        #endregion

        #region Background

        public void SetBackgroundDrawable(Drawable drawable)
        {
            Background = drawable;
        }

        #endregion

        #region Click and UI thread

        /// <summary>Raises Click as a tap does; only when the view is enabled.</summary>
        public virtual bool PerformClick()
        {
            // A disabled view gives false here; Android's performClick still calls the listener of
            // a disabled view and also plays the click sound.
            if (!Enabled || Click == null)
            {
                return false;
            }
            Click(this, EventArgs.Empty);
            return true;
        }

        public bool HasOnClickListeners
        {
            get { return Click != null; }
        }

        public bool Post(Action action)
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
            return true;
        }

        #endregion

        #region Find

        public View FindViewById(int id)
        {
            if (id == NoId)
            {
                return null;
            }
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        #endregion

        #region Attributes

        private void ReadAttributes(IAttributeSet attrs)
        {
            // Only id, visibility, enabled, clickable and tag are read; other android: attributes
            // such as background and padding are ignored.
            var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "id");
            if (id != null)
            {
                Id = XmlAttributeSet.ResolveResourceId(Context, id, "id");
            }
            var visibility = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "visibility");
            if (visibility == "invisible")
            {
                Visibility = ViewStates.Invisible;
            }
            else if (visibility == "gone")
            {
                Visibility = ViewStates.Gone;
            }
            Enabled = attrs.GetAttributeBooleanValue(XmlAttributeSet.AndroidNamespace, "enabled", true);
            Clickable = attrs.GetAttributeBooleanValue(XmlAttributeSet.AndroidNamespace, "clickable", false);
            var tag = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "tag");
            if (tag != null)
            {
                Tag = tag;
            }
        }

        #endregion
    }
}
