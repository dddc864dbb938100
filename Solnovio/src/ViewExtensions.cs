using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace SolnoVio
{
    /// <summary>
    /// Fluent helpers for views built in code. They live in the root namespace, so every page and
    /// cell under SolnoVio sees them without a using.
    /// </summary>
    public static class ViewExtensions
    {
        public static TView Bind<TView>(this TView view, BindableProperty property, string path) where TView : BindableObject
        {
            view.SetBinding(property, path);
            return view;
        }

        public static TView Assign<TView>(this TView view, out TView variable)
        {
            variable = view;
            return view;
        }

        public static TView OnBindingContextChanged<TView>(this TView view, EventHandler handler) where TView : BindableObject
        {
            view.BindingContextChanged += handler;
            return view;
        }

        public static TView TapCommand<TView>(this TView view, ICommand command) where TView : View
        {
            view.GestureRecognizers.Add(new TapGestureRecognizer { Command = command });
            return view;
        }

        /// <summary>
        /// Position of item in the sequence, or -1 when it is absent or the sequence is null.
        /// </summary>
        public static int FindIndex(this IEnumerable source, object item)
        {
            if (source == null)
                return -1;

            var index = 0;
            foreach (var element in source)
            {
                if (Equals(element, item))
                    return index;
                index++;
            }
            return -1;
        }
    }
}
