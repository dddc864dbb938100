/*
 * View model for the root master-detail page; it tracks whether the menu is shown.
 */
using Xamarin.Forms;
using SolnoVio.Helpers;

namespace SolnoVio.MasterDetail
{
    public class VMRoot : ViewModelMaster
    {
        INavigation Navigation;
        private bool isPresented;

        public VMRoot(INavigation navigation)
        {
            Navigation = navigation;
        }

        #region Properties
        public const string IsPresentedPropertyName = "IsPresented";
        /// <summary>
        /// Setting IsPresented raises no change event; use isPresentedMenu when bindings must see
        /// the new value.
        /// </summary>
        public bool IsPresented
        {
            get { return isPresented; }
            set
            {
                isPresented = value;
            }
        }
        #endregion

        #region Methods
        public void LoadDefault()
        {
        }
        #endregion

        #region Global
        /// <summary>
        /// Updates the field and raises PropertyChanged with IsPresentedPropertyName, so a binding
        /// on IsPresented reads the new state.
        /// </summary>
        public void isPresentedMenu(bool presented)
        {
            isPresented = presented;
            OnPropertyChanged(IsPresentedPropertyName);
        }
        #endregion
    }
}
