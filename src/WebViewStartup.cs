/*
 * Builds the values behind the WebView facade: a widget key for Eto's WebView, the Url and
 * BrowserContextMenuEnabled properties and five event attributes. Each comparer and updater comes
 * from the facade's nested classes. Static initializers run top to bottom, so each name field must
 * stay above the definition that reads it.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;
using static Fabulous.ScalarAttributeDefinitions;

namespace Fabulous.Eto
{
    /// <summary>The store behind the WebView facade: its widget key, bindings and attribute definitions.</summary>
    internal static class WebViewStartup
    {
        internal static readonly int WidgetKey = Widgets.register<global::Eto.Forms.WebView>();
        internal static readonly PropertyBinding<Uri> UrlBinding = new PropertyBinding<Uri>("Url");
        internal static readonly string UrlPropertyName = "WebView_Url";
        /// <summary>
        /// A Uri is a reference value, so it gets a simple definition with its own comparer.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<Uri> Url = new SimpleScalarAttributeDefinition<Uri>(UrlPropertyName, WebView.UrlComparer.Instance, WebView.UrlUpdater.Instance);
        internal static readonly PropertyBinding<bool> BrowserContextMenuEnabledBinding = new PropertyBinding<bool>("BrowserContextMenuEnabled");
        internal static readonly string BrowserContextMenuEnabledPropertyName = "WebView_BrowserContextMenuEnabled";
        /// <summary>
        /// The bool is a small scalar: it has an updater but no comparer, and it travels as an
        /// encoded number.
        /// </summary>
        internal static readonly SmallScalarAttributeDefinition<bool> BrowserContextMenuEnabled = new SmallScalarAttributeDefinition<bool>(BrowserContextMenuEnabledPropertyName, WebView.BrowserContextMenuEnabledUpdater.Instance);
        /// <summary>
        /// Events carry no property binding and give their name inline. The value is a curried
        /// function from the web view and the event arguments to a message object.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadedEventArgs, object>>> Navigated = new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadedEventArgs, object>>>("WebView_Navigated", WebView.NavigatedComparer.Instance, WebView.NavigatedUpdater.Instance);
        /// <summary>
        /// Navigated and DocumentLoaded share WebViewLoadedEventArgs; each of the other events
        /// takes its own argument type.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadedEventArgs, object>>> DocumentLoaded = new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadedEventArgs, object>>>("WebView_DocumentLoaded", WebView.DocumentLoadedComparer.Instance, WebView.DocumentLoadedUpdater.Instance);
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadingEventArgs, object>>> DocumentLoading = new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewLoadingEventArgs, object>>>("WebView_DocumentLoading", WebView.DocumentLoadingComparer.Instance, WebView.DocumentLoadingUpdater.Instance);
        /// <summary>
        /// OpenNewWindow receives WebViewNewWindowEventArgs, the arguments Eto raises when a page
        /// asks for a new window.
        /// </summary>
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewNewWindowEventArgs, object>>> OpenNewWindow = new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewNewWindowEventArgs, object>>>("WebView_OpenNewWindow", WebView.OpenNewWindowComparer.Instance, WebView.OpenNewWindowUpdater.Instance);
        internal static readonly SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewTitleEventArgs, object>>> DocumentTitleChanged = new SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.WebView, FSharpFunc<WebViewTitleEventArgs, object>>>("WebView_DocumentTitleChanged", WebView.DocumentTitleChangedComparer.Instance, WebView.DocumentTitleChangedUpdater.Instance);
    }
}
