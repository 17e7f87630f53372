// Stand-in Eto platform: no Eto platform package is served here, and Eto widgets can't be created
// without one. Every Eto handler interface gets a proxy that keeps the property values set
// through it. Nothing is drawn, and there is no event loop: Application.Run raises Initialized
// and returns. Events reach the widgets through their own API or their handler callbacks.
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

        /// <summary>Makes the stand-in the current platform; a second call replaces the first.</summary>
        public static void Start()
        {
            Platform.AllowReinitialize = true;
            Platform.Initialize(new StandInPlatform());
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
                values[name.Substring(4)] = args[0];
                return null;
            }
            if (name.StartsWith("get_") && args.Length == 0)
                return values.TryGetValue(name.Substring(4), out var value) ? value : values[name.Substring(4)] = Default(name.Substring(4), method.ReturnType);
            if (name == "Run" && values.TryGetValue("Widget", out var widget) && widget is Application application)
                ((Application.ICallback)((ICallbackSource)application).Callback).OnInitialized(application, EventArgs.Empty);
            return method.ReturnType == typeof(void) ? null : Default(name, method.ReturnType);
        }

        /// <summary>What a real platform starts with: visible and enabled, empty collections, no data store.</summary>
        private static object Default(string name, Type type)
        {
            if (type == typeof(bool))
                return name == "Visible" || name == "Enabled";
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type == typeof(string) || name == "DataStore")
                return null;
            if (type.IsInterface && typeof(IEnumerable).IsAssignableFrom(type) && type.IsGenericType)
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0]));
            return null;
        }
    }
}
