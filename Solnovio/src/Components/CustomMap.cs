/*
 * Subclasses Map without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
using Xamarin.Forms.Maps;  
  
namespace SolnoVio.Components  
{  
    public class CustomMap : Map  
    {  
        public CustomMap() : base()  
        {  
              
        }  
    }  
}  
