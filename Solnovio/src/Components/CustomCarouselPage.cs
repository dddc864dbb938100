/*
 * Subclasses CarouselPage without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomCarouselPage:CarouselPage  
    {  
        public CustomCarouselPage() : base()  
        {  
              
        }  
    }  
}  
