/*
 * Builds a Xamarin.Forms page that lists the session user's family and offers a form for adding
 * members. Both constructors read the session user and the cached user, then build a scrolling
 * body with ScreenBuilder and a fixed footer with CreateLastButtons. They then set a VMFamily
 * binding context whose IsVisibleBuy, IsVisibleNewUser and IsVisibleAddUser properties and
 * Command* names drive what shows and what the buttons do. The public CreateNewUsersButton and
 * RemoveUser edit the owner and member rows afterwards, and row taps call back into
 * VMFamily.instance. UserOnCar copies a User's properties by reflection and adds plan data.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.Implementations;
using SolnoVio.Models;
using SolnoVio.Pages.Profile;
using SolnoVio.ViewModels;
using Plugin.Messaging;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SolnoVio.Pages.Family {
    public class PageFamily : ContentPage {
        /// <summary>
        /// Session user, read before ScreenBuilder runs; its membership and family decide the list,
        /// and its requisitionId picks the footer label.
        /// </summary>
        private User currentUser;
        /// <summary>
        /// Cached user, whose requisitionId decides whether the extra membership label and the
        /// small cowork label are added.
        /// </summary>
        private User cacheUser;
        private StackLayout bgLayout = new StackLayout();
        /// <summary>
        /// Gets into the page tree only when the user has no membership, and receives owner rows
        /// from CreateNewUsersButton.
        /// </summary>
        public StackLayout TitularLayout = new StackLayout() {
            HorizontalOptions = LayoutOptions.FillAndExpand,
        };
        private List<Plan> planes;
        /// <summary>
        /// Overwritten by every constructor, so it points at the most recently built page.
        /// </summary>
        public static PageFamily instance;
        /// <summary>
        /// Created only while the family is below its maximum; until then it is null, so non-owner
        /// rows and RemoveUser need it to exist.
        /// </summary>
        public StackLayout UserLayout;
        public static int defaultMembresy;
        /// <summary>
        /// Assigned only by the constructor that takes a Plan; the other constructor sets
        /// BindingContext without storing it here.
        /// </summary>
        private VMFamily bind;
        /// <summary>
        /// Running counter across all CreateExistButton calls; it is never reset, so labels keep
        /// counting if the list is rebuilt on this instance.
        /// </summary>
        private int famIndex;


        /// <summary>
        /// currentUser and cacheUser must be set before ScreenBuilder, which reads both. Views
        /// bound by path before BindingContext is assigned still resolve, because the context set
        /// here flows down to every child.
        /// </summary>
        public PageFamily(Plan plan) {
            instance = this;
            planes = Melveto.Cache.GetCachedObject<List<Plan>>(CacheKeys.Plans);
            currentUser = Melveto.Session.CurrentUser;
            cacheUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            Title = "Mi familia";
            ScrollView sv = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            bgLayout.Children.Add(ScreenBuilder());
            BackgroundColor = ColorManager.UIKitWhite;
            sv.Content = bgLayout;
            // VMFamily receives this page's Navigation so it can push pages from its commands.
            bind = new VMFamily(Navigation, plan);
            BindingContext = bind;
            StackLayout sl = new StackLayout();
            sl.Children.Add(sv);
            // The footer sits beside the ScrollView rather than inside it, so the buy button stays
            // on screen while the list scrolls.
            sl.Children.Add(CreateLastButtons());
            Content = sl;
        }

        public PageFamily() {
            instance = this;
            currentUser = Melveto.Session.CurrentUser;
            cacheUser = Melveto.Cache.GetCachedObject<User>(CacheKeys.User);
            Title = "Mi familia";
            ScrollView sv = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            bgLayout.Children.Add(ScreenBuilder());
            sv.Content = bgLayout;
            BindingContext = new VMFamily(Navigation);
            StackLayout sl = new StackLayout();
            sl.Children.Add(sv);
            sl.Children.Add(CreateLastButtons());
            Content = sl;
        }


        protected override void OnAppearing() {
            base.OnAppearing();
            // Closes the master-detail side menu whenever this page is shown.
            if (Application.Current.MainPage is MasterDetailPage) {
                (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
            }

        }

        private async void switchProfile() {
            // Shows the shared popup instance instead of a new one.
            await PopupNavigation.Instance.PushAsync(PageFamilyPopup.instance);
        }

        public StackLayout ScreenBuilder() {
            StackLayout slRoot = new StackLayout() {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = 15
            };
            // A membership id of null, empty or the literal text "NULL" counts as none, and then
            // only the empty TitularLayout is added. Otherwise the owner comes first and then each
            // family member. For example, an owner with two non-owner members gets the labels
            // "Titular", "Familiar 1" and "Familiar 2", because famIndex goes 0, 1, 2 across the
            // calls.
            if (!string.IsNullOrEmpty(currentUser.membresiaId) && currentUser.membresiaId!="NULL"){
                CreateExistButton(slRoot, currentUser);
                foreach (var user in currentUser.family) {
                    CreateExistButton(slRoot, user);
                }
            }else {
                slRoot.Children.Add(TitularLayout);
            }


            // The add-member panel, and the UserLayout that later holds new rows, exist only while
            // the family is below its maximum.
            if (Accesibility.isMaxFamily(Melveto.Session.CurrentUser) == false){
                UserLayout = new StackLayout() {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                slRoot.Children.Add(UserLayout);
                CreateEntryArea(slRoot);
            }
            return slRoot;
        }

        //--lets create the static footer to complete the payment procedure
        private RelativeLayout CreateLastButtons() {
            RelativeLayout rightLayout = new RelativeLayout() {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
            };
            var msgButon = "Continuar";
            var gCompany = this.currentUser.requisitionId;
            // A requisitionId of 0 turns the label into "Guardar"; any other value keeps
            // "Continuar".
            if (gCompany == 0) {
                msgButon = "Guardar";
            }
            StackLayout btLayout = UI.CreateCustomOptions(msgButon, "CommandBuy", ColorManager.UXPurple, 44);
            btLayout.Margin = new Thickness(60, 0);
            // The button layout fills the parent's width at a fixed height of 60, pinned to the
            // top-left of the footer.
            rightLayout.Children.Add(btLayout, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((Parent) => {
                return Parent.Width;
            }), Constraint.Constant(60));
            rightLayout.SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleBuy");
            return rightLayout;
        }

        
        
        //--lets create exist button   --list
        public StackLayout CreateExistButton(StackLayout slRoot, User user) {
            // famIndex is read before it is incremented, so a non-owner shows the count of rows
            // already built, owner included.
            var tipo = "Titular";
            if (!user.isOwner) {
                tipo = "Familiar " + famIndex;
            }

            famIndex++;
            Label titLabel = new Label() {
                Text = tipo
            };
            slRoot.Children.Add(titLabel);
            Grid grid = new Grid {
                ColumnSpacing = 0,

                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            slRoot.Children.Add(grid);
            // Gives one row of height 20, with the full name placed in column 0 and column 1 left
            // empty.
            grid.Grid_AddColums(new int[] { 8, 2 });
            grid.Grid_AddRows(20);

            // Null name parts concatenate as empty strings, leaving extra spaces rather than
            // throwing.
            Label fromTypeUser = new Label() {
                Text = user.nombre + " " + user.apPaterno + " " + user.apMaterno,
                TextColor = ColorManager.UXPurple,
                FontAttributes = FontAttributes.Bold
            };
            grid.Children.Add(fromTypeUser, 0, 0);
            CreateSeparator(slRoot);
            return slRoot;
        }
        //--lets create exist button      --list
        public void CreateNewUsersButton(UserOnCar user) {
            // Each user becomes one container holding its grids and separator, so it is exactly
            // one child of UserLayout. That one-to-one match is what lets RemoveUser work by
            // index.
            StackLayout slRoot = new StackLayout {
                Spacing = 0,
                Margin = 0,
                Padding = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Only non-owners can be tapped to edit; the command forwards the same UserOnCar
            // object to the view model.
            if (!user.isOwner) {
                var gesture2 = new TapGestureRecognizer();
                slRoot.GestureRecognizers.Add(gesture2);
                gesture2.Command = new Command(async () => VMFamily.instance.ExecuteCommandModify(user));
            }

            Grid generalInfoGrid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            slRoot.Children.Add(generalInfoGrid);
            var rowCounter = 0;
            generalInfoGrid.Grid_AddColums(new int[] { 9, 0 });
            generalInfoGrid.Grid_AddRows(new int[] { 0, 0 });
            Label titleLabel = new Label {
                Text = user.isOwner ? "Titular" : "Familiar",
            };

            generalInfoGrid.Children.Add(titleLabel, 0, rowCounter);

            if (!user.isOwner) {
                StackLayout deleteLayout = new StackLayout() {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                // The delete cross goes in column 1 of the title row and carries its own tap that
                // asks VMFamily.instance to remove this user.
                generalInfoGrid.Children.Add(deleteLayout, 1, rowCounter);
                Image deleteImg = new Image {
                    HeightRequest = 12,
                    WidthRequest = 12,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Source = ImageSource.FromResource("SolnoVio.Images.tache10.png"),
                };
                deleteLayout.Children.Add(deleteImg);
                TapGestureRecognizer gesture4 = new TapGestureRecognizer();
                deleteLayout.GestureRecognizers.Add(gesture4);
                gesture4.Command = new Command(async () => VMFamily.instance.RemoveElement(user));
            }

            
            Grid nameblock = new Grid() {
                Padding = new Thickness(0, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            slRoot.Children.Add(nameblock);
            nameblock.Grid_AddColums(new int[] { 8, 3 });
            var userName = new Label {
                TextColor = ColorManager.UXPurple,
                Text = user.nombre + " " + user.apPaterno,
                FontAttributes = FontAttributes.Bold
            };
            nameblock.Children.Add(userName, 0, 0);
            var userCompany = new Label();
            // With requisitionId 0, an empty bold label fills column 1 of the name row; otherwise
            // that column stays empty.
            if (cacheUser.requisitionId == 0) {
                var userMemb = new Label {
                    TextColor = ColorManager.UIKitBlack,
                    FontAttributes = FontAttributes.Bold
                };

                nameblock.Children.Add(userMemb, 1, 0);
            }
            else {
                Console.WriteLine("Eres B2B");
            }

            CreateSeparator(slRoot);
            // Owners go to TitularLayout and everyone else to UserLayout, in the order of the
            // calls.
            if (user.isOwner) {
                TitularLayout.Children.Add(slRoot);
            }else
                UserLayout.Children.Add(slRoot);
        }



        //--lets remove beneficiaries  list
        public void RemoveUser(int index) {
            // index is the row's position among UserLayout's children, counted in the order
            // CreateNewUsersButton added them. An index outside that range makes RemoveAt throw
            // ArgumentOutOfRangeException.
            UserLayout.Children.RemoveAt(index);
        }


        private void CreateRadioEntryArea(StackLayout slRoot) {
            var mgGrid = new Grid {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 5,
                RowSpacing = 0
            };
            slRoot.Children.Add(mgGrid);
            // Column 0 gets the first definition and column 1 the second, with the entry in column
            // 0 and the Verify button in column 1.
            mgGrid.Grid_AddColums(new int[] { 1 });
            mgGrid.Grid_AddColums(100);
            mgGrid.Grid_AddRows(new int[] { 0 });
            var validatorEntry = UI.SetUserPressLimiter(UI.CreateCustomEntry("Correo o nombre de usuario", "Ingresa un nombre de usuario o correo", "NewUserValidator", true, Keyboard.Plain));
            validatorEntry.VerticalOptions = LayoutOptions.Center;
            // UI.tempEntry is read right after CreateCustomEntry to keep the entry just built.
            // ButtonChanged later changes its placeholder, keyboard and text.
            authEntry = UI.tempEntry;
            mgGrid.Children.Add(validatorEntry, 0, 0);
            var confirmButton = UI.CreateCustomOptions("Verificar", "CommandVerify", default, 44);
            mgGrid.Children.Add(confirmButton, 1, 0);
        }
        void ButtonChanged(object param) {
            // A boxed or string parameter is converted, so "1" becomes 1. A repeat of the current
            // choice returns early, and since lastRadioSelected starts at 0, a first call with 0
            // changes nothing.
            int val = Convert.ToInt32(param);
            if (lastRadioSelected == val)
                return;
            lastRadioSelected = val;
            switch (val) {
                case 0:
                    authEntry.Placeholder = "Autenticación por Usuario";
                    authEntry.Keyboard = Keyboard.Plain;
                    break;
                case 1:
                    authEntry.Placeholder = "Autenticación por Correo";
                    authEntry.Keyboard = Keyboard.Email;
                    break;
                // Values other than 0 and 1 leave the placeholder and keyboard as they are, but
                // still reach VerificationMode and clear the text below.
                default:
                    break;
            }

            bind.VerificationMode = val;
            // Clearing the text stops a value typed for one mode from being checked under the
            // other.
            authEntry.Text = "";
        }
        private CustomEntry authEntry;
        int lastRadioSelected = 0;
        public StackLayout CreateEntryArea(StackLayout slRoot) {
            var familyPanel = new StackLayout();
            slRoot.Children.Add(familyPanel);
            familyPanel.VerticalOptions = LayoutOptions.FillAndExpand;
            familyPanel.HorizontalOptions= LayoutOptions.FillAndExpand;
            // RelativeLayout.IsVisibleProperty is the IsVisibleProperty inherited from
            // VisualElement, so it binds on any view, not just relative layouts.
            familyPanel.SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleNewUser");
            Label boldLabel = new Label() {
                Text = "Familiares adicionales",
            };
            boldLabel.Margin = new Thickness(0, 15, 0, 0);
            familyPanel.Children.Add(boldLabel);
            var coworkLabel = new Label() {
                TextColor = ColorManager.UIKitBlack,
                FontSize = 10,
            };
            Console.WriteLine("====>" + cacheUser.requisitionId);
            if (cacheUser.requisitionId == 0) {
                familyPanel.Children.Add(coworkLabel);
            }
            else {
                Console.WriteLine("Eres B2B");
            }

            // The verify row goes first, then the name fields, the passwords and the rules view,
            // in the order shown.
            CreateRadioEntryArea(familyPanel);
            familyPanel.Children.Add(UI.CreateCustomEntry("Nombre(s)", "Por favor ingresa tu(s) nombre(s)", "NewUserName"));
            // Each MaxLength line limits the entry built just before it through UI.tempEntry: 30
            // and 30 for the names, 50 for the second surname, and 20 for each password.
            UI.tempEntry.MaxLength = 30;
            familyPanel.Children.Add(UI.CreateCustomEntry("Apellido paterno", "Por favor agrega un apellido", "NewUserLastNamePaterno"));
            UI.tempEntry.MaxLength = 30;
            familyPanel.Children.Add(UI.CreateCustomEntry("Apellido materno", "Por favor agrega un apellido", "NewUserLastNameMaterno"));
            UI.tempEntry.MaxLength = 50;
            familyPanel.Children.Add(UI.CreateCustomEntryPass("Contraseña", "Por favor agrega un password", "NewUserPass"));
            UI.tempEntry.MaxLength = 20;
            familyPanel.Children.Add(new PasswordRulesView());
            familyPanel.Children.Add(UI.CreateCustomEntryPass("Confirmar contraseña", "Por favor confirma tu password", "NewUserPass2"));
            UI.tempEntry.MaxLength = 20;
            var grid = new Grid {
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            grid.Grid_AddColums(new int[] { 1, 1 });
            grid.Grid_AddRows(44, 1);
            var cancelButton = UI.CreateCustomHref("Cancelar", "CommandCancel");
            cancelButton.SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleNewUser");
            grid.Children.Add(cancelButton, 0, 0);
            var confirmButton = UI.CreateCustomOptions("Listo", "CommandReady", ColorManager.UXPurple,40);
            confirmButton.SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleNewUser");
            grid.Children.Add(confirmButton, 1, 0);
            // The button grid and its separator go on slRoot, not familyPanel, so each binds
            // IsVisibleNewUser itself to hide with the panel.
            slRoot.Children.Add(grid);
            CreateSeparator(slRoot)
                .SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleNewUser");
            // The add link appears only for an owner whose requisitionId is 0 and whose family is
            // below the maximum, and it shows or hides through IsVisibleAddUser.
            if(currentUser.requisitionId == 0 && currentUser.isOwner && Accesibility.isMaxFamily(Melveto.Session.CurrentUser) == false) {
                var addnewButtonLayout = new StackLayout() {
                    HeightRequest = 44,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                slRoot.Children.Add(addnewButtonLayout);
                var addnewButton = UI.CreateCustomHref("+ Agregar familiar", "CommandAdd");

                addnewButtonLayout.Children.Add(addnewButton);
                addnewButtonLayout.SetBinding(RelativeLayout.IsVisibleProperty, "IsVisibleAddUser");
                // UI.tempLabel is used right after CreateCustomHref to center the link text just
                // built.
                UI.tempLabel.HorizontalTextAlignment = TextAlignment.Center;
            }
            return slRoot;
        }

        /// <summary>
        /// Adds a gray line one unit high with a margin of 5 above and below, and returns it so
        /// callers can bind its visibility.
        /// </summary>
        private BoxView CreateSeparator(StackLayout sl) {
            var boxView = new BoxView();
            boxView.BackgroundColor = ColorManager.UIKitGray;
            boxView.HeightRequest = 1;
            boxView.HorizontalOptions = LayoutOptions.FillAndExpand;
            boxView.MinimumWidthRequest = 10;
            boxView.Margin = new Thickness(0, 5);
            sl.Children.Add(boxView);
            return boxView;
        }
    }

    /// <summary>
    /// A User that also carries the plan chosen for purchase and a related user, as shown in the
    /// add and edit rows.
    /// </summary>
    public class UserOnCar : User {
        public int id;
        public Plan tipoPlan { get; set; }
        public User userToBuy { get; set; }

        public UserOnCar() {
        }

        public UserOnCar(User obj) {
            // Copies every public property of the source's runtime type onto this object by name.
            // Public fields are not copied, and reference values end up shared by both objects
            // rather than cloned.
            foreach (PropertyInfo property in obj.GetType().GetProperties()) {
                this.GetType().GetProperty(property.Name).SetValue(this, property.GetValue(obj, null), null);
            }
        }
    }
}
