using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;

namespace SolnoVio.Images
{
    /// <summary>
    /// Lets XAML give the resource name as the element content instead of naming Source.
    /// </summary>
    [ContentProperty("Source")]
    public class ImageExtension : IMarkupExtension
    {
        public string Source { get; set; }

        /// <summary>
        /// Source is a path relative to this class's namespace, so "logo.png" resolves to the
        /// embedded resource SolnoVio.Images.logo.png in this assembly.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // An unset Source yields no image rather than a bad resource lookup.
            if (Source == null)
            {
                return null;
            }

            var imageSource = ImageSource.FromResource(typeof(ImageExtension).GetTypeInfo().Namespace + "." + Source, typeof(ImageExtension).GetTypeInfo().Assembly);

            return imageSource;
        }
    }
}
