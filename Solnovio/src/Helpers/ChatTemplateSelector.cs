/*
 * Picks a list cell template for each chat item. Messages map to incoming or outgoing cells, in
 * text or media form, depending on whether the session's chat user wrote them. Member entries and
 * any other content type get the member cell.
 */
using System;
using SolnoVio.CellViews;

using Xamarin.Forms;

namespace SolnoVio.Helpers
{
    class ChatTemplateSelector : DataTemplateSelector
    {
        DataTemplate incomingDataTemplate;
        DataTemplate outgoingDataTemplate;
        DataTemplate incomingDataMediaTemplate;
        DataTemplate outgoingDataMediaTemplate;
        DataTemplate memberTemplate;

        /// <summary>
        /// The five templates are built once here, and the same instances are returned on every
        /// selection.
        /// </summary>
        public ChatTemplateSelector()
        {
            this.incomingDataTemplate = new DataTemplate(typeof(IncomingViewCell));
            this.outgoingDataTemplate = new DataTemplate(typeof(OutgoingViewCell));
            this.incomingDataMediaTemplate = new DataTemplate(typeof(IncomingMediaViewCell));
            this.outgoingDataMediaTemplate = new DataTemplate(typeof(OutgoingMediaViewCell));
            this.memberTemplate = new DataTemplate(typeof(MemberViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The item must be a ChatContent for the switch below to read its Type.
            var content = item as Models.ChatContent;

            switch (content.Type)
            {
                case Models.ContentType.Message:
                    // Return an DataTemplate for IncomingViewCell/OutgotingViewCell
                    var message = content.Message;
                    // A message entry without a Message gets no template.
                    if (message == null) return null;
                    var user = Melveto.Session.UserForChat;

                    // Authorship is decided by comparing the message's Author with the session
                    // user's username.
                    if (message.Author == user.username)
                    {
                        if (message.Type == Models.MessageType.Media)
                            return this.outgoingDataMediaTemplate;
                        else
                            return this.outgoingDataTemplate;
                    }
                    else if (message.Type == Models.MessageType.Media)
                        return this.incomingDataMediaTemplate;
                    else
                        return this.incomingDataTemplate;

                case Models.ContentType.Member:
                default:
                    // Return an DataTemplate for MemberViewCell
                    return this.memberTemplate;
            }
        }
    }
}
