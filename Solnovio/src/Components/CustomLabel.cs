/*
 * Subclasses Label with a bindable IsUnderlined flag that defaults to false. Nothing in this class
 * acts on the flag.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomLabel:Label  
    {  
        public CustomLabel() : base()  
        {  
              
        }  
        /// <summary>
        /// Backing store for IsUnderlined; the CLR property below only wraps GetValue and SetValue.
        /// </summary>
        public static readonly BindableProperty IsUnderlinedProperty =  
            BindableProperty.Create(nameof(IsUnderlined), typeof(bool), typeof(CustomLabel), false);  
  
        public bool IsUnderlined  
        {  
            get  
        	{  
                return (bool)GetValue(IsUnderlinedProperty);  
            }  
            set  
        	{  
                SetValue(IsUnderlinedProperty, value);  
            }  
        }  
    }  
}  
