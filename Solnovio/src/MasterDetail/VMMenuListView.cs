using SolnoVio.Helpers;

namespace SolnoVio.MasterDetail
{
    /// <summary>
    /// Side-menu entries. MenuListData reads the cached user when built, so the entries match
    /// the membership the user has when the menu is created.
    /// </summary>
    public class VMMenuListView : ViewModelMaster
    {
        public const string MenuListDataPropertyName = "MenuListData";
        public MenuListData MenuListData { get; } = new MenuListData();
    }
}
