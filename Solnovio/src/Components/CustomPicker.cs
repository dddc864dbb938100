/*
 * Subclasses Picker without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomPicker:Picker  
    {  
        public CustomPicker() : base()  
        {  
              
        }  
    }  
}  
