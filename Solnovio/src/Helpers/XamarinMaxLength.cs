/*
 * Caps entry text at maxLength on inserts by removing the last character when the text runs over.
 * Deletions and a null old value return the text as is.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Helpers  
{  
    public class XamarinMaxLength  
    {  
        public string ProcessLength(string entryText, string oldString, string newString, int? maxLength)  
        {  
            var returnTextValue = entryText;  
            if (oldString != null)  
            {  
                if (newString.Length > oldString.Length)  
                {  
                    //Insert  
                    if (oldString.Length > 0)  
                    {  
                      entryText.Remove(0, entryText.Length - 1);  
                    }  
  
                    // A null maxLength makes this comparison false, so no limit applies. With a
                    // limit of 3, text "1234" becomes "123".
                    if (entryText.Length > maxLength)  
                    {  
                        //Remove last character  
                        entryText = entryText.Remove(entryText.Length - 1);  
                        returnTextValue = entryText;  
                    }  
                }  
            }  
  
            return returnTextValue;  
        }  
    }  
}  
