using System;
using System.Runtime.CompilerServices;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using SolnoVio.Components;
using System.Text.RegularExpressions;
using SolnoVio.Helpers;
using System.Collections.Generic;



namespace SolnoVio.Implementations
{
    public class UI
    {
        /// <summary>
        /// Last CustomEntry built by CreateCustomEntry, CreateCustomImageEntry,
        /// CreateCustomSingleEntry, CreateCustomEntryPass or CreateCustomEntryNumeric. Each of
        /// those calls overwrites it, and the Set*PressLimiter methods attach their filters to
        /// whatever it holds at that moment.
        /// </summary>
        public static CustomEntry tempEntry;
        /// <summary>
        /// Tap recognizer from the latest CreateCustomOptions or CreateCustomHref call that
        /// received a non-empty command path. A call without a path leaves the previous recognizer
        /// in place here.
        /// </summary>
        public static TapGestureRecognizer tempGesture;
        public static StackLayout tempStack;
        /// <summary>
        /// Rounded frame built by the latest CreateCustomOptions call.
        /// </summary>
        public static Frame tempFrame;
        /// <summary>
        /// Title label from the latest CreateCustomSwitch or CreateCustomHref call.
        /// </summary>
        public static Label tempLabel;

        /// <summary>
        /// Returns a vertical stack holding the title row and then an inner stack with the entry
        /// and its underline. A length of 0 leaves MaxLength at the entry's default, and any other
        /// value caps it. Filtering depends on keyboard: with no keyboard, eventHandler is attached
        /// to TextChanged, or KeyPressLimiter when eventHandler is null. With a keyboard, no
        /// TextChanged handler is attached and eventHandler is ignored.
        /// </summary>
        public static StackLayout CreateCustomEntry(string title, string placeholder, string binding, bool required = false, Keyboard keyboard = null, bool enabled = true, EventHandler<TextChangedEventArgs> eventHandler = null,int length=0, string mascaraStr = null)
        {
            var mainCustomEntry = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            var stkTitle = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 3 };
            var lblTitulo = new Label { Text = title, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            stkTitle.Children.Add(lblTitulo);
            // The asterisk is a separate, smaller label placed right after the title in the
            // horizontal row, so it only exists when required is true.
            if (required)
            {
                var lblx = new Label { Text = "*", HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Start, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                stkTitle.Children.Add(lblx);
            }

            var StkCustomEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };
            var CustomHolder = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Placeholder = placeholder,
                IsEnabled = enabled
              
            };
            // Stored so that Set*PressLimiter, when wrapped around this call, attaches to this
            // entry. The next entry factory call replaces it.
            tempEntry = CustomHolder;

            CustomHolder.Unfocused += KeyLostFocus;
            if (length != 0)
            {
                CustomHolder.MaxLength = length;
            }
            // A null or empty path skips the binding and leaves the entry unbound.
            if (!String.IsNullOrEmpty(binding))
                CustomHolder.SetBinding(Entry.TextProperty, binding);

            // The mask behavior receives the same length value, including 0 when no cap was
            // passed.
            if (!String.IsNullOrEmpty(mascaraStr))
            {
                var masked = new MaskedBehavior();
                masked.Mask = mascaraStr;
                masked.MaxLength = length;
                CustomHolder.Behaviors.Add(masked);
            }

            if (keyboard == null)
            {
                if(eventHandler == null)
                    CustomHolder.TextChanged += KeyPressLimiter;
                else
                    CustomHolder.TextChanged += eventHandler;
            }
            else
            {
                // Only Keyboard.Email is applied here. Any other keyboard leaves the entry's
                // keyboard unchanged, yet still causes the TextChanged filter to be skipped.
                if(keyboard == Keyboard.Email)
                    CustomHolder.Keyboard = Xamarin.Forms.Keyboard.Email;
            }

            // A gray stack one unit high serves as the underline beneath the entry.
            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            StkCustomEntry.Children.Add(CustomHolder);
            StkCustomEntry.Children.Add(StkLine);

            mainCustomEntry.Children.Add(stkTitle);
            mainCustomEntry.Children.Add(StkCustomEntry);

            return mainCustomEntry;
        }

