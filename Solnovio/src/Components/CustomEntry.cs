/*
 * Subclasses Entry without adding behavior; its constructor only calls base.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
  
    public class CustomEntry : Entry  
    {  
        public CustomEntry() : base() 
        {  
            
        }
    }  
}  
