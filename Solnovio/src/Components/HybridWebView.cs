/*
 * Defines a view with a bindable Uri and a single string callback slot. RegisterAction stores the
 * callback and replaces any earlier one. InvokeAction forwards data to the callback, and Cleanup
 * clears it so later invokes do nothing.
 */
using System;  
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class HybridWebView : View  
    {  
        Action<string> action;  
  
        public string Uri  
        {  
            get => (string)GetValue(UriProperty);  
            set => SetValue(UriProperty, value);  
        }  
  
        public void RegisterAction(Action<string> callback)  
        {  
            action = callback;  
        }  
  
        public void Cleanup()  
        {  
            action = null;  
        }  
  
        public void InvokeAction(string data)  
        {  
            // When data is null or no callback is registered, the call is dropped silently.
            if (action == null || data == null)  
            {
	            return;  
            }

	        action.Invoke(data);  
        }  
  
        public static readonly BindableProperty UriProperty =  
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(HybridWebView), default(string));  
    }  
}  
