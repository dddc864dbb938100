/*
 * Subclasses ContentPage. Its OnPropertyChanged override only forwards the caller's member name to
 * the base implementation.
 */
using System.Runtime.CompilerServices;  
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomContentPage:ContentPage  
    {  
        public CustomContentPage() : base()  
        {  
              
        }  
  
  
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)  
        {  
            base.OnPropertyChanged(propertyName); 
        }
    }  
}  
