/*
 * Applies a pattern mask to entry text: '#' accepts any typed character, and every other mask
 * character is a literal. ProcessMask acts only on inserts whose old text still matches the mask
 * and whose new text fits within it. It swaps the last character for the typed one and first adds
 * any literals the mask expects at that position. Deletions, non-matching old text and a null old
 * value leave the text unchanged.
 */
using Xamarin.Forms;  
  
namespace SolnoVio.Helpers  
{  
    public class XamarinMask  
    {  
        public string ProcessMask(string entryText, string oldString, string newString, string mask)  
        {  
            var returnTextValue = entryText;  
            if (oldString != null)  
            {  
                if (returnCheck(oldString, mask))  
                {  
                    if (newString.Length > oldString.Length)  
                    {  
                        if (mask.Length >= newString.Length)  
                        {  
                            //Insert  
                            var index = entryText.Length - 1;  
                            // Takes the mask character at the position of the current text's last
                            // character. For example, mask "##-##" with text "123" gives "-".
                            var charMask = mask.Substring(index, 1);  
  
  
                            var charMask2 = "";  
                            if (oldString.Length > 0)  
                            {  
                                //Last character added  
                                charMask2 = newString.Substring(newString.Length - 1);  
                            }  
                            else  
                            {  
                                charMask2 = newString;  
                            }  
  
                            // For single-character text, the text becomes empty before the typed
                            // character is appended.
                            if (returnTextValue.Length > 1)  
                            {  
                                //Remove last character  
                                returnTextValue = returnTextValue.Remove(returnTextValue.Length - 1, 1);  
                            }  
                            else  
                            {  
                                returnTextValue = "";  
                            }  
  
                            //Insert the character and the symbol if found  
                            if (charMask == "#")  
                            {  
                                //Insert the new character  
                                returnTextValue += charMask2;  
                            }  
                            else if (charMask2 == charMask)  
                            {  
                                //The typed character is the literal itself  
                                returnTextValue += charMask2;  
                            }  
                            else  
                            {  
                                // Walks the mask from that position, appending literals until the
                                // next '#', where the typed character goes. For example, old "12",
                                // typed "3" and mask "##-##" give "12-3".
                                var charMask3 = mask.Substring(index);  
                                foreach (var letter in charMask3)  
                                {  
                                    if (letter == '#')  
                                    {  
                                        //Insert the new character and exit  
                                        returnTextValue += charMask2;  
                                        break;  
                                    }  
                                    else
                                    {  
                                        //Symbol before a numeric character  
                                        returnTextValue += letter;  
                                    }  
                                }  
                            }  
                        }  
                        else  
                        {  
                            // New text longer than the mask is refused by returning the old text.
                            returnTextValue = oldString;  
                        }  
                    }  
                }  
            }  
            return returnTextValue;  
        }  
          
        /// <summary>
        /// Returns true when oldValue is no longer than the mask and each of its characters equals
        /// the mask character at the same position, with '#' matching anything. An empty oldValue
        /// always passes.
        /// </summary>
        private bool returnCheck(string oldValue, string mask)  
        {  
            var i= 0;  
            if (mask.Length < oldValue.Length)  
            {  
                return false;  
            }  
  
            var maskWithTheSameStringLength = mask.Substring(0, oldValue.Length);  
            foreach (var letra in maskWithTheSameStringLength)  
            {  
                if ((letra.ToString() != "#") && (letra.ToString() != oldValue.Substring(i,1)))  
                {  
                    return false;  
                }  
  
                i++;  
            }  
            return true;  
        }  
    }  
}  