        /// <summary>
        /// Unfocused handler shared by every entry factory. Null text becomes the empty string and
        /// whitespace-only text such as "   " is cleared, so a bound property receives "" instead
        /// of null or blanks. Any other text is left exactly as typed, including spaces around real
        /// content.
        /// </summary>
        public static void KeyLostFocus(object sender, FocusEventArgs e)
        {
            Entry name = sender as Entry;
            if (String.IsNullOrEmpty(name.Text))
                name.Text = "";
            else
            {
                if (name.Text.Trim().Length == 0)
                    name.Text = "";
            }
        }


        /// <summary>
        /// Unfocused handler for integer fields. Null, empty or blank text becomes "". Otherwise
        /// every non-digit is stripped and the rest is parsed as an int. For example, "12a3"
        /// becomes "123" and "007" becomes "7". Text with no digits, or with more digits than an
        /// int holds (such as "99999999999"), fails the parse and is cleared.
        /// </summary>
        public static void KeyIntegerLostFocus(object sender, FocusEventArgs e)
        {
            Entry name = sender as Entry;
            if (String.IsNullOrEmpty(name.Text))
                name.Text = "";
            else
            {
                if (name.Text.Trim().Length == 0)
                    name.Text = "";
                else
                {
                    // rgx.ToString() returns the pattern string, which the static Regex.Replace
                    // then compiles and applies. The instance only carries the pattern.
                    Regex rgx = new Regex("[^0-9]");
                    if (!int.TryParse(Regex.Replace(name.Text, rgx.ToString(), string.Empty), out int aux))
                    {
                        name.Text = "";
                        return;
                    }
                    // Text is rewritten only when the parsed value's string differs in length from
                    // the typed text. When the digits already match, Text is not reassigned and
                    // TextChanged is not raised again.
                    if (aux.ToString().Length != name.Text.Length)
                        name.Text = aux.ToString();
                }
            }
        }

        /// <summary>
        /// Unfocused handler for decimal fields. Unlike KeyLostFocus, it leaves null or empty text
        /// untouched, so null stays null. Blank text is cleared, and any other text is parsed as a
        /// float using the current culture's number format. Unparseable text such as "abc" is
        /// cleared. Parsed text is rewritten in the float's own format when the lengths differ, so
        /// "1.50" becomes "1.5" under a culture that uses '.' as its decimal separator.
        /// </summary>
        public static void KeyNumericLostFocus(object sender, FocusEventArgs e)
        {
            Entry name = sender as Entry;
            if (String.IsNullOrEmpty(name.Text))
                return;

            if (name.Text.Trim().Length == 0)
                name.Text = "";
            else
            {
                if (!Single.TryParse(name.Text, out float number))
                {
                    name.Text = "";
                }
                else
                {
                    // Only the lengths are compared, so a reformatted value with the same length
                    // as the typed text keeps the typed form.
                    if (number.ToString().Length != name.Text.Length)
                        name.Text = number.ToString();
                }
            }
        }


