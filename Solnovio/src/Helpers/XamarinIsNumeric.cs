/*
 * Keeps text typed into an entry parseable as a double. ProcessIsNumeric takes the current text
 * together with the old and new values from a text change. It returns either the text unchanged or
 * the text with its last character removed. It never removes more than one character per call, and
 * parsing follows the current culture.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Helpers  
{  
    public class XamarinIsNumeric  
    {  
        public string ProcessIsNumeric(string entryText, string oldString, string newString)  
        {  
            var returnTextValue = entryText;  
            if (oldString != null)  
            {  
                // A longer new value counts as an insert. An equal or shorter value is treated as
                // a delete, and the current text is checked.
                if (newString.Length> oldString.Length)  
                {  
                    //Insert  
                    var checkString = "";  
                    if (oldString.Length > 0)  
                    {  
                        //String to check is numeric  
                        checkString = entryText;  
                    }  
                    else  
                    {  
                        // With no earlier text, only the new value is checked. For example, "-"
                        // passes, and "a" is removed, leaving an empty string.
                        checkString = newString;  
                    }  
  
                    // On insert the whole text is parsed, so "12a" becomes "12". A lone minus sign is kept.
                    if (checkString != "-" && !double.TryParse(checkString, out var newValue))  
                    {  
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                    }  
                }  
                else  
                {  
                    var newValue = new double();  
                    if (!string.IsNullOrEmpty(entryText) && !double.TryParse(entryText, out newValue))  
                    {  
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                    }  
                }  
            }  
            else  
            {  
                // A null old value means the current text is checked as a whole. Empty text is
                // left alone.
                if (!string.IsNullOrEmpty(entryText) && !double.TryParse(entryText, out var newValue))  
                {  
                    entryText = entryText.Remove(entryText.Length - 1);  
                    returnTextValue = entryText;  
                }  
            }  
  
            return returnTextValue;  
        }  
    }  
}  
