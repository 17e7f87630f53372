// Stand-in Eto platform: no Eto platform package is served here, and Eto widgets can't be created
// without one. Every Eto handler interface gets a proxy that keeps the property values set
// through it. Nothing is drawn, and there is no event loop: Application.Run raises Initialized
// and returns, and Application.Invoke/AsyncInvoke run their action at once. Events reach the
// widgets through their own API or their handler callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eto;
using Eto.Forms;

namespace EtoPlatform
{
    public sealed class StandInPlatform : Platform
    {
        public StandInPlatform()
        {
            var handlers = typeof(Platform).Assembly.GetTypes()
                .Where(type => type.IsInterface && (type.Name == "IHandler" || typeof(Widget.IHandler).IsAssignableFrom(type)));
            foreach (var handler in handlers)
                Add(handler, () => DispatchProxy.Create(handler, typeof(HandlerProxy)));
        }

        public override string ID => "StandIn";

        public override bool IsDesktop => true;

        private static readonly StandInPlatform instance = new StandInPlatform();

        /// <summary>
        /// Makes the stand-in the current platform, of this thread and of the process. It is one
        /// instance, as in a real process, so that every thread finds the same one.
        /// </summary>
        public static void Start()
        {
            Platform.AllowReinitialize = true;
            Platform.Initialize(instance);
        }
    }

    public class HandlerProxy : DispatchProxy
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            var name = method.Name;
            if (name.StartsWith("set_") && args.Length == 1)
            {
                var property = name.Substring(4);
                var old = values.TryGetValue(property, out var value) ? value : Default(property, method.GetParameters()[0].ParameterType);
                values[property] = args[0];
                // As a real platform does, a changed value raises the widget's change callback.
                if (!Equals(old, args[0]) && values.TryGetValue("Widget", out var changed) && changed is ICallbackSource { Callback: not null } source)
                {
                    var callback = source.Callback.GetType().GetInterfaces().Select(type => type.GetMethod("On" + property + "Changed")).FirstOrDefault(m => m != null);
                    callback?.Invoke(source.Callback, new[] { changed, EventArgs.Empty });
                }
                return null;
            }
            if (name == "get_Typefaces" && !values.ContainsKey("Typefaces") && values.TryGetValue("Widget", out var owner) && owner is Eto.Drawing.FontFamily family)
                values["Typefaces"] = new[] { Typeface(family) };
            // As a real platform does, a container loads its own controls.
            if (name == "get_VisualControls")
                return values["Widget"] is Container container ? container.Controls : Enumerable.Empty<Control>();
            if (name.StartsWith("get_") && args.Length == 0)
                return values.TryGetValue(name.Substring(4), out var value) ? value : values[name.Substring(4)] = Default(name.Substring(4), method.ReturnType);
            if ((name == "Invoke" || name == "AsyncInvoke") && args.Length == 1 && args[0] is Action action)
            {
                action();
                return null;
            }
            if (name == "Run" && values.TryGetValue("Widget", out var widget) && widget is Application application)
                ((Application.ICallback)((ICallbackSource)application).Callback).OnInitialized(application, EventArgs.Empty);
            return method.ReturnType == typeof(void) ? null : Default(name, method.ReturnType);
        }

        /// <summary>A real platform's font family has typefaces: here one, which knows its family.</summary>
        private static Eto.Drawing.FontTypeface Typeface(Eto.Drawing.FontFamily family)
        {
            var handler = Platform.Instance.Create<Eto.Drawing.FontTypeface.IHandler>();
            ((HandlerProxy)(object)handler).values["Family"] = family;
            return new Eto.Drawing.FontTypeface(family, handler);
        }

        /// <summary>What a real platform starts with: visible and enabled, recursing to children, empty strings and collections, no data store.</summary>
        private static object Default(string name, Type type)
        {
            if (type == typeof(bool))
                return name == "Visible" || name == "Enabled" || name == "RecurseToChildren";
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type == typeof(string))
                return "";
            if (name == "DataStore")
                return null;
            if (type.IsInterface && typeof(IEnumerable).IsAssignableFrom(type) && type.IsGenericType)
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0]));
            return null;
        }
    }
}
