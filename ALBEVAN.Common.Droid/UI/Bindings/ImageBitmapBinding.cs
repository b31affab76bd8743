using System;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "BitmapName": shows the drawable named by the bound string in an ImageView.
    /// </summary>
    public class ImageBitmapBinding : MvxAndroidTargetBinding
    {
        public ImageBitmapBinding(ImageView imageView)
            : base(imageView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Decodes the drawable named imageName (an AppRes image name when isAppResImage).
        /// </summary>
        public static void CreateBitmap(string imageName, out Bitmap bmp, bool isAppResImage)
        {
            // Decodes a new bitmap on every call; nothing is cached.
            var imageId = AppResHelper.GetImageId(imageName, isAppResImage);
            // DecodeResource returns null if the resource cannot be decoded.
            bmp = BitmapFactory.DecodeResource(Application.Context.Resources, imageId);
        }

        /// <summary>
        /// The bound string is always treated as an AppRes image name. A null bitmap clears the
        /// ImageView.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            Bitmap bitmap;
            CreateBitmap((string)value, out bitmap, true);
            ((ImageView)target).SetImageBitmap(bitmap);
        }
    }
}
