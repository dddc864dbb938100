// Stand-in of the NuGet package Xam.Plugin.TabView: a row of tappable tab headers over the content
// of the selected tab.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Xam.Plugin.TabView
{
    public class TabItem
    {
        public TabItem(string headerText, View content)
        {
            HeaderText = headerText;
            Content = content;
        }

        public string HeaderText { get; }
        public View Content { get; }
    }

    public class TabViewControl : StackLayout
    {
        readonly List<TabItem> items;
        readonly List<Label> headers = new List<Label>();
        readonly StackLayout header = new StackLayout { Orientation = StackOrientation.Horizontal };
        Color headerTabTextColor = Color.Default;
        Color headerSelectionUnderlineColor = Color.Default;
        double headerTabTextFontSize = -1;
        int selectedIndex = -1;

        public TabViewControl(List<TabItem> tabItems, int selectedTabIndex = 0)
        {
            items = tabItems;
            Spacing = 0;
            var body = new Grid();
            for (var i = 0; i < items.Count; i++)
            {
                var index = i;
                var label = new Label { Text = items[i].HeaderText };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (sender, e) => Select(index);
                label.GestureRecognizers.Add(tap);
                headers.Add(label);
                header.Children.Add(label);
                items[i].Content.IsVisible = false;
                body.Children.Add(items[i].Content);
            }
            Children.Add(header);
            Children.Add(body);
            Select(selectedTabIndex);
        }

        public Color HeaderBackgroundColor
        {
            get { return header.BackgroundColor; }
            set { header.BackgroundColor = value; }
        }

        public Color HeaderTabTextColor
        {
            get { return headerTabTextColor; }
            set { headerTabTextColor = value; ShowHeaders(); }
        }

        /// <summary>Colour of the selected tab's header.</summary>
        public Color HeaderSelectionUnderlineColor
        {
            get { return headerSelectionUnderlineColor; }
            set { headerSelectionUnderlineColor = value; ShowHeaders(); }
        }

        public double HeaderTabTextFontSize
        {
            get { return headerTabTextFontSize; }
            set { headerTabTextFontSize = value; ShowHeaders(); }
        }

        public void SelectFirst() => Select(0);

        public void SelectLast() => Select(items.Count - 1);

        public void SelectNext() => Select(selectedIndex + 1);

        public void SelectPrevious() => Select(selectedIndex - 1);

        void Select(int index)
        {
            if (index < 0 || index >= items.Count)
            {
                return;
            }
            selectedIndex = index;
            for (var i = 0; i < items.Count; i++)
            {
                items[i].Content.IsVisible = i == index;
            }
            ShowHeaders();
        }

        /// <summary>The selected header is bold and in the selection colour.</summary>
        void ShowHeaders()
        {
            for (var i = 0; i < headers.Count; i++)
            {
                var selected = i == selectedIndex;
                headers[i].FontAttributes = selected ? FontAttributes.Bold : FontAttributes.None;
                // This stub draws no underline: HeaderSelectionUnderlineColor colours the selected
                // header's text, where the package draws a coloured line under the selected tab.
                headers[i].TextColor = selected ? headerSelectionUnderlineColor : headerTabTextColor;
                if (headerTabTextFontSize > 0)
                {
                    headers[i].FontSize = headerTabTextFontSize;
                }
            }
        }
    }
}
