/*
 * Wraps an InternalPaginator and copies its items once, at construction, into a typed list.
 * HasNextPage, PageSize and RequestNextPage forward to the wrapped paginator.
 */
using System.Collections.Generic;
namespace Com.Twilio.Chat
{
    public sealed class Paginator<T>
    {
        InternalPaginator paginator = null;
        IList<T> typedItems = null;

        public Paginator(InternalPaginator paginator)
        {
            this.typedItems = new List<T>();
            this.paginator = paginator;

            foreach (object o in paginator.Items)
            {
                // Each item is cast to T, so an item of another type throws InvalidCastException;
                // a null paginator already fails earlier, on paginator.Items.
                typedItems.Add((T)o);
            }
        }

        public bool HasNextPage
        {
            get { return paginator.HasNextPage; }
        }

        public IList<T> Items
        {
            get { return typedItems; }
        }

        public long PageSize
        {
            get { return paginator.PageSize; }
        }

        public void RequestNextPage(CallbackListener<Paginator<T>> listener)
        {
            paginator.RequestNextPage(listener);
        }
    }
}
