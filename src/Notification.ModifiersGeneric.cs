using System;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// Builder extensions for notifications. The icon, image and text values are stored by
    /// reference in the object slot with 0 in the numeric slot. The activation handler is also
    /// stored as a scalar, not as a widget.
    /// </summary>
    [Serializable]
    public class NotificationModifiers
    {
        /// <summary>
        /// The icon.
        /// </summary>
        public static WidgetBuilder<msg, a> icon<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Icon icon) where a : INotification
        {
            var attribute = new ScalarAttribute(Notification.Icon.Key, icon, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// Gets or sets the image to display for the notification
        /// </summary>
        public static WidgetBuilder<msg, a> contentImage<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Image contentImage) where a : INotification
        {
            var attribute = new ScalarAttribute(Notification.ContentImage.Key, contentImage, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The message.
        /// </summary>
        public static WidgetBuilder<msg, a> message<msg, a>(WidgetBuilder<msg, a> @this, string message) where a : INotification
        {
            var attribute = new ScalarAttribute(Notification.Message.Key, message, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// The title.
        /// </summary>
        public static WidgetBuilder<msg, a> title<msg, a>(WidgetBuilder<msg, a> @this, string title) where a : INotification
        {
            var attribute = new ScalarAttribute(Notification.Title.Key, title, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// Gets or sets user data associated with this notification
        /// </summary>
        /// <remarks>
        /// This is a string that allows you to store additional data in this notification
        /// that is included and queryable via <see cref="E:Eto.Forms.NotificationEventArgs.UserData" />
        /// </remarks>
        public static WidgetBuilder<msg, a> userData<msg, a>(WidgetBuilder<msg, a> @this, string userData) where a : INotification
        {
            // User data, like the title and message, is stored as given, null included.
            var attribute = new ScalarAttribute(Notification.UserData.Key, userData, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
        /// <summary>
        /// Fired when the user activates the notification by tapping or clicking on it
        /// </summary>
        /// <remarks>
        /// This is fired only when the notification is clicked on an OS that supports it.
        /// Drop-down notifications included with the platform that are not clickable will not cause this event to fire.
        /// This event will not be fired if the notification is dismissed for any other reason - for example, if
        /// dismissed by the OS or timed out.
        /// </remarks>
        public static WidgetBuilder<msg, a> onActivated<msg, a>(WidgetBuilder<msg, a> @this, FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<EventArgs, msg>> onActivated) where a : INotification
        {
            // The curried callback is wrapped so the stored handler returns object instead of msg.
            // This gives the attribute's value one fixed type whatever msg is, and value-type
            // messages are boxed on each call. Each activation passes the sender first and the
            // event arguments second, which matches the currying order of onActivated.
            FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<EventArgs, object>> handler =
                FSharpFunc<global::Eto.Forms.Notification, FSharpFunc<EventArgs, object>>.FromConverter(
                    sender => FSharpFunc<EventArgs, object>.FromConverter(
                        args => onActivated.Invoke(sender).Invoke(args)));
            // The handler is placed in the object slot. A new wrapper is built on every call to
            // this method, so two builds from the same onActivated produce different handler
            // instances.
            var attribute = new ScalarAttribute(Notification.Activated.Key, handler, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
    }
}
