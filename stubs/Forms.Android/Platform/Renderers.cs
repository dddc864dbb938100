// Stand-in of Xamarin.Forms' Android renderers (Xamarin.Forms.Platform.Android): the renderer of a
// view whose type a head registers with [assembly: ExportRenderer], made with the activity's
// context when the view comes on screen and given its element, and let go when the view leaves
// the screen. A renderer draws with its native control (an Android view); nothing is drawn here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IDisposable
    {
        VisualElement Element { get; }

        /// <summary>The Android view the renderer draws with.</summary>
        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    /// <summary>
    /// A plain object here, while in Xamarin.Forms the renderer is itself an Android view group.
    /// </summary>
    public abstract class VisualElementRenderer<TElement> : IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context)
        {
            Context = context;
        }

        protected Context Context { get; }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        /// <summary>
        /// Null here unless a subclass overrides it, while in Xamarin.Forms the renderer is itself
        /// the view.
        /// </summary>
        public virtual global::Android.Views.View View => null;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) => ElementChanged?.Invoke(this, e);

        /// <summary>
        /// Does nothing here, while in Xamarin.Forms the base reacts to properties such as
        /// IsEnabled and raises ElementPropertyChanged.
        /// </summary>
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                SetElement(null);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        public override global::Android.Views.View View => Control;

        /// <summary>
        /// Only stores the control here, while Xamarin.Forms also adds it as a child of the
        /// renderer's view.
        /// </summary>
        protected void SetNativeControl(TNativeView control) => Control = control;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                Control?.Dispose();
                Control = null;
            }
        }
    }

    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static Dictionary<Type, Type> registered;

        /// <summary>The renderer a head registered for the element's type (or a base type); null if none.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var type = RendererType(element.GetType());
            if (type == null)
                return null;
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, context);
            renderers.AddOrUpdate(element, renderer);
            renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            element != null && renderers.TryGetValue(element, out var renderer) ? renderer : null;

        /// <summary>Lets go of the element's renderer.</summary>
        internal static void Release(VisualElement element)
        {
            var renderer = GetRenderer(element);
            renderers.Remove(element);
            renderer?.Dispose();
        }

        internal static Type RendererType(Type view)
        {
            if (registered == null)
            {
                registered = new Dictionary<Type, Type>();
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    foreach (var export in assembly.GetCustomAttributes<ExportRendererAttribute>())
                        registered[export.Handler] = export.Target;
            }
            for (var type = view; type != null; type = type.BaseType)
                if (registered.TryGetValue(type, out var renderer))
                    return renderer;
            return null;
        }
    }
}
