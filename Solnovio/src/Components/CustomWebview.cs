/*
 * Subclasses WebView without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomWebview:WebView  
    {  
        public CustomWebview() : base()  
        {  
              
        }  
    }  
}  
