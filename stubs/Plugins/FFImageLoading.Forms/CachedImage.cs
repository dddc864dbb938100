// Stand-in of the NuGet package Xamarin.FFImageLoading.Forms: an image that loads and caches its
// source with placeholders while loading or on error; here it is shown like any image.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty TransformPlaceholdersProperty =
            BindableProperty.Create(nameof(TransformPlaceholders), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty LoadingDelayProperty =
            BindableProperty.Create(nameof(LoadingDelay), typeof(int), typeof(CachedImage), 0);

        /// <summary>Shown while the source loads.</summary>
        public ImageSource LoadingPlaceholder
        {
            get { return (ImageSource)GetValue(LoadingPlaceholderProperty); }
            set { SetValue(LoadingPlaceholderProperty, value); }
        }

        /// <summary>Shown when the source cannot be loaded.</summary>
        public ImageSource ErrorPlaceholder
        {
            get { return (ImageSource)GetValue(ErrorPlaceholderProperty); }
            set { SetValue(ErrorPlaceholderProperty, value); }
        }

        public bool TransformPlaceholders
        {
            get { return (bool)GetValue(TransformPlaceholdersProperty); }
            set { SetValue(TransformPlaceholdersProperty, value); }
        }

        public bool DownsampleToViewSize
        {
            get { return (bool)GetValue(DownsampleToViewSizeProperty); }
            set { SetValue(DownsampleToViewSizeProperty, value); }
        }

        /// <summary>Milliseconds to wait before loading the source.</summary>
        public int LoadingDelay
        {
            get { return (int)GetValue(LoadingDelayProperty); }
            set { SetValue(LoadingDelayProperty, value); }
        }
    }
}
