// Stand-in of what Xamarin.Forms' Android renderers do for pages: the page on screen is enabled
// for the platform and gets Appearing; a page that leaves the screen gets Disappearing. A scroll
// view on screen scrolls where it is asked to and reports the scroll finished. A view of the app's
// pages whose type has a registered renderer gets one, until it leaves the app's pages.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms.Platform.Android
{
    public static class Pages
    {
        static List<Page> shown = new List<Page>();
        static readonly ConditionalWeakTable<ScrollView, object> scrolling = new ConditionalWeakTable<ScrollView, object>();
        static List<VisualElement> rendered = new List<VisualElement>();

        /// <summary>The pages on screen, outermost first: containers, then the page they show.</summary>
        public static List<Page> OnScreen(Page root)
        {
            var chain = new List<Page>();
            for (var page = root; page != null;)
            {
                chain.Add(page);
                switch (page)
                {
                    case FlyoutPage flyout:
                        if (flyout.IsPresented) chain.Add(flyout.Flyout);
                        page = flyout.Detail;
                        break;
                    case IPageContainer<Page> container:
                        page = container.CurrentPage;
                        break;
                    default:
                        page = null;
                        break;
                }
            }
            return chain;
        }

        /// <summary>Brings Appearing/Disappearing in step with what is on screen now.</summary>
        public static void Sync()
        {
            var now = OnScreen(Application.Current?.MainPage).Where(p => p != null).ToList();
            foreach (var gone in shown.Where(p => !now.Contains(p)).Reverse())
                gone.SendDisappearing();
            foreach (var page in now.Where(p => !shown.Contains(p)))
            {
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
            shown = now;
            foreach (var page in now)
                Scrolls(page);
            Renderers();
        }

        /// <summary>Makes the renderers of views that came into the app's pages; lets go of those that left.</summary>
        static void Renderers()
        {
            var views = new List<VisualElement>();
            void Walk(Element element)
            {
                if (element is VisualElement visual && Platform.RendererType(visual.GetType()) != null)
                    views.Add(visual);
                foreach (var child in ((IElementController)element).LogicalChildren)
                    Walk(child);
            }
            if (Application.Current?.MainPage != null)
                Walk(Application.Current.MainPage);
            foreach (var gone in rendered.Where(v => !views.Contains(v)))
                Platform.Release(gone);
            foreach (var view in views.Where(v => Platform.GetRenderer(v) == null))
                Platform.CreateRendererWithContext(view, Forms.Context);
            rendered = views;
        }

        static void Scrolls(Element element)
        {
            if (element is ScrollView scroll && !scrolling.TryGetValue(scroll, out _))
            {
                scrolling.Add(scroll, null);
                scroll.ScrollToRequested += (sender, e) =>
                {
                    var controller = (IScrollViewController)scroll;
                    if (e.Mode == ScrollToMode.Position)
                        controller.SetScrolledPosition(e.ScrollX, e.ScrollY);
                    controller.SendScrollFinished();
                };
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Scrolls(child);
        }
    }
}
