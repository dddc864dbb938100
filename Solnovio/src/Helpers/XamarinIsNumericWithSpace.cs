/*
 * Limits entry text to characters that parse as a double plus at most one space, judging only the
 * last typed character. On insert, a character that fails to parse is removed unless it is a
 * space. A space is removed if the old text already held one. On delete, only the final character
 * is checked. A null old value returns the text unchanged.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Helpers  
{  
    public class XamarinIsNumericWithSpace  
    {  
        public string ProcessIsNumericWithSpace(string entryText, string oldString, string newString)  
        {  
            var returnTextValue = entryText;  
            if (oldString != null)  
            {  
                if (newString.Length > oldString.Length)  
                {  
                    //Insert  
                    var checkString = "";  
                    if (oldString.Length > 0)  
                    {  
                        //String to check is numeric  
                        checkString = entryText.Remove(0, entryText.Length - 1);  
                    }  
                    else  
                    {  
                        checkString = newString;  
                    }  
  
                    if (!double.TryParse(checkString, out var newValue) && checkString != " ")  
                    {         
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                    }  
                    // Enforces a single space. With old "12 3", typing another space gives back
                    // "12 3".
                    if (checkString == " " && oldString.Contains(" "))  
                    {        
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                    }  
                }  
                else if (!string.IsNullOrEmpty(entryText))  
                {  
                    var lastString = entryText.Substring(entryText.Length - 1, 1);  
                    var newValue = new double();  
                    if (!double.TryParse(lastString, out newValue) && lastString != " ")  
                    {  
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                       
                    }  
                }  
            }  
            return returnTextValue;  
        }  
    }  
}  
