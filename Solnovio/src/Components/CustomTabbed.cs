/*
 * Subclasses TabbedPage without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomTabbed: TabbedPage  
    {  
        public CustomTabbed () : base()  
        {  
              
        }  
    }  
}  
