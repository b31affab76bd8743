/*
 * MvvmCross linear layout that takes its look from XML and its click behaviour from bindings. The
 * constructor first reads a rounded-corner string into corner radii. It then looks up a named
 * style and turns it into a state-list background with pressed, normal and disabled shapes that
 * share those radii. A click executes the bound ClickCommand with DataContext as its parameter.
 * Layout ignores the base arrangement and gives every child an equal-width column across the full
 * height.
 */
using Android.Content;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.Views;
using Android.Util;
using System.Windows.Input;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Android.Runtime.Register ("albevan.common.droid.ui.controls.MvxLinearLayoutX")]
    public class MvxLinearLayoutX : MvxLinearLayout
    {
        private Cirrious.MvvmCross.ViewModels.MvxCommand _clickCommand;
        private float[] _roundedCorners;

        /// <summary>
        /// In the layout designer, edit mode returns at once, so no attributes are read and no
        /// click handler is attached.
        /// </summary>
        public MvxLinearLayoutX(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (IsInEditMode) return;

            var attr = Context.ObtainStyledAttributes(attrs, Resource.Styleable.LayoutX);
            var roundedCornerString = attr.GetString(Resource.Styleable.LayoutX_round_corners);
            // The corner radii must be set before ApplyStyle runs, because every state drawable
            // copies them.
            _roundedCorners = LayoutHelper.GetCornerRadii(roundedCornerString);
            attr.Recycle();

            var styledAttrs = this.Context.ObtainStyledAttributes(attrs, Resource.Styleable.XStyled);
            this.ApplyStyle(styledAttrs);
            styledAttrs.Recycle();
            this.Click += (sender, args) =>
            {
                // The command runs only when both ClickCommand and DataContext are non-null; a tap
                // with either missing does nothing.
                if (this.ClickCommand != null && this.DataContext != null)
                    ClickCommand.Execute(DataContext);
            };

        }
        /// <summary>
        /// This constructor reads no attributes and attaches no click handler, so _roundedCorners
        /// stays null for any style set later through Style.
        /// </summary>
        public MvxLinearLayoutX(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs, adapter)  {        }

        /// <summary>
        /// Write-only, so a binding can restyle the layout after construction.
        /// </summary>
        public XStyle Style
        {
            set { this.ApplyStyle(value); }
        }
        public ICommand ClickCommand { get; set; }
        public object DataContext { get; set; }

        /// <summary>
        /// A null style leaves the current background unchanged. Strokes are 1 pixel wide.
        /// BorderColor_Pressed is applied after BorderColor, so it replaces only the pressed
        /// border.
        /// </summary>
        private void ApplyStyle(XStyle style)
        {
            if (style != null)
            {
                var drawableStateList = new Android.Graphics.Drawables.StateListDrawable();

                var pressedStateGradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                pressedStateGradientDrawable.SetColor(style.Background_Pressed.GetColor());
                pressedStateGradientDrawable.SetCornerRadii(_roundedCorners);

                var normalStateGradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                normalStateGradientDrawable.SetColor(style.Background.GetColor());
                normalStateGradientDrawable.SetCornerRadii(_roundedCorners);

                var disabledStateGradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                disabledStateGradientDrawable.SetColor(style.Background_Disabled.GetColor());
                disabledStateGradientDrawable.SetCornerRadii(_roundedCorners);

                if (style.BorderColor != null)
                {
                    pressedStateGradientDrawable.SetStroke(1, style.BorderColor.GetColor());
                    normalStateGradientDrawable.SetStroke(1, style.BorderColor.GetColor());
                    disabledStateGradientDrawable.SetStroke(1, style.BorderColor.GetColor());
                }

                if (style.BorderColor_Pressed != null)
                {
                    pressedStateGradientDrawable.SetStroke(1, style.BorderColor_Pressed.GetColor());
                }

                // StateListDrawable uses the first state that matches. Pressed+enabled must come
                // before enabled, or the pressed shape would never show; the negated attribute
                // matches a disabled view.
                drawableStateList.AddState(new[] { Android.Resource.Attribute.StatePressed, Android.Resource.Attribute.StateEnabled }, pressedStateGradientDrawable);
                drawableStateList.AddState(new[] { Android.Resource.Attribute.StateEnabled }, normalStateGradientDrawable);
                drawableStateList.AddState(new[] { -Android.Resource.Attribute.StateEnabled }, disabledStateGradientDrawable);

                this.SetBackgroundDrawable(drawableStateList);

            }
        }

        private void ApplyStyle(Android.Content.Res.TypedArray styledAttrs)
        {
            // With no xstyle attribute, the background set by the base class stays as it is.
            var styleName = styledAttrs.GetString(Resource.Styleable.XStyled_xstyle);
            if (styleName != null)
            {
                var style = AppRes.Styles.GetStyle(styleName);
                this.ApplyStyle(style);
            }
        }

         protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);
			if (ChildCount == 0)
				return;
			// Integer division gives each child an equal share, and any remainder is left empty.
			// For example, width 302 with 3 children gives columns 0–100, 100–200 and 200–300.
			int width = (r - l) / ChildCount;

			for (int i = 0; i < ChildCount; i++)
			{
				var child = GetChildAt(i);
				child.Layout (width * (i), t, width * (i + 1), b);

                // The second Layout call is the one that takes effect. It uses parent-relative
                // coordinates, top 0 and height b - t.
                child.Layout (width * i, 0, width * (i + 1), b - t);
			}
		}
    }
}
