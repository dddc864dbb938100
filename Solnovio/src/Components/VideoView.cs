/*
 * Defines a view that carries one bindable boolean, IsInit, which defaults to false. The class
 * adds no other behavior.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class VideoView : View  
    {  
        public static readonly BindableProperty IsInitProperty =  
            BindableProperty.Create(nameof(IsInit), typeof(bool), typeof(VideoView),false);  
  
        public bool IsInit  
        {  
            get => (bool)GetValue(IsInitProperty);  
            set => SetValue(IsInitProperty, value);  
        }  
    }  
}  
