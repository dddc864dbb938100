// Stand-in of Rg.Plugins.Popup.Popup: the Android head hands it the back key, which closes the
// top popup unless the popup handles the key itself.
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>True when a popup took the back key; otherwise the activity's own handler runs.</summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top == null)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            if (!top.SendBackButtonPressed())
            {
                PopupNavigation.Instance.PopAsync();
            }
            return true;
        }
    }
}
