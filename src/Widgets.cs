using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// Registers an Eto widget type: the key it returns makes views that create a new object of
    /// that type, then apply the widget's attributes to it.
    /// </summary>
    public static class Widgets
    {
        public static int register<T>() where T : new() =>
            register(FuncConvert.FromFunc<Unit, T>(_ => new T()));

        public static int register<T>(FSharpFunc<Unit, T> create) =>
            WidgetDefinitionStore.register(typeof(T).Name, create);
    }
}
