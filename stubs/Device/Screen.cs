// Draws what the phone shows as text: the top page (or popup, or dialog), its title, then each
// visible element in order, numbered where a user can act on it; a view drawn by a platform
// renderer as its native view tells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Stubs.Device
{
    /// <summary>Something on screen a user can act on.</summary>
    public class Target
    {
        public int Number;
        public Element Element;
        /// <summary>What a tap does; null where a tap does nothing.</summary>
        public Action Tap;
        /// <summary>For lists and carousels: the row taps, by row index.</summary>
        public List<Action> Rows;
    }

    public class Screen
    {
        readonly StringBuilder text = new StringBuilder();
        readonly List<Target> targets = new List<Target>();
        int indent;

        public IReadOnlyList<Target> Targets => targets;

        public override string ToString() => text.ToString();

        public static Screen Draw(Application app)
        {
            var screen = new Screen();
            screen.DrawApp(app);
            return screen;
        }

        void DrawApp(Application app)
        {
            var page = app?.MainPage;
            if (page == null)
            {
                Line("(blank screen)");
                return;
            }
            var chain = Pages.OnScreen(page);
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack;
            var flyout = chain.OfType<FlyoutPage>().FirstOrDefault(f => f.IsPresented);
            Page top = flyout != null ? flyout.Flyout : chain.Last();
            if (popups.Count > 0)
            {
                Line($"== popup: {Name(popups.Last())} ==");
                DrawElement(popups.Last());
            }
            else
            {
                var title = chain.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrEmpty(t));
                Line($"== {title ?? Name(top)} ==");
                if (flyout != null)
                    Line("(menu open)");
                else if (chain.OfType<FlyoutPage>().Any())
                    Add("menu", () => chain.OfType<FlyoutPage>().First().IsPresented = true);
                var tabbed = chain.OfType<TabbedPage>().LastOrDefault();
                if (tabbed != null)
                    foreach (var child in tabbed.Children)
                    {
                        var tab = child;
                        Add("tab: " + tab.Title + (tabbed.CurrentPage == tab ? " (selected)" : ""), () => tabbed.CurrentPage = tab);
                    }
                foreach (var item in chain.SelectMany(p => p.ToolbarItems).Distinct())
                {
                    var menuItem = item;
                    Add("toolbar: " + (menuItem.Text ?? Source(menuItem.IconImageSource)), () => ((IMenuItemController)menuItem).Activate());
                }
                DrawElement(top);
            }
            var loading = Phone.Loading;
            if (loading != null)
                Line("(loading" + (loading.Length > 0 ? ": " + loading : "") + ")");
            foreach (var message in Phone.TakeMessages())
                Line("* " + message);
            var dialog = Phone.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                Line($"-- dialog: {dialog.Title} --");
                if (!string.IsNullOrEmpty(dialog.Message)) Line(dialog.Message);
                Line(dialog.TakesText
                    ? "answer with text" + (dialog.Options.Length > 0 ? " (or " + string.Join(" | ", dialog.Options.Where(o => o != null)) + ")" : "")
                    : "answer one of: " + string.Join(" | ", dialog.Options));
            }
        }

        static string Name(Element element) => element.GetType().Name;

        /// <summary>Adds a line (several for a text with line breaks); the screen has no empty lines.</summary>
        void Line(string line)
        {
            foreach (var part in (line ?? "").Split('\n'))
                if (part.Trim().Length > 0)
                    text.Append(' ', indent * 2).AppendLine(part.TrimEnd());
        }

        Target Add(string label, Action tap, Element element = null)
        {
            var target = new Target { Number = targets.Count + 1, Element = element, Tap = tap };
            targets.Add(target);
            Line($"[{target.Number}] {label}");
            return target;
        }

        static bool Visible(Element element) => !(element is VisualElement visual) || visual.IsVisible;

        static IEnumerable<Element> Children(Element element)
        {
            switch (element)
            {
                case ListView _:
                    return Enumerable.Empty<Element>();
                case ContentPage page:
                    return page.Content != null ? new Element[] { page.Content } : Enumerable.Empty<Element>();
                case ViewCell cell:
                    return cell.View != null ? new Element[] { cell.View } : Enumerable.Empty<Element>();
                default:
                    return ((IElementController)element).LogicalChildren;
            }
        }

        static TapGestureRecognizer TapOf(Element element) =>
            (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        /// <summary>A tap reaches every tap recognizer of the view, as on a phone.</summary>
        static Action TapAction(View view)
        {
            if (TapOf(view) == null) return null;
            return () =>
            {
                // Every recognizer fires on one tap here, even one whose NumberOfTapsRequired is
                // two or more, which on a phone fires only after that many taps.
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    tap.SendTapped(view);
            };
        }

        /// <summary>True where something inside needs its own number (an entry, a button...).</summary>
        static bool HasOwnTargets(Element element, TapGestureRecognizer outer = null)
        {
            outer = outer ?? TapOf(element);
            return Children(element).Where(Visible).Any(child =>
                child is InputView || child is Button || child is ImageButton || child is Switch || child is CheckBox ||
                child is Picker || child is DatePicker || child is TimePicker || child is ListView || child is ItemsView ||
                child is Xamarin.Forms.Maps.Map || (TapOf(child) != null && TapOf(child) != outer) || HasOwnTargets(child, outer));
        }

        /// <summary>The texts inside an element, on one line.</summary>
        static string Texts(Element element)
        {
            var parts = new List<string>();
            void Collect(Element e)
            {
                if (!Visible(e)) return;
                switch (e)
                {
                    case Label label:
                        var t = LabelText(label);
                        if (!string.IsNullOrWhiteSpace(t)) parts.Add(t.Trim());
                        return;
                    case Image image:
                        var s = Source(image.Source);
                        if (s != null) parts.Add($"(image {s})");
                        return;
                }
                foreach (var child in Children(e)) Collect(child);
            }
            Collect(element);
            return string.Join(" / ", parts);
        }

        static string LabelText(Label label)
        {
            if (label.FormattedText != null)
                return string.Concat(label.FormattedText.Spans.Select(s => s.Text));
            return label.Text;
        }

        public static string Source(ImageSource source)
        {
            switch (source)
            {
                case null: return null;
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return "icon " + font.Glyph;
                case StreamImageSource stream:
                    // ImageSource.FromResource keeps the resource's name only in its stream closures.
                    return ClosureText(stream.Stream?.Target, 3) ?? "picture";
                default: return source.GetType().Name;
            }
        }

        static string ClosureText(object closure, int depth)
        {
            if (closure == null || depth == 0) return null;
            foreach (var field in closure.GetType().GetFields())
            {
                var value = field.GetValue(closure);
                if (value is string text) return text;
                if (value is Delegate inner && ClosureText(inner.Target, depth - 1) is string found) return found;
            }
            return null;
        }

        void DrawChildren(Element element)
        {
            foreach (var child in Children(element))
                DrawElement(child);
        }

        void DrawElement(Element element)
        {
            // Unlike a phone, everything visible is drawn, also what shows only after scrolling,
            // every row of a list, every pin of a map wherever the map looks, and views with zero
            // opacity, which a phone leaves blank.
            if (element == null || !Visible(element)) return;
            var disabled = element is VisualElement v && !v.IsEnabled ? " (disabled)" : "";
            switch (element)
            {
                case Label label:
                    var labelText = LabelText(label);
                    var labelTap = TapAction(label);
                    if (labelTap != null) Add(labelText?.Trim(), labelTap, label);
                    else if (!string.IsNullOrWhiteSpace(labelText)) Line(labelText);
                    return;
                case Button button:
                    Add("button: " + (button.Text ?? Source(button.ImageSource)) + disabled, () => ((IButtonController)button).SendClicked(), button);
                    return;
                case ImageButton imageButton:
                    Add("button: (image " + Source(imageButton.Source) + ")" + disabled, () => ((IButtonController)imageButton).SendClicked(), imageButton);
                    return;
                case Entry entry:
                    Add($"entry '{entry.Placeholder}': " + (entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('•', entry.Text.Length) : entry.Text) + disabled, null, entry);
                    return;
                case Editor editor:
                    Add($"editor '{editor.Placeholder}': {editor.Text}" + disabled, null, editor);
                    return;
                case SearchBar search:
                    Add($"search '{search.Placeholder}': {search.Text}" + disabled, null, search);
                    return;
                case Switch toggle:
                    Add("switch " + (toggle.IsToggled ? "on" : "off") + disabled, null, toggle);
                    return;
                case CheckBox check:
                    Add("checkbox " + (check.IsChecked ? "[x]" : "[ ]") + disabled, null, check);
                    return;
                case Picker picker:
                    var items = picker.ItemsSource != null
                        ? picker.ItemsSource.Cast<object>().Select(i => picker.ItemDisplayBinding != null ? Display(picker, i) : i?.ToString()).ToList()
                        : picker.Items.ToList();
                    Add($"picker '{picker.Title}': {(picker.SelectedIndex >= 0 && picker.SelectedIndex < items.Count ? items[picker.SelectedIndex] : "")} (options: {string.Join(" | ", items.Select((o, i) => i + "=" + o))})" + disabled, null, picker);
                    return;
                case DatePicker date:
                    Add("date " + date.Date.ToString("yyyy-MM-dd") + disabled, null, date);
                    return;
                case TimePicker time:
                    Add("time " + time.Time + disabled, null, time);
                    return;
                case WebView web:
                    // A phone draws the web page itself; here only its URL or its HTML source
                    // shows.
                    Line("web page: " + ((web.Source as UrlWebViewSource)?.Url ?? (web.Source as HtmlWebViewSource)?.Html));
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning) Line("(working...)");
                    return;
                case Image image:
                    var imageTap = TapAction(image);
                    var label2 = "image " + Source(image.Source);
                    if (imageTap != null) Add(label2, imageTap, image);
                    else if (image.Source != null) Line(label2);
                    return;
                case ListView list:
                    DrawList(list);
                    return;
                case Xamarin.Forms.Maps.Map map:
                    DrawMap(map);
                    return;
                case XamForms.Controls.Calendar calendar:
                    DrawCalendar(calendar);
                    return;
            }
            // A view its platform renderer draws shows what the renderer's native view tells.
            var native = Platform.GetRenderer(element as VisualElement)?.View;
            if (native != null)
            {
                Line(Name(element) + ": " + native);
                return;
            }
            var tapAction = TapAction(element as View);
            if (tapAction != null)
            {
                if (!HasOwnTargets(element))
                {
                    var texts = Texts(element);
                    Add((texts.Length > 0 ? texts : "(" + Name(element) + ")") + disabled, tapAction, element);
                    return;
                }
                Add("(tap area)" + disabled, tapAction, element);
                indent++;
                DrawChildren(element);
                indent--;
                return;
            }
            DrawChildren(element);
        }

        static string Display(Picker picker, object item)
        {
            var probe = new Label { BindingContext = item };
            probe.SetBinding(Label.TextProperty, picker.ItemDisplayBinding);
            return probe.Text;
        }

        void DrawList(ListView list)
        {
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var rows = new List<Action>();
            var target = Add("list" + (list.IsEnabled ? "" : " (disabled)"), null, list);
            target.Rows = rows;
            indent++;
            if (list.Header is View header) DrawElement(header);
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < cells.Count; g++)
                {
                    var group = cells.GetGroup(g);
                    Line("group: " + CellText(cells[g]));
                    for (int i = 0; i < group.Count; i++)
                    {
                        int groupIndex = g, index = i;
                        var cell = group[i];
                        DrawRow(rows, cell, () => list.NotifyRowTapped(groupIndex, index, cell));
                    }
                }
            }
            else
            {
                for (int i = 0; i < cells.Count; i++)
                {
                    int index = i;
                    var cell = cells[i];
                    DrawRow(rows, cell, () => list.NotifyRowTapped(index, cell));
                }
            }
            if (rows.Count == 0) Line("(no rows)");
            if (list.Footer is View footer) DrawElement(footer);
            indent--;
        }

        void DrawRow(List<Action> rows, Cell cell, Action tap)
        {
            Line($"row {rows.Count}:");
            rows.Add(tap);
            indent++;
            if (cell is ViewCell viewCell) DrawElement(viewCell.View);
            else Line(CellText(cell));
            indent--;
        }

        static string CellText(Cell cell)
        {
            switch (cell)
            {
                case TextCell textCell: return textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " / " + textCell.Detail);
                case ViewCell viewCell: return Texts(viewCell.View);
                case SwitchCell switchCell: return switchCell.Text + ": " + (switchCell.On ? "on" : "off");
                case EntryCell entryCell: return entryCell.Label + ": " + entryCell.Text;
                default: return cell?.GetType().Name;
            }
        }

        void DrawCalendar(XamForms.Controls.Calendar calendar)
        {
            var range = (calendar.MinDate?.ToString("yyyy-MM-dd") ?? "") + ".." + (calendar.MaxDate?.ToString("yyyy-MM-dd") ?? "");
            var marked = calendar.SpecialDates.Count > 0 ? ", marked: " + string.Join(" ", calendar.SpecialDates.Select(d => d.Date.ToString("MM-dd"))) : "";
            Add($"calendar {range}, selected: {calendar.SelectedDate?.ToString("yyyy-MM-dd") ?? "none"}{marked}", null, calendar);
        }

        void DrawMap(Xamarin.Forms.Maps.Map map)
        {
            Line("map" + (map.IsShowingUser ? " (showing your position)" : ""));
            indent++;
            foreach (var pin in map.Pins.ToList())
            {
                var p = pin;
                Add($"pin: {p.Label} ({p.Address})", () => p.SendMarkerClick(), map);
            }
            indent--;
        }
    }
}
