/*
 * Builds an Eto DataObject widget for the Fabulous view system from four optional values: text,
 * HTML, image and URIs. The builder function turns only the supplied values into scalar
 * attributes, keyed by the definitions in DataObject. It returns a WidgetBuilder with no widget or
 * collection attributes. DataObject registers the widget type with a factory that creates an empty
 * Eto DataObject. It defines each attribute with an equality comparison and an update callback,
 * which writes a new value through a property binding or, when the value is removed, resets the
 * property.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class DataObjectBuilders
    {
        /// <summary>
        /// Omitted arguments add no attribute, so a call with no arguments yields a builder whose
        /// scalar list stays empty.
        /// </summary>
        public static WidgetBuilder<msg, IDataObject> dataObject<msg>(
            [OptionalArgument] FSharpOption<string> text,
            [OptionalArgument] FSharpOption<string> html,
            [OptionalArgument] FSharpOption<global::Eto.Drawing.Image> image,
            [OptionalArgument] FSharpOption<Uri[]> uris)
        {
            int key = DataObject.WidgetKey;
            StackList<ScalarAttribute> scalarAttrs = StackList<ScalarAttribute>.empty();
            scalarAttrs = AddIfSome(text, DataObject.Text, scalarAttrs);
            scalarAttrs = AddIfSome(html, DataObject.Html, scalarAttrs);
            scalarAttrs = AddIfSome(image, DataObject.Image, scalarAttrs);
            scalarAttrs = AddIfSome(uris, DataObject.Uris, scalarAttrs);
            return new WidgetBuilder<msg, IDataObject>(
                key,
                new ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>>(
                    scalarAttrs,
                    FSharpValueOption<WidgetAttribute[]>.ValueNone,
                    FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }

        private static StackList<ScalarAttribute> AddIfSome<T>(
            FSharpOption<T> value,
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> definition,
            StackList<ScalarAttribute> stackList)
        {
            // A None option leaves the list unchanged; a Some value is stored in a ScalarAttribute
            // under the definition's key, and callers must keep the returned list.
            if (!OptionModule.IsSome(value))
            {
                return stackList;
            }
            return StackList<ScalarAttribute>.@add(ref stackList, new ScalarAttribute(definition.Key, value.Value, 0ul));
        }
    }

    public static class DataObject
    {
        /// <summary>
        /// The key is obtained once, when the class's static properties initialize, and the factory
        /// makes a fresh, empty Eto DataObject each time a widget is created.
        /// </summary>
        public static int WidgetKey { get; } =
            Widgets.register<global::Eto.Forms.DataObject>(
                FSharpFunc<Unit, global::Eto.Forms.DataObject>.FromConverter(_ => new global::Eto.Forms.DataObject()));

        /// <summary>
        /// Each attribute pairs a binding on the Eto property of the same name with its own
        /// attribute name, and Define captures the binding in the update callback.
        /// </summary>
        internal static global::Eto.Forms.PropertyBinding<string> TextBinding { get; } =
            new global::Eto.Forms.PropertyBinding<string>("Text");

        internal static string TextName { get; } = "DataObject_Text";

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } =
            Define(TextName, TextBinding);

        internal static global::Eto.Forms.PropertyBinding<string> HtmlBinding { get; } =
            new global::Eto.Forms.PropertyBinding<string>("Html");

        internal static string HtmlName { get; } = "DataObject_Html";

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Html { get; } =
            Define(HtmlName, HtmlBinding);

        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image> ImageBinding { get; } =
            new global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image>("Image");

        internal static string ImageName { get; } = "DataObject_Image";

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Image { get; } =
            Define(ImageName, ImageBinding);

        internal static global::Eto.Forms.PropertyBinding<Uri[]> UrisBinding { get; } =
            new global::Eto.Forms.PropertyBinding<Uri[]>("Uris");

        internal static string UrisName { get; } = "DataObject_Uris";

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Uri[]> Uris { get; } =
            Define(UrisName, UrisBinding);

        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Define<T>(
            string name,
            global::Eto.Forms.PropertyBinding<T> binding)
        {
            // The callback ignores the old value and acts only on the new optional value and the
            // view node.
            return Attributes.defineSimpleScalar<T>(
                name,
                FuncConvert.FromFunc<T, T, ScalarAttributeComparison>(Compare),
                FuncConvert.FromAction<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode>(
                    (_, newValueOpt, node) => Update(binding, newValueOpt, node)));
        }

        private static ScalarAttributeComparison Compare<T>(T a, T b)
        {
            // F# generic equality compares arrays element by element, so a Uri array rebuilt with
            // the same contents still counts as Identical.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(a, b))
            {
                return ScalarAttributeComparison.Identical;
            }
            return ScalarAttributeComparison.Different;
        }

        private static void Update<T>(
            global::Eto.Forms.PropertyBinding<T> binding,
            FSharpValueOption<T> newValueOpt,
            IViewNode node)
        {
            object target = node.Target;

            // A present value is written through the binding onto the node's target object.
            if (newValueOpt.IsSome)
            {
                binding.SetValue(target, newValueOpt.Value);
                return;
            }

            // On removal, the property is looked up by the binding's property name on the target's
            // runtime type, and the first DefaultValue attribute found, inherited ones included,
            // supplies the reset value.
            PropertyInfo property = target.GetType().GetProperty(binding.Property);
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }

            // Without a DefaultValue attribute, a value type gets its zero-initialized instance,
            // such as 0 for int or false for bool, while string, Image or Uri[] properties get
            // null.
            object resetValue = property.PropertyType.IsValueType
                ? Activator.CreateInstance(property.PropertyType)
                : null;
            property.SetValue(target, resetValue);
        }
    }
}
