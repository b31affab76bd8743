/*
 * Composite control that inflates a two-button layout, configures each ButtonX from layout
 * attributes (label, top icon, enabled state) and re-raises the buttons' clicks as ClickLeftButton
 * and ClickRightButton. The inflated layout is added to this frame at the end of the constructor,
 * and the setter properties look the buttons up through this view, so they depend on that AddView
 * having run.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.TwoButtonsX")]
    public class TwoButtonsX : FrameLayout
    {
        /// <summary>
        /// Chains with null attributes, so no label or icon overrides are applied and both buttons
        /// end up enabled by the defaults.
        /// </summary>
        public TwoButtonsX(Context context)
            : this (context, null)
        {

        }

        #region Properties
        /// <summary>
        /// Raised with the clicked ButtonX as sender; nothing happens when no handler is attached.
        /// </summary>
        public event System.EventHandler ClickLeftButton;
        public event System.EventHandler ClickRightButton;
        IAttributeSet _attrs;

        /// <summary>
        /// Set-only; each write searches this view's hierarchy for the button again.
        /// </summary>
        public bool LeftButtonEnabled
        {
            set
            {
                var button = FindViewById<ButtonX>(Resource.Id.two_buttons_left_button);
                button.Enabled = value;
            }
        }

        public bool RightButtonEnabled
        {
            set
            {
                var button = FindViewById<ButtonX>(Resource.Id.two_buttons_right_button);
                button.Enabled = value;
            }
        }

        public string RightButtonText
        {
            set
            {
                var button = FindViewById<ButtonX>(Resource.Id.two_buttons_right_button);
                button.Text = value;
            }
        }

        public string LeftButtonText
        {
            set
            {
                var button = FindViewById<ButtonX>(Resource.Id.two_buttons_left_button);
                button.Text = value;
            }
        }



        #endregion

        public TwoButtonsX(Context context, IAttributeSet attrs): base(context, attrs)
        {
            _attrs = attrs;

            // Inflated without a parent, so the buttons are found on the inflated view here rather
            // than on this frame, which only gains them at AddView.
            var view = LayoutInflater.FromContext(context).Inflate(Resource.Layout.View_TwoButtonsX, null, false);

            
            var styledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XLabeled);

            var leftButton = view.FindViewById<ButtonX>(Resource.Id.two_buttons_left_button);
            var rightButton = view.FindViewById<ButtonX>(Resource.Id.two_buttons_right_button);

            // A missing attribute returns null and the button keeps the label from the layout.
            var leftButtonText = styledAttrs.GetString(Resource.Styleable.XLabeled_left_text);
            if (leftButtonText != null)
            {
                leftButton.Text = leftButtonText;
            }

            var rightButtonText = styledAttrs.GetString(Resource.Styleable.XLabeled_right_text);
            if (rightButtonText != null)
            {
                rightButton.Text = rightButtonText;
            }


            var iconsStyle = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XIcons);
            var leftIconName = iconsStyle.GetString(Resource.Styleable.XIcons_left_icon);
            // left icon
            if (!string.IsNullOrEmpty(leftIconName))
            {
                Drawable icon = AppResHelper.GetDrawable(leftIconName, true);
                // The icon goes in the top slot, above the label.
                leftButton.SetCompoundDrawablesWithIntrinsicBounds(null, icon, null, null);
            }

            var rightIconName = iconsStyle.GetString(Resource.Styleable.XIcons_right_icon);
            // right icon
            if (!string.IsNullOrEmpty(rightIconName))
            {
                Drawable icon = AppResHelper.GetDrawable(rightIconName, true);
                rightButton.SetCompoundDrawablesWithIntrinsicBounds(null, icon, null, null);
            }

            leftButton.Click += (sender, e) =>
            {
                if (ClickLeftButton != null)
                    ClickLeftButton(sender, e);

            };
            rightButton.Click += (sender, e) =>
            {
                if (ClickRightButton != null)
                    ClickRightButton(sender, e);
            };

            // Visibility
            var visibilityAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XVisibility);

            // Missing attributes default to true, so buttons are enabled unless the layout says
            // otherwise.
            var leftState = visibilityAttrs.GetBoolean(Resource.Styleable.XVisibility_left_button_enabled, true);
            leftButton.Enabled = leftState;

            var rightState = visibilityAttrs.GetBoolean(Resource.Styleable.XVisibility_right_button_enabled, true);
            rightButton.Enabled = rightState;


            // All three typed arrays are recycled only after their last read.
            styledAttrs.Recycle();
            iconsStyle.Recycle();
            visibilityAttrs.Recycle();

            this.AddView(view);
        }
    }
}
