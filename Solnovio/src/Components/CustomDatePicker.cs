using System;  
using Xamarin.Forms;  
  
namespace SolnoVio.Components  
{  
    public class CustomDatePicker : DatePicker  
    {  
        private string _format;  
        
        /// <summary>
        /// Null means no date chosen. The picker then shows a placeholder text in place of a date.
        /// </summary>
        public DateTime? NullableDate  
        {  
            get  
        	{  
                return (DateTime?)GetValue(NullableDateProperty);  
            }  
            set  
        	{  
                SetValue(NullableDateProperty, value);  
                UpdateDate();  
            }  
        }  
  
        public static readonly BindableProperty NullableDateProperty =  
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(CustomDatePicker), null, BindingMode.OneWay);  
  
        private void UpdateDate()  
        {  
            if(NullableDate.HasValue)  
            {  
                if(_format != null)  
                {  
                    Format = _format;  
                }  
                Date = NullableDate.Value;  
            }  
            else   
            {  
                // Keeps the real format so it is restored once a date is set. Date still needs a
                // value, so it is put in year 1900, which the Date change handler ignores.
                _format = Format;  
                Date = new DateTime(1900, 1, 1);  
                Format = "Selecciona ...";  
            }  
        }  
  
        protected override void OnBindingContextChanged()  
        {  
            base.OnBindingContextChanged();  
  
            UpdateDate();  
        }  
          
        protected override void OnPropertyChanged(string propertyName = null)  
        {  
            base.OnPropertyChanged(propertyName);  
  
            // it is required to support datepicker's dateselected - hackish way  
            if((propertyName == "IsFocused" && !IsFocused) ||   
               (propertyName == "Date" && !Date.Year.Equals(1900)))  
            {  
                NullableDate = Date;  
            }  
        }  
  
        /// <summary>
        /// Clears the date, which brings the placeholder back.
        /// </summary>
        public virtual void OnLongPressed()  
        {  
            NullableDate = null;  
        }  
    }  
}  
