/*
 * Maps Fabulous attributes onto an Eto.Forms Window as static definitions built once when the
 * class initializes. Scalar updates write the new value to node.Target through an Eto
 * PropertyBinding. When the value is absent, they restore the property's DefaultValueAttribute
 * value or its type's default; small scalars first decode a value packed into a ulong.
 * Child-control attributes either diff the control the property already holds or build a new one
 * from the widget's definition. Event attributes detach the delegate stored on the node under the
 * event's name, then attach and store a new one; the nested Adder, Remover, Callback and
 * HandlerFactory classes are what RuntimeHelpers.CreateEvent joins into one IEvent per Window
 * event.
 */
namespace Fabulous.Eto
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Core.CompilerServices;
    
    /// <summary>
    /// Every member is static, so one set of definitions is shared by all windows. Auto-property
    /// initializers run once, in text order, when the class is first used. The update lambdas
    /// inside them read members such as TitleProperty only when invoked, which is why they can name
    /// properties declared further down the class.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Window
    {
        /// <summary>
        /// The 'Title' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Title { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string>("Window_Title", FuncConvert.FromFunc<string, string, ScalarAttributeComparison>((a, b) => string.Equals(a, b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // The comparison passed above uses the static string.Equals, which is ordinal and
            // handles null. Two nulls are Identical, "Home" against "home" is Different, and null
            // against an empty string is Different. This update never reads the old value; only
            // the new one decides what is written.
            object target = node.Target;
            // ValueSome means the attribute is present in the new view. ValueNone means it was
            // removed and the property must be reset.
            if (newValueOpt.IsSome)
                Window.TitleProperty.SetValue(target, newValueOpt.Item);
            else
            {
                // The lookup runs on the runtime type of the target with the binding's property
                // name, so the reset works for any object exposing a public Title property. If the
                // type had no such property, GetProperty would return null and the attribute query
                // below would throw ArgumentNullException.
                PropertyInfo property = target.GetType().GetProperty(Window.TitleProperty.Property);
                // A DefaultValueAttribute on the property, searched with inheritance, takes
                // priority. Otherwise the fallback is default(T): a fresh zeroed instance for
                // value types and null for reference types.
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                // Only the first DefaultValueAttribute found is used. Its boxed Value must be
                // assignable to the property type, or PropertyInfo.SetValue throws
                // ArgumentException. Example: a property marked DefaultValue("Untitled") gets
                // "Untitled" back, while an unmarked string property gets null.
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Eto PropertyBinding that gets and sets a property by name, through reflection, on
        /// whatever object it receives. Its Property member is that name. The reset branch reuses
        /// it, so the direct write and the default lookup always address the same property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> TitleProperty { get; } = new global::Eto.Forms.PropertyBinding<string>("Title");
        
        /// <summary>
        /// Same text as the name given to the Title definition. The two are separate literals, so
        /// renaming the attribute means changing both.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string TitleKey { get; } = "Window_Title";
        
        /// <summary>
        /// The 'Location' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Point> Location { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Point>("Window_Location", FuncConvert.FromFunc<global::Eto.Drawing.Point, global::Eto.Drawing.Point, ScalarAttributeComparison>((a, b) => a.Equals(b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<global::Eto.Drawing.Point>, FSharpValueOption<global::Eto.Drawing.Point>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Location is an Eto Point struct, and the comparison above uses Point.Equals, which
            // checks both coordinates: (10, 20) against (10, 21) is Different. The old value is
            // ignored here.
            object target = node.Target;
            // A present point is written directly through the binding. An absent one does not
            // leave the window at the last position the view gave it; the branch below resets it.
            if (newValueOpt.IsSome)
                Window.LocationProperty.SetValue(target, newValueOpt.Item);
            else
            {
                // With no DefaultValueAttribute on the runtime type's Location property,
                // Activator.CreateInstance(typeof(Point)) yields a zero-filled Point, so Location
                // is set to X = 0, Y = 0.
                PropertyInfo property = target.GetType().GetProperty(Window.LocationProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Location property. It is typed as Point, so SetValue takes the struct
        /// straight from the update's value option.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Point> LocationProperty { get; } = new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Point>("Location");
        
        /// <summary>
        /// Repeats the Location definition's name literal; the two must stay identical.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string LocationKey { get; } = "Window_Location";
        
        /// <summary>
        /// The 'Bounds' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Rectangle> Bounds { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Rectangle>("Window_Bounds", FuncConvert.FromFunc<global::Eto.Drawing.Rectangle, global::Eto.Drawing.Rectangle, ScalarAttributeComparison>((a, b) => a.Equals(b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<global::Eto.Drawing.Rectangle>, FSharpValueOption<global::Eto.Drawing.Rectangle>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Rectangle.Equals compares position and size together. So (10, 10, 200, 100) against
            // (10, 10, 200, 101) is Different even though only the height changed, by one.
            object target = node.Target;
            if (newValueOpt.IsSome)
                Window.BoundsProperty.SetValue(target, newValueOpt.Item);
            else
            {
                // The zero-filled fallback for Bounds is a rectangle at (0, 0) with width and
                // height 0. It is written only when the property declares no
                // DefaultValueAttribute.
                PropertyInfo property = target.GetType().GetProperty(Window.BoundsProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Bounds property, typed as Eto Rectangle to match the definition's value
        /// type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Rectangle> BoundsProperty { get; } = new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Rectangle>("Bounds");
        
        /// <summary>
        /// Name literal matching the Bounds definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string BoundsKey { get; } = "Window_Bounds";
        
        /// <summary>
        /// The 'ToolBar' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition ToolBar { get; } = new WidgetAttributeDefinitions.WidgetAttributeDefinition("Window_ToolBar", Window.ToolBarApplyDiff, Window.ToolBarUpdateNode);
        
        /// <summary>
        /// Typed as object rather than Eto's ToolBar. GetValue therefore hands the stored control
        /// to the tree context as a plain object, and SetValue accepts whatever CreateView
        /// returned. Reflection still checks the real property type on write, so a native object of
        /// another type raises ArgumentException.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> ToolBarProperty { get; } = new global::Eto.Forms.PropertyBinding<object>("ToolBar");
        
        /// <summary>
        /// Name literal matching the ToolBar definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string ToolBarKey { get; } = "Window_ToolBar";
        
        /// <summary>
        /// Expression-bodied, so every read builds a new F# function. The ToolBar definition above
        /// reads it during static initialization, and because the body runs at that moment, text
        /// order does not matter. As an initialized auto-property declared after ToolBar, it would
        /// still be null when ToolBar captured it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ToolBarApplyDiff => FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
        {
            // Diffing keeps the existing control. The value held by the window's ToolBar property
            // is looked up in the tree context, and the diff goes to that child's view node,
            // leaving the property unchanged. This relies on the property already holding a
            // control that the tree context can map to a node.
            object controlObj = Window.ToolBarProperty.GetValue(node.Target);
            ViewTreeContext owningTreeContext = node.TreeContext;
            // GetViewNode is an F# function stored on the tree context. It turns the native
            // control back into its IViewNode, whose ApplyDiff then updates that child's own
            // attributes.
            owningTreeContext.GetViewNode.Invoke(controlObj).ApplyDiff(ref diff);
        });
        
        /// <summary>
        /// Generic only in the old-value type, which is never read, so the same body fits any
        /// old-value shape. FuncConvert.FromAction turns the three-argument lambda into a curried
        /// F# function of old value, new optional widget and node.
        /// </summary>
        [DebuggerNonUserCode]
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> ToolBarUpdate<T>() => FuncConvert.FromAction<T, FSharpValueOption<Fabulous.Widget>, IViewNode>((oldValue, newValueOpt, node) =>
        {
            // A new widget always yields a new native control rather than an update of the current
            // one. Whatever the property held before is replaced.
            if (newValueOpt.IsSome)
            {
                Fabulous.Widget widget = newValueOpt.Item;
                // The widget's Key selects its registered definition. That definition's CreateView
                // receives the widget, this node's tree context and this node wrapped as
                // ValueSome, which makes the window node the parent of the new child.
                WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                ValueTuple<IViewNode, object> created = definition.CreateView.Invoke(new Tuple<Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                // CreateView returns a pair of the child's view node and its native object. Only
                // the native object, Item2, is kept, to be written into the property.
                object childObj = created.Item2;
                object target = node.Target;
                // A null native object is not written through the binding. It is treated like a
                // missing widget, by restoring the property's default.
                bool isValueTypeNull = object.ReferenceEquals(childObj, null);
                
                if (isValueTypeNull)
                {
                    // The default for ToolBar is the DefaultValueAttribute value declared on the
                    // runtime type's property. Without one, it is null for a reference-typed
                    // property.
                    PropertyInfo property = target.GetType().GetProperty(Window.ToolBarProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.ToolBarProperty.SetValue(target, childObj);
            }
            else
            {
                // With no widget in the new view, the property is reset by the same
                // DefaultValueAttribute-or-default rule, which takes the previous toolbar off the
                // window.
                object target = node.Target;
                object newChild = null;
                bool isValueTypeNull = object.ReferenceEquals(newChild, null);
                
                if (isValueTypeNull)
                {
                    PropertyInfo property = target.GetType().GetProperty(Window.ToolBarProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.ToolBarProperty.SetValue(target, newChild);
            }
        });
        
        /// <summary>
        /// Closes the generic over FSharpValueOption&lt;Widget&gt;, so old and new values both
        /// arrive as optional widgets. It is expression-bodied for the same initialization-order
        /// reason as ToolBarApplyDiff.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> ToolBarUpdateNode => Window.ToolBarUpdate<FSharpValueOption<Fabulous.Widget>>();
        
        /// <summary>
        /// The 'Opacity' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double> Opacity { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<double>("Window_Opacity", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<double> oldValue;
            
            if (oldValueOpt.IsSome)
            {
                ulong packed = oldValueOpt.Item;
                
                oldValue = FSharpValueOption<double>.NewValueSome(BitConverter.Int64BitsToDouble((long) packed));
            }
            else
                oldValue = FSharpValueOption<double>.ValueNone;
            
            FSharpValueOption<double> newValue;
            
            // Small scalar doubles travel as their raw IEEE 754 bits inside a ulong, and
            // Int64BitsToDouble reverses that exactly, with no rounding. Example:
            // 0x3FF0000000000000 decodes to 1.0 and 0x3FE0000000000000 to 0.5.
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // The cast to long only reinterprets bits. A ulong above long.MaxValue becomes a
                // negative long, which is how doubles with the sign bit set come back out, for
                // example -1.0 stored as 0xBFF0000000000000.
                newValue = FSharpValueOption<double>.NewValueSome(BitConverter.Int64BitsToDouble((long) packed));
            }
            else
                newValue = FSharpValueOption<double>.ValueNone;
            
            // Only the decoded new value decides the write; a present value goes through
            // OpacityProperty as a double.
            object target = node.Target;
            if (newValue.IsSome)
                Window.OpacityProperty.SetValue(target, newValue.Item);
            else
            {
                // An absent Opacity without a DefaultValueAttribute writes 0.0, the default of
                // double. It does not restore whatever opacity the window had before the attribute
                // was first applied.
                PropertyInfo property = target.GetType().GetProperty(Window.OpacityProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over Opacity, typed as double to match the decoded value.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<double> OpacityProperty { get; } = new global::Eto.Forms.PropertyBinding<double>("Opacity");
        
        /// <summary>
        /// Name literal matching the Opacity definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string OpacityKey { get; } = "Window_Opacity";
        
        /// <summary>
        /// The 'Owner' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Owner { get; } = new WidgetAttributeDefinitions.WidgetAttributeDefinition("Window_Owner", Window.OwnerApplyDiff, Window.OwnerUpdateNode);
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> OwnerProperty { get; } = new global::Eto.Forms.PropertyBinding<object>("Owner");
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string OwnerKey { get; } = "Window_Owner";
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> OwnerApplyDiff => FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
        {
            object controlObj = Window.OwnerProperty.GetValue(node.Target);
            ViewTreeContext owningTreeContext = node.TreeContext;
            owningTreeContext.GetViewNode.Invoke(controlObj).ApplyDiff(ref diff);
        });
        
        [DebuggerNonUserCode]
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> OwnerUpdate<T>() => FuncConvert.FromAction<T, FSharpValueOption<Fabulous.Widget>, IViewNode>((oldValue, newValueOpt, node) =>
        {
            if (newValueOpt.IsSome)
            {
                Fabulous.Widget widget = newValueOpt.Item;
                WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                ValueTuple<IViewNode, object> created = definition.CreateView.Invoke(new Tuple<Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                object childObj = created.Item2;
                object target = node.Target;
                bool isValueTypeNull = object.ReferenceEquals(childObj, null);
                
                if (isValueTypeNull)
                {
                    PropertyInfo property = target.GetType().GetProperty(Window.OwnerProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.OwnerProperty.SetValue(target, childObj);
            }
            else
            {
                object target = node.Target;
                object newChild = null;
                bool isValueTypeNull = object.ReferenceEquals(newChild, null);
                
                if (isValueTypeNull)
                {
                    PropertyInfo property = target.GetType().GetProperty(Window.OwnerProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.OwnerProperty.SetValue(target, newChild);
            }
        });
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> OwnerUpdateNode => Window.OwnerUpdate<FSharpValueOption<Fabulous.Widget>>();
        
        /// <summary>
        /// The 'Menu' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Menu { get; } = new WidgetAttributeDefinitions.WidgetAttributeDefinition("Window_Menu", Window.MenuApplyDiff, Window.MenuUpdateNode);
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<object> MenuProperty { get; } = new global::Eto.Forms.PropertyBinding<object>("Menu");
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string MenuKey { get; } = "Window_Menu";
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> MenuApplyDiff => FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
        {
            object controlObj = Window.MenuProperty.GetValue(node.Target);
            ViewTreeContext owningTreeContext = node.TreeContext;
            owningTreeContext.GetViewNode.Invoke(controlObj).ApplyDiff(ref diff);
        });
        
        [DebuggerNonUserCode]
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> MenuUpdate<T>() => FuncConvert.FromAction<T, FSharpValueOption<Fabulous.Widget>, IViewNode>((oldValue, newValueOpt, node) =>
        {
            if (newValueOpt.IsSome)
            {
                Fabulous.Widget widget = newValueOpt.Item;
                WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                ValueTuple<IViewNode, object> created = definition.CreateView.Invoke(new Tuple<Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                object childObj = created.Item2;
                object target = node.Target;
                bool isValueTypeNull = object.ReferenceEquals(childObj, null);
                
                if (isValueTypeNull)
                {
                    PropertyInfo property = target.GetType().GetProperty(Window.MenuProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.MenuProperty.SetValue(target, childObj);
            }
            else
            {
                object target = node.Target;
                object newChild = null;
                bool isValueTypeNull = object.ReferenceEquals(newChild, null);
                
                if (isValueTypeNull)
                {
                    PropertyInfo property = target.GetType().GetProperty(Window.MenuProperty.Property);
                    object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (defaults.Length > 0)
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                    else
                        property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                }
                else
                    Window.MenuProperty.SetValue(target, newChild);
            }
        });
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<FSharpValueOption<Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> MenuUpdateNode => Window.MenuUpdate<FSharpValueOption<Fabulous.Widget>>();
        
        /// <summary>
        /// The 'Icon' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Icon> Icon { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Icon>("Window_Icon", FuncConvert.FromFunc<global::Eto.Drawing.Icon, global::Eto.Drawing.Icon, ScalarAttributeComparison>((a, b) => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Drawing.Icon>(a, b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<global::Eto.Drawing.Icon>, FSharpValueOption<global::Eto.Drawing.Icon>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            object target = node.Target;
            if (newValueOpt.IsSome)
                Window.IconProperty.SetValue(target, newValueOpt.Item);
            else
            {
                PropertyInfo property = target.GetType().GetProperty(Window.IconProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Icon> IconProperty { get; } = new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Icon>("Icon");
        
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string IconKey { get; } = "Window_Icon";
        
        /// <summary>
        /// The 'Resizable' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Resizable { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_Resizable", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Booleans arrive packed in a ulong, and only exactly 1 decodes to true. So 1
                // gives true, 0 gives false, and any other value such as 2 also gives false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            // A present value is written through ResizableProperty as a plain bool.
            object target = node.Target;
            if (newValue.IsSome)
                Window.ResizableProperty.SetValue(target, newValue.Item);
            else
            {
                // Dropping Resizable from the view writes the DefaultValueAttribute value, or
                // false without one. It does not restore the window's value from before the
                // attribute was applied.
                PropertyInfo property = target.GetType().GetProperty(Window.ResizableProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Resizable property, typed as bool.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> ResizableProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("Resizable");
        
        /// <summary>
        /// Name literal matching the Resizable definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string ResizableKey { get; } = "Window_Resizable";
        
        /// <summary>
        /// The 'Maximizable' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Maximizable { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_Maximizable", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Same decoding rule as Resizable: a packed 1 is true, and everything else is
                // false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.MaximizableProperty.SetValue(target, newValue.Item);
            else
            {
                // Reset for Maximizable: the declared default if there is one, otherwise false.
                PropertyInfo property = target.GetType().GetProperty(Window.MaximizableProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Maximizable property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> MaximizableProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("Maximizable");
        
        /// <summary>
        /// Name literal matching the Maximizable definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string MaximizableKey { get; } = "Window_Maximizable";
        
        /// <summary>
        /// The 'Minimizable' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Minimizable { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_Minimizable", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Packed 1 decodes to true, and any other packed value to false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.MinimizableProperty.SetValue(target, newValue.Item);
            else
            {
                // With Minimizable removed, the property takes its DefaultValueAttribute value or
                // false.
                PropertyInfo property = target.GetType().GetProperty(Window.MinimizableProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Minimizable property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> MinimizableProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("Minimizable");
        
        /// <summary>
        /// Name literal matching the Minimizable definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string MinimizableKey { get; } = "Window_Minimizable";
        
        /// <summary>
        /// The 'Closeable' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Closeable { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_Closeable", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Decoded exactly like the other small booleans in this class: 1 is true, anything
                // else false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.CloseableProperty.SetValue(target, newValue.Item);
            else
            {
                // Removing Closeable falls back to the declared default, or to false when none is
                // declared.
                PropertyInfo property = target.GetType().GetProperty(Window.CloseableProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Closeable property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> CloseableProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("Closeable");
        
        /// <summary>
        /// Name literal matching the Closeable definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string CloseableKey { get; } = "Window_Closeable";
        
        /// <summary>
        /// The 'ShowInTaskbar' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ShowInTaskbar { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_ShowInTaskbar", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // A packed 1 means true; 0, or any other value, means false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.ShowInTaskbarProperty.SetValue(target, newValue.Item);
            else
            {
                // An absent ShowInTaskbar resets to the DefaultValueAttribute value or false.
                PropertyInfo property = target.GetType().GetProperty(Window.ShowInTaskbarProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the ShowInTaskbar property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> ShowInTaskbarProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("ShowInTaskbar");
        
        /// <summary>
        /// Name literal matching the ShowInTaskbar definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string ShowInTaskbarKey { get; } = "Window_ShowInTaskbar";
        
        /// <summary>
        /// The 'Topmost' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Topmost { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_Topmost", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Only a packed 1 sets Topmost to true.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.TopmostProperty.SetValue(target, newValue.Item);
            else
            {
                // An absent Topmost resets to the declared default, or false when there is none.
                PropertyInfo property = target.GetType().GetProperty(Window.TopmostProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the Topmost property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> TopmostProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("Topmost");
        
        /// <summary>
        /// Name literal matching the Topmost definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string TopmostKey { get; } = "Window_Topmost";
        
        /// <summary>
        /// The 'WindowState' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.WindowState> WindowState { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.WindowState>("Window_WindowState", FuncConvert.FromFunc<global::Eto.Forms.WindowState, global::Eto.Forms.WindowState, ScalarAttributeComparison>((a, b) => a == b ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<global::Eto.Forms.WindowState>, FSharpValueOption<global::Eto.Forms.WindowState>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // The comparison above uses == on the enum, which compares underlying values. A
            // present state is written directly.
            object target = node.Target;
            if (newValueOpt.IsSome)
                Window.WindowStateProperty.SetValue(target, newValueOpt.Item);
            else
            {
                // With no DefaultValueAttribute, the value written is the WindowState member whose
                // underlying number is 0, because CreateInstance on an enum type gives a zeroed
                // value.
                PropertyInfo property = target.GetType().GetProperty(Window.WindowStateProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the WindowState property, typed as the Eto enum.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.WindowState> WindowStateProperty { get; } = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.WindowState>("WindowState");
        
        /// <summary>
        /// Name literal matching the WindowState definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string WindowStateKey { get; } = "Window_WindowState";
        
        /// <summary>
        /// The 'WindowStyle' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.WindowStyle> WindowStyle { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.WindowStyle>("Window_WindowStyle", FuncConvert.FromFunc<global::Eto.Forms.WindowStyle, global::Eto.Forms.WindowStyle, ScalarAttributeComparison>((a, b) => a == b ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<global::Eto.Forms.WindowStyle>, FSharpValueOption<global::Eto.Forms.WindowStyle>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Enum equality decides Identical or Different, and a present style is written through
            // WindowStyleProperty.
            object target = node.Target;
            if (newValueOpt.IsSome)
                Window.WindowStyleProperty.SetValue(target, newValueOpt.Item);
            else
            {
                // The reset writes the declared default, or else the WindowStyle value with
                // underlying number 0.
                PropertyInfo property = target.GetType().GetProperty(Window.WindowStyleProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the WindowStyle property, typed as the Eto enum.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Forms.WindowStyle> WindowStyleProperty { get; } = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.WindowStyle>("WindowStyle");
        
        /// <summary>
        /// Name literal matching the WindowStyle definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string WindowStyleKey { get; } = "Window_WindowStyle";
        
        /// <summary>
        /// The 'MovableByWindowBackground' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> MovableByWindowBackground { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_MovableByWindowBackground", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // Packed 1 is true and anything else is false, so a stray value never turns the
                // setting on.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.MovableByWindowBackgroundProperty.SetValue(target, newValue.Item);
            else
            {
                // Removing MovableByWindowBackground resets it to its DefaultValueAttribute value
                // or false.
                PropertyInfo property = target.GetType().GetProperty(Window.MovableByWindowBackgroundProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the MovableByWindowBackground property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> MovableByWindowBackgroundProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("MovableByWindowBackground");
        
        /// <summary>
        /// Name literal matching the MovableByWindowBackground definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string MovableByWindowBackgroundKey { get; } = "Window_MovableByWindowBackground";
        
        /// <summary>
        /// The 'AutoSize' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> AutoSize { get; } = new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>("Window_AutoSize", FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            FSharpValueOption<bool> newValue;
            
            if (newValueOpt.IsSome)
            {
                ulong packed = newValueOpt.Item;
                
                // A packed 1 decodes to true; everything else decodes to false.
                newValue = FSharpValueOption<bool>.NewValueSome(packed == 1UL);
            }
            else
                newValue = FSharpValueOption<bool>.ValueNone;
            
            object target = node.Target;
            if (newValue.IsSome)
                Window.AutoSizeProperty.SetValue(target, newValue.Item);
            else
            {
                // An absent AutoSize goes back to its declared default, or to false without one.
                PropertyInfo property = target.GetType().GetProperty(Window.AutoSizeProperty.Property);
                object[] defaults = global::System.Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (defaults.Length > 0)
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                else
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            }
        }));
        
        /// <summary>
        /// Binding over the AutoSize property.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> AutoSizeProperty { get; } = new global::Eto.Forms.PropertyBinding<bool>("AutoSize");
        
        /// <summary>
        /// Name literal matching the AutoSize definition.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string AutoSizeKey { get; } = "Window_AutoSize";
        
        /// <summary>
        /// The 'Closed' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>> Closed { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>("Window_Closed", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // The comparison above always answers Different, since F# functions have no useful
            // equality, so a new function is never treated as the same as the old one. The target
            // must be an Eto.Forms.Window, or the cast throws InvalidCastException.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            // CreateEvent joins the adder, remover and handler factory into an F# IEvent over this
            // window's Closed event. AddHandler and RemoveHandler pass delegates straight to the
            // adder and remover, so the factory is not used on this path.
            IEvent<EventHandler<EventArgs>, EventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.ClosedAdder(eventTarget), new Window.ClosedRemover(eventTarget), Window.ClosedHandlerFactory.@instance);
            // The node keeps the delegate it last attached under the key "Closed". Removing that
            // exact instance is what detaches it; a delegate built over a new Dispatch object
            // would not compare equal.
            FSharpValueOption<System.EventHandler<System.EventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.EventArgs>>("Closed");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // Removal comes first, so at most one delegate from this attribute is attached at a
            // time. Example: one view sets f and the next sets g. The delegate for f is removed,
            // the one for g is stored and added, and Closed then reaches only g.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                
                // The Dispatch object captures the node and the function. When the event fires, it
                // reads node.Target instead of the sender.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new Window.ClosedDispatch(node, fn).Invoke);
                // Stored on the node so that the next update can find and remove this exact
                // delegate.
                node.SetHandler<System.EventHandler<System.EventArgs>>("Closed", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("Closed", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'Closing' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>> Closing { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>>("Window_Closing", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Same wiring as Closed, but over the Closing event. Its CancelEventArgs reach the
            // user function as the same instance, so a Cancel value set there is seen by the
            // window once the handler returns.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            // The IEvent here is typed over EventHandler<CancelEventArgs>, matching Closing's
            // delegate type, so the stored handler can be removed and re-added through it.
            IEvent<EventHandler<CancelEventArgs>, CancelEventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<CancelEventArgs>, CancelEventArgs>(new Window.ClosingAdder(eventTarget), new Window.ClosingRemover(eventTarget), Window.ClosingHandlerFactory.@instance);
            // The key "Closing" keeps this handler separate from the one stored under "Closed" on
            // the same node.
            FSharpValueOption<System.EventHandler<System.ComponentModel.CancelEventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.ComponentModel.CancelEventArgs>>("Closing");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // With a function present, the replacement is built, stored and attached. With none,
            // only the stored record is cleared, and the removal above has already detached the
            // old delegate.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>> fn = newValueOpt.Item;
                
                // A new ClosingDispatch is made for every update, so each delegate is bound to the
                // function from the latest view.
                EventHandler<CancelEventArgs> handler = new EventHandler<CancelEventArgs>(new Window.ClosingDispatch(node, fn).Invoke);
                // The stored delegate is the exact object passed to AddHandler next, which keeps
                // later removal exact.
                node.SetHandler<System.EventHandler<System.ComponentModel.CancelEventArgs>>("Closing", FSharpValueOption<System.EventHandler<System.ComponentModel.CancelEventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("Closing", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'LocationChanged' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>> LocationChanged { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>("Window_LocationChanged", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Handler wiring for the window's LocationChanged event. This attribute keeps its own
            // stored delegate, separate from the subscription that LocationWithEvent manages.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            IEvent<EventHandler<EventArgs>, EventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.LocationChangedAdder(eventTarget), new Window.LocationChangedRemover(eventTarget), Window.LocationChangedHandlerFactory.@instance);
            // Looks up the delegate this attribute attached last time, under the key
            // "LocationChanged".
            FSharpValueOption<System.EventHandler<System.EventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.EventArgs>>("LocationChanged");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // Example: a view without a LocationChanged function after one that had it. The old
            // delegate is removed above and the node's record is cleared below, so moving the
            // window sends nothing.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                
                // The handler ignores the sender and uses the node's current target when it fires.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new Window.LocationChangedDispatch(node, fn).Invoke);
                // Recorded before it is added, under the same key the next update will query.
                node.SetHandler<System.EventHandler<System.EventArgs>>("LocationChanged", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("LocationChanged", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'OwnerChanged' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>> OwnerChanged { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>("Window_OwnerChanged", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // OwnerChanged wiring follows the same remove-then-add order as the other events, so
            // repeated updates never stack delegates.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            IEvent<EventHandler<EventArgs>, EventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.OwnerChangedAdder(eventTarget), new Window.OwnerChangedRemover(eventTarget), Window.OwnerChangedHandlerFactory.@instance);
            // The previous OwnerChanged delegate, if this node ever stored one.
            FSharpValueOption<System.EventHandler<System.EventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.EventArgs>>("OwnerChanged");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // A present function is wrapped, recorded and subscribed; an absent one leaves the
            // event with no delegate from this attribute.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                
                // The Dispatch object turns each OwnerChanged raise into a call of the user
                // function with the window and the event args.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new Window.OwnerChangedDispatch(node, fn).Invoke);
                node.SetHandler<System.EventHandler<System.EventArgs>>("OwnerChanged", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("OwnerChanged", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'WindowStateChanged' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>> WindowStateChanged { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>("Window_WindowStateChanged", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Wiring for WindowStateChanged. It is independent of the delegate that
            // WindowStateWithEvent attaches to the same event.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            IEvent<EventHandler<EventArgs>, EventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.WindowStateChangedAdder(eventTarget), new Window.WindowStateChangedRemover(eventTarget), Window.WindowStateChangedHandlerFactory.@instance);
            // Fetches the delegate previously stored under "WindowStateChanged" so it can be
            // detached first.
            FSharpValueOption<System.EventHandler<System.EventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.EventArgs>>("WindowStateChanged");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // Only one delegate from this attribute stays subscribed after each update, whichever
            // function the latest view supplied.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                
                // Bound to this node, so the message is dispatched for the node whose view
                // declared the handler.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new Window.WindowStateChangedDispatch(node, fn).Invoke);
                node.SetHandler<System.EventHandler<System.EventArgs>>("WindowStateChanged", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("WindowStateChanged", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'LogicalPixelSizeChanged' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>> LogicalPixelSizeChanged { get; } = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>("Window_LogicalPixelSizeChanged", FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different), FuncConvert.FromAction<FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>>>, IViewNode>((oldValueOpt, newValueOpt, node) =>
        {
            // Wiring for LogicalPixelSizeChanged, with the same detach, store and attach sequence
            // as the other Window events.
            global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) node.Target;
            IEvent<EventHandler<EventArgs>, EventArgs> eventControl = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.LogicalPixelSizeChangedAdder(eventTarget), new Window.LogicalPixelSizeChangedRemover(eventTarget), Window.LogicalPixelSizeChangedHandlerFactory.@instance);
            // The stored delegate under "LogicalPixelSizeChanged" is the one to remove before a
            // new one goes on.
            FSharpValueOption<System.EventHandler<System.EventArgs>> previousHandler = node.TryGetHandler<System.EventHandler<System.EventArgs>>("LogicalPixelSizeChanged");
            if (previousHandler.IsSome)
                eventControl.RemoveHandler(previousHandler.Item);
            
            // With a new function, a fresh delegate replaces the old one; without one, the node's
            // record is cleared.
            if (newValueOpt.IsSome)
            {
                FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                
                // The user function receives the window and the EventArgs, and its result is
                // passed to Dispatcher.dispatch with this node.
                EventHandler<EventArgs> handler = new EventHandler<EventArgs>(new Window.LogicalPixelSizeChangedDispatch(node, fn).Invoke);
                node.SetHandler<System.EventHandler<System.EventArgs>>("LogicalPixelSizeChanged", FSharpValueOption<System.EventHandler<System.EventArgs>>.NewValueSome(handler));
                eventControl.AddHandler(handler);
            }
            else
                node.SetHandler<object>("LogicalPixelSizeChanged", FSharpValueOption<object>.ValueNone);
        }));
        
        /// <summary>
        /// The 'LocationWithEvent' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<global::Eto.Drawing.Point, EventArgs>> LocationWithEvent { get; } = Attributes.defineValueEvent<global::Eto.Drawing.Point, EventArgs>("Window_LocationWithEvent", Window.LocationChangedEventGetter.@instance);
        
        /// <summary>
        /// The 'WindowStateWithEvent' attribute
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<global::Eto.Forms.WindowState, EventArgs>> WindowStateWithEvent { get; } = Attributes.defineValueEvent<global::Eto.Forms.WindowState, EventArgs>("Window_WindowStateWithEvent", Window.WindowStateChangedEventGetter.@instance);
        
        /// <summary>
        /// F# function that subscribes a delegate to the captured window's Closed event; AddHandler
        /// on the IEvent built above calls it. A new adder is created at each update with the
        /// node's target at that moment.
        /// </summary>
        [Serializable]
        internal sealed class ClosedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal ClosedAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            /// <summary>
            /// The window whose Closed event is wired; it is set once in the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.Closed += eventDelegate;
                // F# represents the unit value as null, so this is the function's normal result.
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Counterpart to ClosedAdder: it unsubscribes the given delegate from the same window's
        /// Closed event, and RemoveHandler on the IEvent calls it.
        /// </summary>
        [Serializable]
        internal sealed class ClosedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal ClosedRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.Closed -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback of sender and args into a method with the EventHandler
        /// signature.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ClosedCallback
        {
            public ClosedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                // InvokeFast applies both arguments in one call when the function supports it,
                // instead of two partial applications.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Builds an EventHandler from an F# callback; CreateEvent uses it when a subscriber passes
        /// an F# function, for example through Add or Subscribe. It is stateless, so a single
        /// shared instance is used.
        /// </summary>
        [Serializable]
        internal sealed class ClosedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal ClosedHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.ClosedCallback(callback).Invoke);
            }
            
            /// <summary>
            /// Shared instance passed to every CreateEvent call for Closed.
            /// </summary>
            internal static readonly Window.ClosedHandlerFactory @instance = new Window.ClosedHandlerFactory();
        }
        
        /// <summary>
        /// Links the Eto Closed event to Fabulous. The user function maps the window and args to a
        /// result typed as object, which Dispatcher.dispatch receives together with the owning
        /// node.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ClosedDispatch
        {
            public ClosedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            /// <summary>
            /// The view node whose target is passed to the function and which is passed to the
            /// dispatcher.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            /// <summary>
            /// The user's function taken from the view, curried over the window and the args.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn;
            
            internal void Invoke(object sender, EventArgs args)
            {
                // The sender is not used. Casting node.Target to Window throws
                // InvalidCastException if the node's target is of another type.
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes a CancelEventArgs delegate to the captured window's Closing event.
        /// </summary>
        [Serializable]
        internal sealed class ClosingAdder : FSharpFunc<EventHandler<CancelEventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal ClosingAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            /// <summary>
            /// Adds the delegate to Closing and returns unit.
            /// </summary>
            public override Unit Invoke(EventHandler<CancelEventArgs> eventDelegate)
            {
                this.eventTarget.Closing += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a delegate from the captured window's Closing event.
        /// </summary>
        [Serializable]
        internal sealed class ClosingRemover : FSharpFunc<EventHandler<CancelEventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal ClosingRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<CancelEventArgs> eventDelegate)
            {
                this.eventTarget.Closing -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback into a method with the EventHandler&lt;CancelEventArgs&gt;
        /// signature.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ClosingCallback
        {
            public ClosingCallback(FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback;
            
            /// <summary>
            /// Forwards the sender and the very CancelEventArgs instance, so the callback can
            /// change Cancel.
            /// </summary>
            internal void Invoke(object sender, CancelEventArgs args)
            {
                FSharpFunc<object, CancelEventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory turning an F# callback into an EventHandler&lt;CancelEventArgs&gt; for
        /// CreateEvent.
        /// </summary>
        [Serializable]
        internal sealed class ClosingHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>>, EventHandler<CancelEventArgs>>
        {
            [DebuggerNonUserCode]
            internal ClosingHandlerFactory()
            {
            }
            
            public override EventHandler<CancelEventArgs> Invoke(FSharpFunc<object, FSharpFunc<CancelEventArgs, Unit>> callback)
            {
                return new EventHandler<CancelEventArgs>(new Window.ClosingCallback(callback).Invoke);
            }
            
            internal static readonly Window.ClosingHandlerFactory @instance = new Window.ClosingHandlerFactory();
        }
        
        /// <summary>
        /// Dispatch for Closing. The args object given to the user function is the one the window
        /// later inspects.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ClosingDispatch
        {
            public ClosingDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<CancelEventArgs, object>> fn;
            
            internal void Invoke(object sender, CancelEventArgs args)
            {
                // The function runs first and its result is dispatched second, both synchronously
                // inside the event raise.
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, CancelEventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes a delegate to the captured window's LocationChanged event for the
        /// LocationChanged attribute.
        /// </summary>
        [Serializable]
        internal sealed class LocationChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LocationChangedAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LocationChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a delegate from LocationChanged on the captured window.
        /// </summary>
        [Serializable]
        internal sealed class LocationChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LocationChangedRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LocationChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback into a method with the EventHandler signature for
        /// LocationChanged.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LocationChangedCallback
        {
            public LocationChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory for LocationChanged delegates built from F# callbacks.
        /// </summary>
        [Serializable]
        internal sealed class LocationChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal LocationChangedHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.LocationChangedCallback(callback).Invoke);
            }
            
            internal static readonly Window.LocationChangedHandlerFactory @instance = new Window.LocationChangedHandlerFactory();
        }
        
        /// <summary>
        /// Dispatch for LocationChanged: it calls the user function with the node's window and the
        /// args.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LocationChangedDispatch
        {
            public LocationChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn;
            
            internal void Invoke(object sender, EventArgs args)
            {
                // Reads node.Target on each raise rather than holding the window from when the
                // handler was built.
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes a delegate to the captured window's OwnerChanged event.
        /// </summary>
        [Serializable]
        internal sealed class OwnerChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal OwnerChangedAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.OwnerChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a delegate from OwnerChanged on the captured window.
        /// </summary>
        [Serializable]
        internal sealed class OwnerChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal OwnerChangedRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.OwnerChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback for OwnerChanged into an EventHandler-compatible method.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class OwnerChangedCallback
        {
            public OwnerChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory for OwnerChanged delegates built from F# callbacks.
        /// </summary>
        [Serializable]
        internal sealed class OwnerChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal OwnerChangedHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.OwnerChangedCallback(callback).Invoke);
            }
            
            internal static readonly Window.OwnerChangedHandlerFactory @instance = new Window.OwnerChangedHandlerFactory();
        }
        
        /// <summary>
        /// Dispatch for OwnerChanged; the function's result goes to Dispatcher.dispatch with the
        /// captured node.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class OwnerChangedDispatch
        {
            public OwnerChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn;
            
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes a delegate to the captured window's WindowStateChanged event.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal WindowStateChangedAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.WindowStateChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a delegate from WindowStateChanged on the captured window.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal WindowStateChangedRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.WindowStateChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback for WindowStateChanged into an EventHandler-compatible
        /// method.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class WindowStateChangedCallback
        {
            public WindowStateChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory for WindowStateChanged delegates built from F# callbacks.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal WindowStateChangedHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.WindowStateChangedCallback(callback).Invoke);
            }
            
            internal static readonly Window.WindowStateChangedHandlerFactory @instance = new Window.WindowStateChangedHandlerFactory();
        }
        
        /// <summary>
        /// Dispatch for WindowStateChanged, calling the user function with the node's window.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class WindowStateChangedDispatch
        {
            public WindowStateChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn;
            
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes a delegate to the captured window's LogicalPixelSizeChanged event.
        /// </summary>
        [Serializable]
        internal sealed class LogicalPixelSizeChangedAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LogicalPixelSizeChangedAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LogicalPixelSizeChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a delegate from LogicalPixelSizeChanged on the captured window.
        /// </summary>
        [Serializable]
        internal sealed class LogicalPixelSizeChangedRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LogicalPixelSizeChangedRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LogicalPixelSizeChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback for LogicalPixelSizeChanged into an EventHandler-compatible
        /// method.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LogicalPixelSizeChangedCallback
        {
            public LogicalPixelSizeChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory for LogicalPixelSizeChanged delegates built from F# callbacks.
        /// </summary>
        [Serializable]
        internal sealed class LogicalPixelSizeChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal LogicalPixelSizeChangedHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.LogicalPixelSizeChangedCallback(callback).Invoke);
            }
            
            internal static readonly Window.LogicalPixelSizeChangedHandlerFactory @instance = new Window.LogicalPixelSizeChangedHandlerFactory();
        }
        
        /// <summary>
        /// Dispatch for LogicalPixelSizeChanged; the node and function are captured when the
        /// delegate is built.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LogicalPixelSizeChangedDispatch
        {
            public LogicalPixelSizeChangedDispatch(IViewNode node, FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.Window, FSharpFunc<EventArgs, object>> fn;
            
            internal void Invoke(object sender, EventArgs args)
            {
                Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.Window, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.Window) this.node.Target, args));
            }
        }
        
        /// <summary>
        /// Subscribes to the same LocationChanged event as LocationChangedAdder but serves the
        /// LocationWithEvent attribute. Delegates from both attributes can be attached together.
        /// </summary>
        [Serializable]
        internal sealed class LocationWithEventAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LocationWithEventAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LocationChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a LocationWithEvent delegate from the window's LocationChanged event.
        /// </summary>
        [Serializable]
        internal sealed class LocationWithEventRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal LocationWithEventRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.LocationChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts an F# callback for LocationWithEvent into an EventHandler-compatible method.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LocationWithEventCallback
        {
            public LocationWithEventCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory that CreateEvent uses to build LocationWithEvent delegates from F#
        /// callbacks.
        /// </summary>
        [Serializable]
        internal sealed class LocationWithEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal LocationWithEventHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.LocationWithEventCallback(callback).Invoke);
            }
            
            internal static readonly Window.LocationWithEventHandlerFactory @instance = new Window.LocationWithEventHandlerFactory();
        }
        
        /// <summary>
        /// Given a target object, builds an IEvent over its LocationChanged event from the
        /// LocationWithEvent adder, remover and factory. Its shared instance is handed to
        /// Attributes.defineValueEvent for LocationWithEvent.
        /// </summary>
        [Serializable]
        internal sealed class LocationChangedEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            [DebuggerNonUserCode]
            internal LocationChangedEventGetter()
            {
            }
            
            public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
            {
                // The target must be an Eto.Forms.Window, or the cast throws InvalidCastException.
                global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) target;
                // A new IEvent is built on every call, bound to the window passed in; the getter
                // itself keeps no state.
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.LocationWithEventAdder(eventTarget), new Window.LocationWithEventRemover(eventTarget), Window.LocationWithEventHandlerFactory.@instance);
            }
            
            /// <summary>
            /// Shared instance referenced by the LocationWithEvent definition.
            /// </summary>
            internal static readonly Window.LocationChangedEventGetter @instance = new Window.LocationChangedEventGetter();
        }
        
        /// <summary>
        /// Subscribes a WindowStateWithEvent delegate to the window's WindowStateChanged event,
        /// alongside any delegate from the WindowStateChanged attribute.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateWithEventAdder : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal WindowStateWithEventAdder(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.WindowStateChanged += eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Unsubscribes a WindowStateWithEvent delegate from WindowStateChanged.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateWithEventRemover : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerNonUserCode]
            internal WindowStateWithEventRemover(global::Eto.Forms.Window eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.Window eventTarget;
            
            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                this.eventTarget.WindowStateChanged -= eventDelegate;
                return (Unit) null;
            }
        }
        
        /// <summary>
        /// Adapts an F# callback for WindowStateWithEvent into an EventHandler-compatible method.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class WindowStateWithEventCallback
        {
            public WindowStateWithEventCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            
            internal void Invoke(object sender, EventArgs args)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory that builds WindowStateWithEvent delegates from F# callbacks.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateWithEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal WindowStateWithEventHandlerFactory()
            {
            }
            
            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new Window.WindowStateWithEventCallback(callback).Invoke);
            }
            
            internal static readonly Window.WindowStateWithEventHandlerFactory @instance = new Window.WindowStateWithEventHandlerFactory();
        }
        
        /// <summary>
        /// Given a target object, builds an IEvent over its WindowStateChanged event from the
        /// WindowStateWithEvent adder, remover and factory, for use by the WindowStateWithEvent
        /// definition.
        /// </summary>
        [Serializable]
        internal sealed class WindowStateChangedEventGetter : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            [DebuggerNonUserCode]
            internal WindowStateChangedEventGetter()
            {
            }
            
            public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
            {
                // The target is cast to Eto.Forms.Window; any other type throws
                // InvalidCastException.
                global::Eto.Forms.Window eventTarget = (global::Eto.Forms.Window) target;
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new Window.WindowStateWithEventAdder(eventTarget), new Window.WindowStateWithEventRemover(eventTarget), Window.WindowStateWithEventHandlerFactory.@instance);
            }
            
            /// <summary>
            /// Shared instance referenced by the WindowStateWithEvent definition.
            /// </summary>
            internal static readonly Window.WindowStateChangedEventGetter @instance = new Window.WindowStateChangedEventGetter();
        }
    }
}
