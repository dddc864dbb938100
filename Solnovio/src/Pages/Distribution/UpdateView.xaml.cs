/*
 * Shows an update prompt with a version label, a date label and two buttons, all driven by
 * bindable properties that a host page sets. Each property change reaches the overridden
 * OnPropertyChanged. It hands the property name to a list of BindablePropertyChanged entries built
 * in the constructor. The first entry whose property matches runs its action, which copies the new
 * value onto a child control. The update button takes the OpenMarket command; the later button
 * takes the Close command and its visibility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Pages.Distribution
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateView : ContentView
    {
        public static readonly BindableProperty OpenMarketProperty = BindableProperty.Create(nameof(OpenMarket), typeof(System.Windows.Input.ICommand), typeof(UpdateView), null, BindingMode.OneWay);
        public static readonly BindableProperty CloseProperty = BindableProperty.Create(nameof(Close), typeof(System.Windows.Input.ICommand), typeof(UpdateView), null, BindingMode.OneWay);

        public static readonly BindableProperty IsBtnUpdateLatterVisibleProperty = BindableProperty.Create(nameof(IsBtnUpdateLatterVisible), typeof(bool), typeof(UpdateView), false, BindingMode.TwoWay);


        /// <summary>
        /// Only this property registers the static changing and changed hooks, and both are empty;
        /// its label text is set through the constructor's dispatch list instead.
        /// </summary>
        public static readonly BindableProperty VersionProperty = BindableProperty.Create(nameof(Version), typeof(string), typeof(UpdateView), default(string), BindingMode.OneWay, propertyChanged: OnPropertyChanged, propertyChanging: OnPropertyChanging);
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(UpdateView), default(DateTime), BindingMode.OneWay);

        public System.Windows.Input.ICommand OpenMarket
        {
            get { return (System.Windows.Input.ICommand)GetValue(OpenMarketProperty); }
            set { SetValue(OpenMarketProperty, value); }
        }

        public System.Windows.Input.ICommand Close
        {
            get { return (System.Windows.Input.ICommand)GetValue(CloseProperty); }
            set { SetValue(CloseProperty, value); }
        }

        public bool IsBtnUpdateLatterVisible
        {
            get { return (bool)GetValue(IsBtnUpdateLatterVisibleProperty); }
            set { SetValue(IsBtnUpdateLatterVisibleProperty, value); }
        }

        static void OnPropertyChanging(BindableObject bindable, object oldValue, object newValue)
        {

        }

        static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }

        public string Version
        {
            get { return (string)GetValue(VersionProperty); }
            set { SetValue(VersionProperty, value); }
        }

        public DateTime Date
        {
            get { return (DateTime)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public UpdateView()
        {
            InitializeComponent();
            // The visibility property defaults to false, and setting a value equal to the default
            // raises no change, so the button is hidden here to match that default before any
            // binding arrives.
            BtnLatter.IsVisible = false;

            BindableProperties = new List<BindablePropertyChanged>
            {
                new BindablePropertyChanged(UpdateView.IsBtnUpdateLatterVisibleProperty,()=>
                {
                   BtnLatter.IsVisible=this.IsBtnUpdateLatterVisible;
                }),
                new BindablePropertyChanged(UpdateView.VersionProperty,()=>
                {
                   // A Version of "1.2" shows as "Solnovio 1.2".
                   LabelVersion.Text=$"Solnovio {this.Version}";
                }),
                new BindablePropertyChanged(UpdateView.DateProperty,()=>
                {
                   // The day is padded to two digits, and the month name is written out in full in
                   // the current culture.
                   LabelDate.Text=$"{this.Date.ToString("dd MMMM yyyy")}";
                }),
                new BindablePropertyChanged(UpdateView.OpenMarketProperty,()=>
                {
                   BtnUpdate.Command=this.OpenMarket;
                }),
                new BindablePropertyChanged(UpdateView.CloseProperty,()=>
                {
                   BtnLatter.Command=this.Close;
                })
            };
        }

        public List<BindablePropertyChanged> BindableProperties { get; set; }
        protected override void OnPropertyChanged(string propertyname = null)
        {
            base.OnPropertyChanged(propertyname);

            // Property changes can be raised during InitializeComponent, before the list is
            // assigned, so those changes are ignored.
            if (BindableProperties == null)
                return;

            // FirstOrDefault stops at the first entry that returns true, so at most one action
            // runs per change; the returned entry is unused and matters only for that stop.
            var bindableproperty = BindableProperties.FirstOrDefault(b => b.PropertyChanged(propertyname));
        }

        /// <summary>
        /// Pairs a bindable property with an action that runs when a change is reported under that
        /// property's name.
        /// </summary>
        public class BindablePropertyChanged
        {
            protected BindableProperty SourceProperty { get; set; }
            protected string PropetyName => SourceProperty?.PropertyName;
            protected Action Action { get; set; }

            public BindablePropertyChanged(BindableProperty sourceproperty, Action action)
            {
                SourceProperty = sourceproperty;
                Action = action;
            }

            public bool PropertyChanged(string propertyname)
            {
                // Matching is by name only; a change raised with a null name matches none of the
                // entries built here, since each of their properties has a name.
                if (SourceProperty.PropertyName != propertyname)
                    return false;

                if (Action != null)
                    Action();

                // Returning true tells the caller's search to stop, even when no action was given.
                return true;
            }
        }
    }
}
