/*
 * Connects declarative attribute values to a live Eto SegmentedItem. The static getters hand out
 * definitions, bindings and names held in Startup.SegmentedItemFields. The nested comparer classes
 * decide whether two attribute values differ, and the updater classes write a new value onto the
 * node's target or reset the property when the value is gone. Boolean and integer attributes reach
 * their updaters packed in a ulong and are decoded before the write. Event attributes keep one Eto
 * handler per node under a fixed key, detaching the previous one before attaching a replacement,
 * and each handler turns an Eto event into a message for Dispatcher.dispatch.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Fabulous;

namespace Fabulous.Eto
{    
    /// Properties, events and other attributes on Eto SegmentedItems
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class SegmentedItem
    {
        /// Indicates the attribute updater for SegmentedItem.Text
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text 
        {
            // Every getter in this class returns a value already held in
            // Startup.SegmentedItemFields, so repeated reads give back that stored object rather
            // than a freshly built one.
            get {
                return Startup.SegmentedItemFields.Text;
            }
        }
        /// <summary>
        /// TextUpdater writes new Text values through this binding. When the attribute is removed,
        /// it uses the binding's Property name to find the CLR property by reflection.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> TextBinding 
        {
            get {
                return Startup.SegmentedItemFields.TextBinding;
            }
        }
        /// <summary>
        /// Name string kept beside the Text definition and binding in the same shared fields
        /// holder.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string TextName 
        {
            get {
                return Startup.SegmentedItemFields.TextName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.ToolTip
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ToolTip 
        {
            // Simple scalar definition for the tooltip string, so the value reaches ToolTipUpdater
            // as the string itself rather than encoded in a ulong.
            get {
                return Startup.SegmentedItemFields.ToolTip;
            }
        }
        /// <summary>
        /// ToolTipUpdater uses this binding for the normal write and, through its Property name,
        /// for the reflection reset on removal.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<string> ToolTipBinding 
        {
            get {
                return Startup.SegmentedItemFields.ToolTipBinding;
            }
        }
        /// <summary>
        /// Name string for ToolTip, read from the shared fields holder like the others.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string ToolTipName 
        {
            get {
                return Startup.SegmentedItemFields.ToolTipName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Image
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Image 
        {
            // Simple scalar definition whose values are Eto Image objects, passed to ImageUpdater
            // unencoded.
            get {
                return Startup.SegmentedItemFields.Image;
            }
        }
        /// <summary>
        /// ImageUpdater writes through this binding and uses its Property name for the reset path.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<global::Eto.Drawing.Image> ImageBinding 
        {
            get {
                return Startup.SegmentedItemFields.ImageBinding;
            }
        }
        /// <summary>
        /// Name string for the Image attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string ImageName 
        {
            get {
                return Startup.SegmentedItemFields.ImageName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Enabled
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Enabled 
        {
            // Unlike Text, ToolTip and Image, this is a small scalar definition. The Enabled
            // updater below receives its value as a ulong and decodes it back to a bool.
            get {
                return Startup.SegmentedItemFields.Enabled;
            }
        }
        /// <summary>
        /// EnabledUpdater writes the decoded bool through this binding.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> EnabledBinding 
        {
            get {
                return Startup.SegmentedItemFields.EnabledBinding;
            }
        }
        /// <summary>
        /// Name string for the Enabled attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string EnabledName 
        {
            get {
                return Startup.SegmentedItemFields.EnabledName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Visible
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Visible 
        {
            // Small scalar bool definition, decoded from a ulong in VisibleUpdater the same way as
            // Enabled.
            get {
                return Startup.SegmentedItemFields.Visible;
            }
        }
        /// <summary>
        /// VisibleUpdater writes the decoded bool through this binding and uses its Property name
        /// on removal.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> VisibleBinding 
        {
            get {
                return Startup.SegmentedItemFields.VisibleBinding;
            }
        }
        /// <summary>
        /// Name string for the Visible attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string VisibleName 
        {
            get {
                return Startup.SegmentedItemFields.VisibleName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Selected
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Selected 
        {
            // Small scalar bool for the item's selected state, written by SelectedUpdater.
            // SelectedWithEvent, further down, pairs a bool with the SelectedChanged event
            // instead.
            get {
                return Startup.SegmentedItemFields.Selected;
            }
        }
        /// <summary>
        /// SelectedUpdater writes the decoded bool through this binding.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<bool> SelectedBinding 
        {
            get {
                return Startup.SegmentedItemFields.SelectedBinding;
            }
        }
        /// <summary>
        /// Name string for the Selected attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string SelectedName 
        {
            get {
                return Startup.SegmentedItemFields.SelectedName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Width
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Width 
        {
            // Small scalar int definition. WidthUpdater narrows the ulong payload to int before
            // writing it.
            get {
                return Startup.SegmentedItemFields.Width;
            }
        }
        /// <summary>
        /// WidthUpdater writes the narrowed int through this binding and uses its Property name for
        /// the reset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Eto.Forms.PropertyBinding<int> WidthBinding 
        {
            get {
                return Startup.SegmentedItemFields.WidthBinding;
            }
        }
        /// <summary>
        /// Name string for the Width attribute.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string WidthName 
        {
            get {
                return Startup.SegmentedItemFields.WidthName;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.Click
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> Click 
        {
            // The value is a curried function taking the SegmentedItem and the EventArgs and
            // returning the message object, which ClickDispatchClosure passes to
            // Dispatcher.dispatch.
            get {
                return Startup.SegmentedItemFields.Click;
            }
        }

        /// Indicates the attribute updater for SegmentedItem.SelectedChanged
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> SelectedChanged 
        {
            // Same function shape as Click, but attached to Eto's SelectedChanged event by
            // SelectedChangedUpdater.
            get {
                return Startup.SegmentedItemFields.SelectedChanged;
            }
        }

        /// Indicates the property that gets the value of the event for SegmentedItem.SelectedWithEvent
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> SelectedWithEvent 
        {
            // Its value type is ValueEventData<bool, EventArgs>, a bool paired with the
            // SelectedChanged event that SelectedWithEventGetter exposes.
            get {
                return Startup.SegmentedItemFields.SelectedWithEvent;
            }
        }

        /// <summary>
        /// Compares two Text values with string.Equals, which is ordinal and case-sensitive. For
        /// example, "Save" against "save" gives Different, and two nulls give Identical.
        /// </summary>
        [Serializable]
        internal sealed class TextComparer
            : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal TextComparer() { }
            public override ScalarAttributeComparison
            Invoke(string a, string b)
            {
                // The static string.Equals accepts null on either side, so no separate null check
                // is needed before it.
                bool flag = string.Equals(a, b);
                ScalarAttributeComparison result;
                if (flag)
                {
                    result = ScalarAttributeComparison.Identical;
                }
                else
                {
                    result = ScalarAttributeComparison.Different;
                }
                return result;
            }

            /// <summary>
            /// The comparer has no fields, so a single shared instance serves every comparison.
            /// </summary>
            internal static readonly TextComparer Instance = new TextComparer();
        }

        /// <summary>
        /// Applies a Text change to the node's target, either by writing through TextBinding or, on
        /// removal, by resetting the property through reflection.
        /// </summary>
        [Serializable]
        internal sealed class TextUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal TextUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                // The target is used as an untyped object; the reset path needs its runtime type
                // to expose a public property with the binding's name.
                object target = node.Target;

                // A ValueSome new value is pushed through the binding. A ValueNone means the
                // attribute was removed, and the property is reset below.
                if (newValueOpt.IsSome)
                {
                    // Once the binding has written the value, returning here keeps the reflection
                    // reset below from running.
                    SegmentedItem.TextBinding.SetValue(target, newValueOpt.Item);
                    return null;
                }
                // The property is looked up on the target's runtime type, not a static type, so a
                // subclass that redeclares the property is found there.
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.TextBinding.Property);
                // With inherit set to true, a DefaultValueAttribute declared on an overridden base
                // property is also found.
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    // If several DefaultValueAttribute instances come back, only the first one's
                    // value is applied.
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // Without a declared default, the property falls back to the type's default value.
                // For example, an int property gets 0, a bool gets false, and a string or Image
                // property gets null.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            /// <summary>
            /// Shared stateless instance; the updater keeps nothing between calls.
            /// </summary>
            internal static readonly TextUpdater Instance = new TextUpdater();
        }

        /// <summary>
        /// Same ordinal, case-sensitive comparison as TextComparer, applied to tooltip strings.
        /// </summary>
        [Serializable]
        internal sealed class ToolTipComparer
            : OptimizedClosures.FSharpFunc<string, string, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ToolTipComparer() { }
            public override ScalarAttributeComparison
            Invoke(string a, string b)
            {
                // A null tooltip against a non-null one gives Different, so the change is not
                // skipped.
                bool flag = string.Equals(a, b);
                ScalarAttributeComparison result;
                if (flag)
                {
                    result = ScalarAttributeComparison.Identical;
                }
                else
                {
                    result = ScalarAttributeComparison.Different;
                }
                return result;
            }

            internal static readonly ToolTipComparer Instance = new ToolTipComparer();
        }

        /// <summary>
        /// Same write-or-reset steps as TextUpdater, but working through ToolTipBinding.
        /// </summary>
        [Serializable]
        internal sealed class ToolTipUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal ToolTipUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<string> oldValueOpt, FSharpValueOption<string> newValueOpt, IViewNode node)
            {
                object target = node.Target;

                // A present value goes straight through the binding; only removal takes the slower
                // reflection path.
                if (newValueOpt.IsSome)
                {
                    SegmentedItem.ToolTipBinding.SetValue(target, newValueOpt.Item);
                    return null;
                }
                // The property name comes from ToolTipBinding.Property, so the binding and this
                // lookup always refer to the same property.
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.ToolTipBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // With no DefaultValueAttribute, the tooltip string property is set to null, its
                // type's default.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly ToolTipUpdater Instance = new ToolTipUpdater();
        }

        /// <summary>
        /// Compares images with F# generic equality: two nulls give Identical, null against an
        /// image gives Different, and two images are otherwise compared with the Image's own
        /// Equals.
        /// </summary>
        [Serializable]
        internal sealed class ImageComparer
            : OptimizedClosures.FSharpFunc<global::Eto.Drawing.Image, global::Eto.Drawing.Image, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ImageComparer() { }
            public override ScalarAttributeComparison
            Invoke(global::Eto.Drawing.Image a, global::Eto.Drawing.Image b)
            {
                bool flag = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Eto.Drawing.Image>(a, b);
                ScalarAttributeComparison result;
                if (flag)
                {
                    result = ScalarAttributeComparison.Identical;
                }
                else
                {
                    result = ScalarAttributeComparison.Different;
                }
                return result;
            }

            /// <summary>
            /// Shared stateless comparer instance.
            /// </summary>
            internal static readonly ImageComparer Instance = new ImageComparer();
        }

        /// <summary>
        /// Same write-or-reset steps as TextUpdater, for the Image property.
        /// </summary>
        [Serializable]
        internal sealed class ImageUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<global::Eto.Drawing.Image>, FSharpValueOption<global::Eto.Drawing.Image>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal ImageUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<global::Eto.Drawing.Image> oldValueOpt, FSharpValueOption<global::Eto.Drawing.Image> newValueOpt, IViewNode node)
            {
                object target = node.Target;

                if (newValueOpt.IsSome)
                {
                    // The Image object is passed to the binding as is.
                    SegmentedItem.ImageBinding.SetValue(target, newValueOpt.Item);
                    return null;
                }
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.ImageBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // Image is a reference type, so without a declared default the reset sets the
                // property to null and clears the picture.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly ImageUpdater Instance = new ImageUpdater();
        }

        /// <summary>
        /// Decodes the ulong payload of the Enabled small scalar into a bool, then takes the same
        /// write-or-reset steps as the simple updaters.
        /// </summary>
        [Serializable]
        internal sealed class EnabledUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal EnabledUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                FSharpValueOption<bool> valueOpt;
                if (newValueOpt.IsSome)
                {
                    ulong item = newValueOpt.Item;
                    // Only exactly 1 becomes true. For example, 1 gives true, 0 gives false, and
                    // any other value such as 2 also gives false.
                    valueOpt = FSharpValueOption<bool>.NewValueSome(item == 1UL);
                }
                else
                {
                    // Removal stays ValueNone after decoding, so it leads to the reset path below
                    // rather than to a false write.
                    valueOpt = FSharpValueOption<bool>.ValueNone;
                }
                object target = node.Target;

                if (valueOpt.IsSome)
                {
                    // The decoded bool, not the raw ulong, is passed to the binding.
                    SegmentedItem.EnabledBinding.SetValue(target, valueOpt.Item);
                    return null;
                }
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.EnabledBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // For a bool property with no DefaultValueAttribute, this sets false.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly EnabledUpdater Instance = new EnabledUpdater();
        }

        /// <summary>
        /// Same decoding and write-or-reset steps as EnabledUpdater, applied to the Visible
        /// property.
        /// </summary>
        [Serializable]
        internal sealed class VisibleUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal VisibleUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                FSharpValueOption<bool> valueOpt;
                if (newValueOpt.IsSome)
                {
                    ulong item = newValueOpt.Item;
                    // As with Enabled, only a payload of exactly 1 means visible; 0 or any other
                    // number writes false.
                    valueOpt = FSharpValueOption<bool>.NewValueSome(item == 1UL);
                }
                else
                {
                    valueOpt = FSharpValueOption<bool>.ValueNone;
                }
                object target = node.Target;

                if (valueOpt.IsSome)
                {
                    SegmentedItem.VisibleBinding.SetValue(target, valueOpt.Item);
                    return null;
                }
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.VisibleBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // With no declared default, removal leaves the bool property at false.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly VisibleUpdater Instance = new VisibleUpdater();
        }

        /// <summary>
        /// Same decoding and write-or-reset steps as EnabledUpdater, for the item's Selected
        /// property.
        /// </summary>
        [Serializable]
        internal sealed class SelectedUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal SelectedUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                FSharpValueOption<bool> valueOpt;
                if (newValueOpt.IsSome)
                {
                    ulong item = newValueOpt.Item;
                    // A payload of 1 selects the item; every other number, including 0, writes
                    // false.
                    valueOpt = FSharpValueOption<bool>.NewValueSome(item == 1UL);
                }
                else
                {
                    valueOpt = FSharpValueOption<bool>.ValueNone;
                }
                object target = node.Target;

                if (valueOpt.IsSome)
                {
                    // This write goes through the Eto property binding; whether it raises
                    // SelectedChanged is up to Eto.
                    SegmentedItem.SelectedBinding.SetValue(target, valueOpt.Item);
                    return null;
                }
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.SelectedBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly SelectedUpdater Instance = new SelectedUpdater();
        }

        /// <summary>
        /// Narrows the ulong payload of the Width small scalar to int, then writes it or resets the
        /// property.
        /// </summary>
        [Serializable]
        internal sealed class WidthUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal WidthUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                FSharpValueOption<int> valueOpt;
                if (newValueOpt.IsSome)
                {
                    ulong item = newValueOpt.Item;
                    // In an unchecked context, which is the C# default, the cast keeps only the
                    // low 32 bits. For example, 300 gives 300, 0x1_0000_012C also gives 300, and
                    // 0xFFFFFFFF gives -1.
                    valueOpt = FSharpValueOption<int>.NewValueSome((int)item);
                }
                else
                {
                    // Removal stays ValueNone, so it leads to the reset below instead of writing
                    // 0.
                    valueOpt = FSharpValueOption<int>.ValueNone;
                }
                object target = node.Target;

                if (valueOpt.IsSome)
                {
                    SegmentedItem.WidthBinding.SetValue(target, valueOpt.Item);
                    return null;
                }
                PropertyInfo property = target.GetType().GetProperty(SegmentedItem.WidthBinding.Property);
                object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                if (customAttributes.Length != 0)
                {
                    property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
                    return null;
                }
                // For an int Width with no DefaultValueAttribute, this sets 0.
                property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                return null;
            }

            internal static readonly WidthUpdater Instance = new WidthUpdater();
        }

        /// <summary>
        /// Comparer for Click handler values.
        /// </summary>
        [Serializable]
        internal sealed class ClickComparer
            : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal ClickComparer() { }
            public override ScalarAttributeComparison
            Invoke(FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> b)
            {
                // Returns Different for any pair of functions, even the same instance passed
                // twice, so two Click values never compare as Identical.
                return ScalarAttributeComparison.Different;
            }

            internal static readonly ClickComparer Instance = new ClickComparer();
        }

        /// <summary>
        /// Add half of the IEvent that ClickUpdater builds: it attaches a delegate to the captured
        /// item's Click event.
        /// </summary>
        [Serializable]
        internal sealed class ClickAddHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            /// <summary>
            /// The item captured at construction; every Invoke adds to this item's Click, whatever
            /// sender later raises the event.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal ClickAddHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Remove half of the IEvent. Eto only detaches a delegate equal to one that was added,
        /// meaning the same method on the same target object, which is why ClickUpdater keeps the
        /// exact delegate it attached.
        /// </summary>
        [Serializable]
        internal sealed class ClickRemoveHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal ClickRemoveHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried F# callback taking a sender and EventArgs so it can serve as an
        /// EventHandler&lt;EventArgs&gt;.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class ClickCallbackClosure
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            public ClickCallbackClosure(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void
            Invoke(object sender, EventArgs args)
            {
                // InvokeFast applies both arguments in one step when the function supports it,
                // instead of calling it once per argument.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Handler factory given to CreateEvent: it turns F# function subscribers of the built
        /// IEvent into EventHandler delegates by wrapping them in ClickCallbackClosure.
        /// </summary>
        [Serializable]
        internal sealed class ClickHandlerFactory
            : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal ClickHandlerFactory() { }
            public override EventHandler<EventArgs>
            Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                // A new closure, and so a distinct delegate, is made for each callback.
                return new EventHandler<EventArgs>(new SegmentedItem.ClickCallbackClosure(callback).Invoke);
            }

            internal static readonly ClickHandlerFactory Instance = new ClickHandlerFactory();
        }

        /// <summary>
        /// The delegate that ClickUpdater attaches to Click. It holds the node and the user's
        /// function until the event fires.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class ClickDispatchClosure
        {
            /// <summary>
            /// Supplies both the item passed to fn and the node that the resulting message is
            /// dispatched from.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            /// <summary>
            /// The function from the current Click attribute value; ClickUpdater makes a new
            /// closure whenever that value is applied.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn;
            public ClickDispatchClosure(IViewNode node, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            internal void
            Invoke(object sender, EventArgs args)
            {
                // Calls fn with node.Target cast to SegmentedItem, not with sender, and passes the
                // returned message object together with the node to Dispatcher.dispatch.
                Dispatcher.dispatch(this.node, FSharpFunc<global::Eto.Forms.SegmentedItem, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.SegmentedItem)this.node.Target, args));
            }
        }

        /// <summary>
        /// Replaces the Click handler on a node. It detaches any delegate stored under the key
        /// "Click", then either clears the stored entry or stores and attaches a new dispatch
        /// closure.
        /// </summary>
        [Serializable]
        internal sealed class ClickUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal ClickUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                object target = node.Target;

                // The cast requires the node's target to be an Eto SegmentedItem; any other type
                // throws InvalidCastException here, before any handler is touched.
                global::Eto.Forms.SegmentedItem forwardTarget = (global::Eto.Forms.SegmentedItem)target;
                // A fresh IEvent wrapper is built on each call, with add and remove bound to this
                // item and the shared handler factory.
                IEvent<EventHandler<EventArgs>, EventArgs> @event = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SegmentedItem.ClickAddHandler(forwardTarget), new SegmentedItem.ClickRemoveHandler(forwardTarget), SegmentedItem.ClickHandlerFactory.Instance);

                // The key "Click" must match the SetHandler calls below, or the stored delegate
                // would never be found again and detached.
                FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("Click");
                if (storedHandlerOpt.IsSome)
                {
                    // Detaching first means at most one delegate from this updater stays attached.
                    // Without it, each update would add another handler, and a single click would
                    // dispatch one message per update.
                    @event.RemoveHandler(storedHandlerOpt.Item);
                }

                if (newValueOpt.IsNone)
                {
                    // The stored entry is cleared too, so a later update does not try to detach a
                    // delegate that is already gone.
                    node.SetHandler<object>("Click", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                // The new closure captures the current fn, so later clicks use the latest function
                // rather than an earlier one.
                EventHandler<EventArgs> eventHandler = new SegmentedItem.ClickDispatchClosure(node, fn).Invoke;
                // This exact delegate instance is stored before it is attached, so the next update
                // can pass it to RemoveHandler and match it.
                node.SetHandler<EventHandler<EventArgs>>("Click", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventHandler));
                @event.AddHandler(eventHandler);
                return null;
            }

            internal static readonly ClickUpdater Instance = new ClickUpdater();
        }

        [Serializable]
        internal sealed class SelectedChangedComparer
            : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
        {
            [DebuggerNonUserCode]
            internal SelectedChangedComparer() { }
            public override ScalarAttributeComparison
            Invoke(FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> a, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> b)
            {
                // Like ClickComparer, this returns Different for every pair of handler functions,
                // the same one included.
                return ScalarAttributeComparison.Different;
            }

            internal static readonly SelectedChangedComparer Instance = new SelectedChangedComparer();
        }

        /// <summary>
        /// Attaches a delegate to the captured item's SelectedChanged event; this is the add half
        /// of SelectedChangedUpdater's IEvent.
        /// </summary>
        [Serializable]
        internal sealed class SelectedChangedAddHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal SelectedChangedAddHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches a delegate from SelectedChanged. It only takes effect for the same delegate
        /// instance that was added.
        /// </summary>
        [Serializable]
        internal sealed class SelectedChangedRemoveHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal SelectedChangedRemoveHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Wraps a curried F# callback as an EventHandler&lt;EventArgs&gt; for SelectedChanged
        /// subscribers.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class SelectedChangedCallbackClosure
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            public SelectedChangedCallbackClosure(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void
            Invoke(object sender, EventArgs args)
            {
                // Forwards sender and args to the callback in one InvokeFast call.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Handler factory passed to CreateEvent for SelectedChanged, wrapping each F# callback in
        /// a new SelectedChangedCallbackClosure.
        /// </summary>
        [Serializable]
        internal sealed class SelectedChangedHandlerFactory
            : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedChangedHandlerFactory() { }
            public override EventHandler<EventArgs>
            Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new SegmentedItem.SelectedChangedCallbackClosure(callback).Invoke);
            }

            internal static readonly SelectedChangedHandlerFactory Instance = new SelectedChangedHandlerFactory();
        }

        /// <summary>
        /// The delegate that SelectedChangedUpdater attaches; it carries the node and the user's
        /// function until the selection changes.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class SelectedChangedDispatchClosure
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IViewNode node;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn;
            public SelectedChangedDispatchClosure(IViewNode node, FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn)
            {
                this.node = node;
                this.fn = fn;
            }

            internal void
            Invoke(object sender, EventArgs args)
            {
                // As with Click, fn receives node.Target cast to SegmentedItem rather than sender,
                // and its message is dispatched with the node.
                Dispatcher.dispatch(this.node, FSharpFunc<global::Eto.Forms.SegmentedItem, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.SegmentedItem)this.node.Target, args));
            }
        }

        /// <summary>
        /// Same detach, clear-or-store, then attach sequence as ClickUpdater, using the key
        /// "SelectedChanged" and Eto's SelectedChanged event.
        /// </summary>
        [Serializable]
        internal sealed class SelectedChangedUpdater
            : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
        {
            [DebuggerNonUserCode]
            internal SelectedChangedUpdater() { }
            public override Unit
            Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
            {
                object target = node.Target;

                // The cast requires the target to be a SegmentedItem.
                global::Eto.Forms.SegmentedItem forwardTarget = (global::Eto.Forms.SegmentedItem)target;
                IEvent<EventHandler<EventArgs>, EventArgs> @event = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SegmentedItem.SelectedChangedAddHandler(forwardTarget), new SegmentedItem.SelectedChangedRemoveHandler(forwardTarget), SegmentedItem.SelectedChangedHandlerFactory.Instance);

                // The key "SelectedChanged" is shared with the two SetHandler calls below and must
                // stay identical to them.
                FSharpValueOption<EventHandler<EventArgs>> storedHandlerOpt = node.TryGetHandler<EventHandler<EventArgs>>("SelectedChanged");
                if (storedHandlerOpt.IsSome)
                {
                    // Detaching the previous delegate first keeps one selection handler per node;
                    // without it, a single change would dispatch once per past update.
                    @event.RemoveHandler(storedHandlerOpt.Item);
                }

                if (newValueOpt.IsNone)
                {
                    // Clearing the stored entry keeps a later update from trying to detach an
                    // already removed delegate.
                    node.SetHandler<object>("SelectedChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }
                FSharpFunc<global::Eto.Forms.SegmentedItem, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
                EventHandler<EventArgs> eventHandler = new SegmentedItem.SelectedChangedDispatchClosure(node, fn).Invoke;
                // Stored before attaching, so the next update removes exactly this instance.
                node.SetHandler<EventHandler<EventArgs>>("SelectedChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventHandler));
                @event.AddHandler(eventHandler);
                return null;
            }

            internal static readonly SelectedChangedUpdater Instance = new SelectedChangedUpdater();
        }

        /// <summary>
        /// Subscribes to the same Eto SelectedChanged event as SelectedChangedAddHandler; only the
        /// class differs.
        /// </summary>
        [Serializable]
        internal sealed class SelectedWithEventAddHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal SelectedWithEventAddHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribes from SelectedChanged; as with the other remove halves, only a delegate
        /// equal to an added one is detached.
        /// </summary>
        [Serializable]
        internal sealed class SelectedWithEventRemoveHandler
            : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Eto.Forms.SegmentedItem eventTarget;

            [DebuggerNonUserCode]
            internal SelectedWithEventRemoveHandler(global::Eto.Forms.SegmentedItem eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit
            Invoke(EventHandler<EventArgs> eventDelegate)
            {
                eventTarget.SelectedChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Wraps a curried F# callback as an EventHandler&lt;EventArgs&gt; for subscribers of the
        /// IEvent that SelectedWithEventGetter returns.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class SelectedWithEventCallbackClosure
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
            public SelectedWithEventCallbackClosure(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void
            Invoke(object sender, EventArgs args)
            {
                // Passes sender and args straight to the callback.
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Handler factory used by SelectedWithEventGetter's IEvent, wrapping each F# callback in a
        /// new SelectedWithEventCallbackClosure.
        /// </summary>
        [Serializable]
        internal sealed class SelectedWithEventHandlerFactory
            : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedWithEventHandlerFactory() { }
            public override EventHandler<EventArgs>
            Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new SegmentedItem.SelectedWithEventCallbackClosure(callback).Invoke);
            }

            internal static readonly SelectedWithEventHandlerFactory Instance = new SelectedWithEventHandlerFactory();
        }

        /// <summary>
        /// Given a target object, returns an F# IEvent over that item's SelectedChanged event.
        /// Unlike the updaters, it records nothing on any node, so subscriptions made through it
        /// are not tracked in a node's handler store.
        /// </summary>
        [Serializable]
        internal sealed class SelectedWithEventGetter
            : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
        {
            [DebuggerNonUserCode]
            internal SelectedWithEventGetter() { }
            public override IEvent<EventHandler<EventArgs>, EventArgs>
            Invoke(object target)
            {
                // The target must be an Eto SegmentedItem; the cast throws for any other type.
                global::Eto.Forms.SegmentedItem forwardTarget = (global::Eto.Forms.SegmentedItem)target;
                // Each call builds a new IEvent wrapper, and every add or remove goes straight to
                // the item's SelectedChanged event.
                return Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new SegmentedItem.SelectedWithEventAddHandler(forwardTarget), new SegmentedItem.SelectedWithEventRemoveHandler(forwardTarget), SegmentedItem.SelectedWithEventHandlerFactory.Instance);
            }

            /// <summary>
            /// Shared stateless getter instance.
            /// </summary>
            internal static readonly SelectedWithEventGetter Instance = new SelectedWithEventGetter();
        }
    }
}