        /// <summary>
        /// Default TextChanged filter. It removes every character that is not an ASCII letter,
        /// digit, whitespace, one of the listed accented vowels, or ñ/Ñ; for example, "Hola! #1"
        /// becomes "Hola 1". It works from e.NewTextValue and always reassigns Text. When the
        /// reassigned text is already clean, a further pass removes nothing, so the handler does
        /// not keep rewriting.
        /// </summary>
        static void KeyPressLimiter(object sender, TextChangedEventArgs e)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9\\sáéíóúÁÉÍÓÚÑñëäïüöÄËÏÖÜ]");
            var entry = sender as Entry;
            // The cursor position is read before Text is replaced and restored afterwards, so the
            // caret keeps its place when the text is rewritten.
            int cursorPosition = entry.CursorPosition;
            // A null new value skips filtering entirely.
            if (e.NewTextValue == null)
                return;
            entry.Text = Regex.Replace(e.NewTextValue, rgx.ToString(), string.Empty);
            entry.CursorPosition = cursorPosition;
        }
        static void KeyUserPressLimiter(object sender, TextChangedEventArgs e)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9._@-]");
            var entry = sender as Entry;
            int cursorPosition = entry.CursorPosition;
            if (entry.Text == null)
                return;
            var finalText = Regex.Replace(entry.Text, rgx.ToString(), string.Empty);
            if(finalText.Length != entry.Text.Length)
                entry.Text = finalText;
            entry.CursorPosition = cursorPosition;
        }

        /// <summary>
        /// Keeps only ASCII letters and digits; for example, "A-1 b" becomes "A1b". It follows the
        /// same read-compare-write pattern and cursor restore as KeyUserPressLimiter.
        /// </summary>
        static void KeyPlainPressLimiter(object sender, TextChangedEventArgs e)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9]");
            var entry = sender as Entry;
            int cursorPosition = entry.CursorPosition;
            if (entry.Text == null)
                return;
            var finalText = Regex.Replace(entry.Text, rgx.ToString(), string.Empty);
            if (finalText.Length != entry.Text.Length)
                entry.Text = finalText;
            entry.CursorPosition = cursorPosition;
        }
        /// <summary>
        /// Keeps only the digits 0-9, so signs and decimal separators are dropped too; for example,
        /// "-3.5" becomes "35".
        /// </summary>
        static void KeyNumericPressLimiter(object sender, TextChangedEventArgs e)
        {
            Regex rgx = new Regex("[^0-9]");
            var entry = sender as Entry;
            int cursorPosition = entry.CursorPosition;
            if (entry.Text == null)
                return;
            var finalText = Regex.Replace(entry.Text, rgx.ToString(), string.Empty);
            if (finalText.Length != entry.Text.Length)
                entry.Text = finalText;
            entry.CursorPosition = cursorPosition;
        }

        /// <summary>
        /// These four wrappers attach a filter to tempEntry and return their argument unchanged,
        /// without inspecting it. They therefore work when wrapped directly around an entry factory
        /// call, as in SetNumericPressLimiter(CreateCustomEntry(...)). Any filter the factory
        /// already attached stays in place, so both run. On a default CreateCustomEntry,
        /// KeyPressLimiter and KeyNumericPressLimiter together leave only digits.
        /// </summary>
        public static StackLayout SetPressLimiter(StackLayout customElement)
        {
            tempEntry.TextChanged += KeyPressLimiter;
            return customElement;
        }
        public static StackLayout SetUserPressLimiter(StackLayout customElement)
        {
            tempEntry.TextChanged += KeyUserPressLimiter;
            return customElement;
        }
        public static StackLayout SetPlainPressLimiter(StackLayout customElement)
        {
            tempEntry.TextChanged += KeyPlainPressLimiter;
            return customElement;
        }
        public static StackLayout SetNumericPressLimiter(StackLayout customElement)
        {
            tempEntry.TextChanged += KeyNumericPressLimiter;
            return customElement;
        }


        /// <summary>
        /// Builds a borderless entry with an icon beside it. A grid with two columns and one row
        /// holds the entry in column 0 and a stack containing the embedded-resource image in column
        /// 1, and the underline stack is added below the grid. The title becomes the entry's
        /// placeholder, there is no title row, and length (16 unless given) always sets MaxLength.
        /// Keyboard and filter handling follow CreateCustomEntry, except that the keyboard is also
        /// assigned in the initializer.
        /// </summary>
        public static StackLayout CreateCustomImageEntry(string title, string image, int length=16, string textBind = null, string buttonBind = null, int[] porcent = null, Keyboard keyboard = null, bool enabled = true, EventHandler<TextChangedEventArgs> eventHandler = null, string mascaraStr = null)
        {
            var main = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = 0,
                Padding = 0
            };

            var mainGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0,
                Padding = 0
            };

            main.Children.Add(mainGrid);
            // Without porcent, the grid receives the column spec {9, 1}. A caller's array is
            // passed through as given.
            if (porcent == null)
                mainGrid.Grid_AddColums(new int[2] { 9, 1 });
            else
                mainGrid.Grid_AddColums(porcent);
            mainGrid.Grid_AddRows();

            var entry = new CustomEntry
            {
                Placeholder = title,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = keyboard,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = ColorManager.UXGray,
                IsEnabled = enabled,
                MaxLength=length
                
            };

            mainGrid.Children.Add(entry, 0, 0);

            entry.Unfocused += KeyLostFocus;
   
            if (!string.IsNullOrEmpty(mascaraStr))
            {
                var masked = new MaskedBehavior();
                masked.Mask = mascaraStr;
                masked.MaxLength = length;
                entry.Behaviors.Add(masked);
            }

            // Set here as in the other entry factories, so the Set*PressLimiter wrappers also work
            // on this control.
            tempEntry = entry;
            if (!String.IsNullOrEmpty(textBind))
                entry.SetBinding(Entry.TextProperty, textBind);


            if (keyboard == null)
            {
                if (eventHandler == null)
                    entry.TextChanged += KeyPressLimiter;
                else
                    entry.TextChanged += eventHandler;
            }
            else
            {
                // The initializer already applied the keyboard, so this branch only repeats it for
                // Email. The effect that matters is that passing any keyboard skips the
                // TextChanged filter.
                if (keyboard == Keyboard.Email)
                    entry.Keyboard = Xamarin.Forms.Keyboard.Email;
            }

            // The image sits inside a fill-and-expand stack, so the tap recognizer added below
            // covers the whole right column rather than just the 22.5-unit icon.
            var rightStackLayout = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            mainGrid.Children.Add(rightStackLayout, 1, 0);

            var image1 = new Image
            {
                Source = ImageSource.FromResource(image),
                WidthRequest = 22.5,
                Margin = 5,
                HeightRequest = 22.5,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            rightStackLayout.Children.Add(image1);


            // With a command path, a tap invokes that command from the binding context. Without
            // one, the icon has no tap action.
            if (!String.IsNullOrEmpty(buttonBind))
            {
                var tapImage = new TapGestureRecognizer();
                tapImage.SetBinding(TapGestureRecognizer.CommandProperty, buttonBind);
                rightStackLayout.GestureRecognizers.Add(tapImage);
            }


            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            main.Children.Add(StkLine);

            return main;
        }

        /// <summary>
        /// Same entry setup as CreateCustomImageEntry but without the grid or icon: just the entry
        /// and its underline in a vertical stack. The binding is explicitly TwoWay, so typing
        /// writes back to the bound property.
        /// </summary>
        public static StackLayout CreateCustomSingleEntry(string title,int length=16,string textBind = null, Keyboard keyboard = null, bool enabled = true, EventHandler<TextChangedEventArgs> eventHandler = null, string mascaraStr = null)
        {

            var stackContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = 0,
                Padding = 0
            };

            var entry = new CustomEntry
            {
                Placeholder = title,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = keyboard,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = ColorManager.UXGray,
                IsEnabled = enabled,
                MaxLength = length
            };

            entry.Unfocused += KeyLostFocus;

            if (!string.IsNullOrEmpty(mascaraStr))
            {
                var masked = new MaskedBehavior();
                masked.Mask = mascaraStr;
                masked.MaxLength = length;
                entry.Behaviors.Add(masked);
            }
            stackContainer.Children.Add(entry);

            tempEntry = entry;
            if (!String.IsNullOrEmpty(textBind))
                entry.SetBinding(Entry.TextProperty, textBind,BindingMode.TwoWay);

            if (keyboard == null)
            {
                if (eventHandler == null)
                    entry.TextChanged += KeyPressLimiter;
                else
                    entry.TextChanged += eventHandler;
            }
            else
            {
                if (keyboard == Keyboard.Email)
                    entry.Keyboard = Xamarin.Forms.Keyboard.Email;
            }

            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            stackContainer.Children.Add(StkLine);

            return stackContainer;
        }

        /// <summary>
        /// Titled password entry with a show/hide icon to the right of the field. It starts masked
        /// with a fixed MaxLength of 20 and has no TextChanged filter, so any character can be
        /// typed. The binding path is applied with no empty check.
        /// </summary>
        public static StackLayout CreateCustomEntryPass(string title, string placeholder, string binding, bool required = false)
        {
            var mainCustomEntry = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            var stkTitle = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 3 };
            var lblTitulo = new Label { Text = title, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            stkTitle.Children.Add(lblTitulo);
            if (required)
            {
                var lblx = new Label { Text = "*", HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Start, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                stkTitle.Children.Add(lblx);
            }
            var StkCustomEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };
            var StkEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Horizontal };
            var CustomHolder = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                IsPassword = true,
                MaxLength = 20,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Placeholder = placeholder
        
            };

            tempEntry = CustomHolder;

            CustomHolder.Unfocused += KeyLostFocus;

            CustomHolder.SetBinding(Entry.TextProperty, binding);

            var tp = new TapGestureRecognizer();

            var imgToggle = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_hide.png"),
                WidthRequest = 24,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center

            };
            imgToggle.GestureRecognizers.Add(tp);
            // The command captures this call's entry and icon, so each password field toggles
            // independently. Each tap flips IsPassword and shows the hide image while the text is
            // masked and the nohide image while it is visible.
            tp.Command = new Command(() =>
            {
                CustomHolder.IsPassword = !CustomHolder.IsPassword;
                imgToggle.Source = CustomHolder.IsPassword ? ImageSource.FromResource("SolnoVio.Images.img_solnovio_hide.png") : ImageSource.FromResource("SolnoVio.Images.img_solnovio_nohide.png");
            });

            StkEntry.Children.Add(CustomHolder);
            StkEntry.Children.Add(imgToggle);

            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand,HeightRequest=1,BackgroundColor=ColorManager.UXGray};

            StkCustomEntry.Children.Add(StkEntry);
            StkCustomEntry.Children.Add(StkLine);

            mainCustomEntry.Children.Add(stkTitle);
            mainCustomEntry.Children.Add(StkCustomEntry);

            return mainCustomEntry;
        }

        /// <summary>
        /// Titled entry with the numeric keyboard and MaxLength set to limit (10 by default). No
        /// character-stripping filter is attached; only the length handler below and KeyLostFocus
        /// act on the text.
        /// </summary>
        public static StackLayout CreateCustomEntryNumeric(string title, string placeholder, string binding, int limit = 10, bool required = false)
        {
            var mainCustomEntry = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            var lblTitulo = new Label { Text = title, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            var stkTitle = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 3 };
            stkTitle.Children.Add(lblTitulo);
            if (required)
            {
                var lblx = new Label { Text = "*", HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Start, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                stkTitle.Children.Add(lblx);
            }
            var StkCustomEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };
            var CustomHolder = new CustomEntry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = Keyboard.Numeric,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Placeholder = placeholder,
                MaxLength = limit
            };

            tempEntry = CustomHolder;

            CustomHolder.Unfocused += KeyLostFocus;

            if (!String.IsNullOrEmpty(binding))
                CustomHolder.SetBinding(Entry.TextProperty, binding);

            // Length guard that works alongside MaxLength. Whenever Text exceeds limit, it drops
            // the last character, and the reassignment raises TextChanged again. So 13 characters
            // with limit 10 are trimmed to 12, then 11, then 10, always from the end.
            CustomHolder.TextChanged += (sender, args) =>
            {
                Entry entry = (Entry)sender;
                string text = entry.Text;
                if (text != null && text.Length > limit)
                {
                    text = text.Remove(text.Length - 1);
                    entry.Text = text;
                }
            };

            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            StkCustomEntry.Children.Add(CustomHolder);

            StkCustomEntry.Children.Add(StkLine);

            mainCustomEntry.Children.Add(stkTitle);
            mainCustomEntry.Children.Add(StkCustomEntry);

            return mainCustomEntry;
        }

        /// <summary>
        /// Titled date field: a CustomDatePicker that shows day/month/four-digit year, with Date
        /// bound TwoWay to the given path so a picked date writes back. Nothing is stored in the
        /// temp fields.
        /// </summary>
        public static StackLayout CreateCustomDatePicker(string title, string binding, bool required = false)
        {
            var mainCustomEntry = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            var stkTitle = new StackLayout { HorizontalOptions = LayoutOptions.StartAndExpand, Orientation = StackOrientation.Horizontal, Padding = 0, Spacing = 3 };

            var lblTitulo = new Label { Text = title, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) };
            stkTitle.Children.Add(lblTitulo);

            if (required)
            {
                var lblx = new Label { Text = "*", HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = TextAlignment.Start, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                stkTitle.Children.Add(lblx);
            }

            var StkCustomEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };
            var CustomHolder = new CustomDatePicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry)),
                Format = "dd/MM/yyyy",
            };
            CustomHolder.SetBinding(DatePicker.DateProperty, binding, BindingMode.TwoWay);

            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            StkCustomEntry.Children.Add(CustomHolder);
            StkCustomEntry.Children.Add(StkLine);

            mainCustomEntry.Children.Add(stkTitle);
            mainCustomEntry.Children.Add(StkCustomEntry);

            return mainCustomEntry;
        }

        /// <summary>
        /// Titled dropdown: a CustomPicker whose ItemsSource and SelectedIndex are bound to the two
        /// paths, with an image to its right in a horizontal stack and the usual underline below.
        /// By Picker convention, a SelectedIndex of -1 means no item is chosen.
        /// </summary>
        public static StackLayout CreateCustomPickerDown(string title, string itembinder, string indexbinder,bool required = false)
        {
            var mainCustomEntry = new StackLayout { Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, Spacing = 0 };
            var stkTitle = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = 0,
                Spacing = 3
            };

            var lblTitulo = new Label
            {
                Text = title,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            stkTitle.Children.Add(lblTitulo);
 

            if (required)
            {
                var lblx = new Label
                {
                    Text = "*",
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Start,
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                };
                stkTitle.Children.Add(lblx);
            }

            var StkCustomEntry = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Padding = new Thickness(0, 5, 0, 0) };

            var StkDown = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            var image1 = new Image
            {
                Source = ImageSource.FromResource("SolnoVio.Images.img_solnovio_pickerdown.png"),
                WidthRequest = 19.2,
                HeightRequest = 19.2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            var CustomHolder = new CustomPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Entry))
            };

            CustomHolder.SetBinding(Picker.ItemsSourceProperty, itembinder);
            CustomHolder.SetBinding(Picker.SelectedIndexProperty, indexbinder);

            StkDown.Children.Add(CustomHolder);
            StkDown.Children.Add(image1);

            var StkLine = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 1, BackgroundColor = ColorManager.UXGray };

            StkCustomEntry.Children.Add(StkDown);
            StkCustomEntry.Children.Add(StkLine);

            mainCustomEntry.Children.Add(stkTitle);
            mainCustomEntry.Children.Add(StkCustomEntry);
            return mainCustomEntry;
        }

        /// <summary>
        /// Builds a row with a gray title label that expands from the left and a switch pinned to
        /// the end, with the switch's IsToggled bound to itembinder. When eventArgs is not null it
        /// is attached to Toggled, so it runs both for taps and for changes pushed in through the
        /// binding.
        /// </summary>
        public static StackLayout CreateCustomSwitch(string title,string itembinder,EventHandler<ToggledEventArgs> eventArgs)
        {
            var frame = new Frame();
            frame.HorizontalOptions = LayoutOptions.FillAndExpand;
            frame.HeightRequest = 65;
            frame.HasShadow = false;
            frame.BorderColor = ColorManager.UXGray;
            var StkTitle = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing=15
            };

            var lblTitulo = new Label
            {
                Text = title,
                TextColor = Color.Gray,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };

            // Published so callers can restyle the title after this call returns.
            tempLabel = lblTitulo;

            var customSwitch = new Switch()
            {
                OnColor = ColorManager.UIKitPurple,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };

            customSwitch.SetBinding(Switch.IsToggledProperty, itembinder);

            StkTitle.Children.Add(lblTitulo);
            StkTitle.Children.Add(customSwitch);

            if (eventArgs != null)
                customSwitch.Toggled += eventArgs;

            frame.Content = StkTitle;

            return StkTitle;
        }

        /// <summary>
        /// Builds a rounded button with bold white text: a Frame of heightRequest height (44 by
        /// default) and corner radius 10, inside a stack of the same height. When medium is true
        /// the label uses NamedSize.Large; otherwise it uses NamedSize.Small.
        /// </summary>
        public static StackLayout CreateCustomOptions(string title, string itembinder = null, Color Background = default, int heightRequest = 44, bool medium = false)
        {
            var item = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = heightRequest,
            };

            // A Background equal to default(Color), which is what callers get by omitting it,
            // falls back to ColorManager.UIKitAqua.
            Color Fondo = Background == default ? ColorManager.UIKitAqua : Background;
            var labelStkStyle = new Frame
            {
                BackgroundColor = Fondo,
                Margin = 0,
                Padding = 0,
                HeightRequest = heightRequest,
                HasShadow = false,
                CornerRadius = 10
            };
            tempFrame = labelStkStyle;

            // The tap command is bound on the frame, so the rounded area is the touch target
            // rather than the outer stack. tempGesture is updated only in this branch.
            if (!String.IsNullOrEmpty(itembinder))
            {
                var _swipeGesture = new TapGestureRecognizer();
                _swipeGesture.SetBinding(TapGestureRecognizer.CommandProperty, itembinder);
                tempGesture = _swipeGesture;
                labelStkStyle.GestureRecognizers.Add(_swipeGesture);
            }

            var Area = new Label
            {
                Text = title,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(medium ? NamedSize.Large : NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };

            labelStkStyle.Content = Area;

            item.Children.Add(labelStkStyle);
            
            return item;
        }

       /// <summary>
       /// Builds a link-style label that is bold, centered and colored ColorManager.UXBlueLight,
       /// inside a stack with zero spacing. The command is bound to a tap recognizer on the stack,
       /// so its whole fill-and-expand area responds to taps.
       /// </summary>
       public static StackLayout CreateCustomHref(string title, string itembinder = null, bool underlined=false)
        {
            var stkContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing=0,
                Margin=0,
                Padding=0
            };

            var lblTitulo = new Label
            {
                Text = title,
                TextColor = ColorManager.UXBlueLight,
                FontAttributes=FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            if (underlined)
                lblTitulo.Style = new Style(typeof(CustomLabel)) { Setters = { new Setter { Property = CustomLabel.IsUnderlinedProperty, Value = true } } };
            stkContainer.Children.Add(lblTitulo);
            tempLabel = lblTitulo;
            if (!String.IsNullOrEmpty(itembinder))
            {
                var _swipeGesture = new TapGestureRecognizer();
                _swipeGesture.SetBinding(TapGestureRecognizer.CommandProperty, itembinder);
                stkContainer.GestureRecognizers.Add(_swipeGesture);
                tempGesture = _swipeGesture;
            }

            return stkContainer;
        }

        /// <summary>
        /// Four static styles drive radio appearance and are shared by every CustomFrameRadio.
        /// Selected frames are UXPurple with white text, and unselected frames are UIKitWhite with
        /// black text.
        /// </summary>
        static Style frameRadioSelectLblStyle = new Style(typeof(Label))
        {
            Setters = {
                new Setter {
                    Property = Label.TextColorProperty,
                    Value = ColorManager.UIKitWhite
                }
            }
        };

        static Style frameRadioUnselectLblStyle = new Style(typeof(Label))
        {
            Setters = {
                new Setter {
                    Property = Label.TextColorProperty,
                    Value = ColorManager.UIKitBlack
                }
            }
        };

        static Style frameRadioSelectFrmStyle = new Style(typeof(Frame))
        {
            Setters = {
                new Setter {
                    Property = Frame.BackgroundColorProperty,
                    Value = ColorManager.UXPurple
                }
            }
        };

        static Style frameRadioUnselectFrmStyle = new Style(typeof(Frame))
        {
            Setters = {
                new Setter {
                    Property = Frame.BackgroundColorProperty,
                    Value = ColorManager.UIKitWhite
                }
            }
        };

        /// <summary>
        /// Frame used as one option in a CustomRadioGroup. label must point to the frame's content
        /// label before setSelect or setUnselect runs, because both restyle it;
        /// CreateCustomFrameRadio sets it. value reflects whichever of those two methods ran last.
        /// </summary>
        public class CustomFrameRadio : Frame
        {
            /// <summary>
            /// Position in the owning group's array. It is assigned by SetCustomRadioGroup and
            /// reported as the selected index.
            /// </summary>
            public int id;
            public Label label;
            public bool value = false;
            public void setSelect()
            {
                value = true;
                this.Style = frameRadioSelectFrmStyle;
                label.Style = frameRadioSelectLblStyle;
            }
            public void setUnselect()
            {
                value = false;
                this.Style = frameRadioUnselectFrmStyle;
                label.Style = frameRadioUnselectLblStyle;
            }
        }

        /// <summary>
        /// Selection through this class always clears every radio first, then styles the chosen one
        /// and records its id in selectedIndex. This leaves exactly one frame selected; after
        /// ClearRadioGroup, selectedIndex is -1.
        /// </summary>
        public class CustomRadioGroup
        {
            public Action<object> action { set; get; }
            public int selectedIndex = 0;
            CustomFrameRadio[] radios;

            /// <summary>
            /// Must run before SelectRadio or ClearRadioGroup, because both read the stored array.
            /// Each radio gets its position as id plus a tap recognizer. A tap clears the group,
            /// selects that radio and passes its index, boxed as object, to action. No radio is
            /// styled here, so the frames keep their initial look until a tap or a SelectRadio
            /// call.
            /// </summary>
            public void SetCustomRadioGroup(Action<object> action=null,params CustomFrameRadio[] radios)
            {
                this.action = action;
                this.radios = radios;
                for (int i = 0; i < radios.Length; i++)
                {

                    radios[i].id = i;

                    TapGestureRecognizer tp = new TapGestureRecognizer();
                    radios[i].GestureRecognizers.Add(tp);
                    // A fresh copy is needed on each iteration because a C# for-loop variable is
                    // shared across iterations. A lambda capturing i directly would see
                    // radios.Length after the loop and index past the end of the array.
                    int index = i;
                    tp.Command = new Command(() =>
                    {
                        ClearRadioGroup();
                        radios[index].setSelect();
                        selectedIndex = radios[index].id;
                        // The lambda captures the action parameter, not the property, so assigning
                        // the action property later does not change what taps invoke.
                        if (action != null)
                            action(selectedIndex);
                    });
                }
            }


            /// <summary>
            /// Programmatic selection that applies the same restyling as a tap but does not invoke
            /// action. An index at or beyond the array length is written to the console and
            /// ignored, leaving the current selection intact.
            /// </summary>
            public void SelectRadio(int radioIndex)
            {
                if (radioIndex >= this.radios.Length)
                {
                    Console.WriteLine("Radio Select:Index out of range");
                    return;
                }
                    
                ClearRadioGroup();
                radios[radioIndex].setSelect();
                selectedIndex = radios[radioIndex].id;
            }
            /// <summary>
            /// Applies the unselected styles to every radio and marks the group as having no
            /// selection with -1.
            /// </summary>
            public void ClearRadioGroup()
            {
                for (int i = 0; i < radios.Length; i++)
                    radios[i].setUnselect();
                this.selectedIndex = -1;
            }
        }

        /// <summary>
        /// Builds a frame, 40 by 40 by default, with a black border and corner radius 5, holding a
        /// centered bold micro-size label. The label is also stored in the label field so the radio
        /// styles can recolor it. No selection style is applied yet.
        /// </summary>
        public static CustomFrameRadio CreateCustomFrameRadio(string labelText,double width=40,double height=40)
        {
            CustomFrameRadio fr = new CustomFrameRadio();
            fr.CornerRadius = 5;
            fr.BorderColor = Color.Black;
            fr.HorizontalOptions = LayoutOptions.Center;
            fr.VerticalOptions = LayoutOptions.Center;
            fr.HasShadow = false;
            fr.HeightRequest = height;
            fr.WidthRequest = width;
            fr.Padding = 5;
            fr.Margin = 0;
            var Area = new Label
            {
                Text = labelText,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            fr.label = Area;
            fr.Content = Area;
            return fr;
        }

        /// <summary>
        /// Maps a width to a named font size using inclusive upper bounds: up to 360 gives Micro,
        /// above 360 up to 412 gives Small, above 412 up to 600 gives Medium, and above 600 gives
        /// Large. For example, 412 yields Small and 412.5 yields Medium.
        /// </summary>
        public static double GetFontSizeByScreen(float WidthScreen)
        {
            double fontSize;
            if (WidthScreen <= 360)
                fontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            else if (WidthScreen <= 412)
                fontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            else if (WidthScreen <= 600)
                fontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            else
                fontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            return fontSize;
        }

        public static void HideKeyboard()
        {

        }
    }
}
