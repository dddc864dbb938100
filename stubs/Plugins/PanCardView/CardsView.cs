// Stand-in of the NuGet package CardsView (PanCardView): a view that shows one card at a time,
// made from ItemTemplate for the item at SelectedIndex, with controls (arrows, indicators) that
// are added to its Children and laid over the card.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using PanCardView.Controls;
using Xamarin.Forms;

namespace PanCardView
{
    public delegate void CardsViewItemAppearingHandler(CardsView view, ItemAppearingEventArgs args);

    public class ItemAppearingEventArgs : EventArgs
    {
        public ItemAppearingEventArgs(int index, object item)
        {
            Index = index;
            Item = item;
        }

        public int Index { get; }
        public object Item { get; }
    }

    /// <summary>
    /// Only the selected item's card is built and there is no pan gesture or swipe animation: the
    /// card changes only when SelectedIndex is set, unlike the package, where the user swipes
    /// between cards.
    /// </summary>
    public class CardsView : AbsoluteLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView),
                propertyChanged: (bindable, oldValue, newValue) => ((CardsView)bindable).OnItemsSourceChanged((IEnumerable)oldValue, (IEnumerable)newValue));

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((CardsView)bindable).ShowCurrent());

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView),
                propertyChanged: (bindable, oldValue, newValue) => ((CardsView)bindable).ShowCurrent());

        public static readonly BindableProperty ItemAppearingCommandProperty =
            BindableProperty.Create(nameof(ItemAppearingCommand), typeof(ICommand), typeof(CardsView));

        View card;
        object cardItem;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public ICommand ItemAppearingCommand
        {
            get { return (ICommand)GetValue(ItemAppearingCommandProperty); }
            set { SetValue(ItemAppearingCommandProperty, value); }
        }

        /// <summary>The item at SelectedIndex, or null.</summary>
        public object SelectedItem => ItemAt(SelectedIndex);

        internal int ItemsCount
        {
            get
            {
                var count = 0;
                if (ItemsSource != null)
                {
                    foreach (var item in ItemsSource)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>A card has come into view.</summary>
        public event CardsViewItemAppearingHandler ItemAppearing;

        object ItemAt(int index)
        {
            if (ItemsSource == null || index < 0)
            {
                return null;
            }
            var i = 0;
            foreach (var item in ItemsSource)
            {
                if (i++ == index)
                {
                    return item;
                }
            }
            return null;
        }

        void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnItemsChanged;
            }
            if (newItems is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnItemsChanged;
            }
            ShowCurrent();
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowCurrent();
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            (child as CardsControl)?.Update(this);
        }

        /// <summary>Shows the card of the selected item, if it is not shown already.</summary>
        void ShowCurrent()
        {
            var index = SelectedIndex;
            var item = ItemAt(index);
            if (item != cardItem || card == null && item != null)
            {
                if (card != null)
                {
                    Children.Remove(card);
                    card = null;
                }
                cardItem = item;
                if (item != null && ItemTemplate != null)
                {
                    card = CreateCard(item);
                    SetLayoutBounds(card, new Rectangle(0, 0, 1, 1));
                    SetLayoutFlags(card, AbsoluteLayoutFlags.All);
                    Children.Insert(0, card);
                }
                if (item != null)
                {
                    var args = new ItemAppearingEventArgs(index, item);
                    ItemAppearing?.Invoke(this, args);
                    var command = ItemAppearingCommand;
                    if (command != null && command.CanExecute(args))
                    {
                        command.Execute(args);
                    }
                }
            }
            foreach (var child in Children)
            {
                (child as CardsControl)?.Update(this);
            }
        }

        View CreateCard(object item)
        {
            var content = ItemTemplate.CreateContent();
            if (content is ViewCell cell)
            {
                // The cell keeps the item as its binding context; its view is shown with the same.
                cell.BindingContext = item;
                var view = cell.View;
                view.BindingContext = item;
                return view;
            }
            var card = (View)content;
            card.BindingContext = item;
            return card;
        }
    }
}

namespace PanCardView.Controls
{
    /// <summary>A control laid over the cards; it follows the CardsView it is added to.</summary>
    public abstract class CardsControl : ContentView
    {
        protected CardsView CardsView => Parent as CardsView;

        internal abstract void Update(CardsView view);
    }

    /// <summary>Tapping moves to the previous card.</summary>
    public class LeftArrowControl : CardsControl
    {
        public LeftArrowControl()
        {
            Content = new Label { Text = "<" };
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(0, 0.5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(this, AbsoluteLayoutFlags.PositionProportional);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (CardsView != null && CardsView.SelectedIndex > 0)
                {
                    CardsView.SelectedIndex--;
                }
            };
            GestureRecognizers.Add(tap);
        }

        internal override void Update(CardsView view)
        {
            IsVisible = view.SelectedIndex > 0;
        }
    }

    /// <summary>Tapping moves to the next card.</summary>
    public class RightArrowControl : CardsControl
    {
        public RightArrowControl()
        {
            Content = new Label { Text = ">" };
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(1, 0.5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(this, AbsoluteLayoutFlags.PositionProportional);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (CardsView != null && CardsView.SelectedIndex < CardsView.ItemsCount - 1)
                {
                    CardsView.SelectedIndex++;
                }
            };
            GestureRecognizers.Add(tap);
        }

        internal override void Update(CardsView view)
        {
            IsVisible = view.SelectedIndex < view.ItemsCount - 1;
        }
    }

    /// <summary>Shows which card is current as a row of dots, the current one filled.</summary>
    public class IndicatorsControl : CardsControl
    {
        readonly Label dots = new Label();

        public IndicatorsControl()
        {
            Content = dots;
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(0.5, 1, -1, -1));
            AbsoluteLayout.SetLayoutFlags(this, AbsoluteLayoutFlags.PositionProportional);
        }

        /// <summary>
        /// Both indicator styles are stored but never read in this stub: Update always writes plain
        /// dots into one label. In the package, indicators are separate views styled with these two
        /// styles.
        /// </summary>
        public Style SelectedIndicatorStyle { get; set; }

        public Style UnselectedIndicatorStyle { get; set; }

        internal override void Update(CardsView view)
        {
            var text = "";
            var count = view.ItemsCount;
            for (var i = 0; i < count; i++)
            {
                text += i == view.SelectedIndex ? "●" : "○";
            }
            dots.Text = text;
        }
    }
}
