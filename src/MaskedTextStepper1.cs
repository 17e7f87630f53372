/*
 * Registers a widget key for MaskedTextStepper and builds Fabulous scalar attribute definitions
 * for its Provider, Value, ValueChanged and ValueWithEvent. Each definition pairs a comparer with
 * an updater. The comparer decides whether an attribute changed between two renders, and the
 * updater applies that change to the node's target control. Provider and Value write through a
 * PropertyBinding; when the attribute disappears, they reset the property to its
 * DefaultValueAttribute value or to the type's default. ValueChanged stores its current handler on
 * the node under the "ValueChanged" key, so the next update can unsubscribe that exact delegate
 * before it subscribes a new one. ValueWithEvent gives Attributes.defineBindableWithEvent a getter
 * that wraps the control's ValueChanged event.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace Fabulous.Eto
{
	/// <summary>This describes an Eto MaskedTextStepper&lt;T&gt; descriptor within a Fabulous view</summary>
	public static class MaskedTextStepper1
	{
		/// <summary>
		/// The key is taken once, when the type is initialized. Its views are
		/// MaskedTextStepper&lt;int&gt;, so the definitions below apply with T = int.
		/// </summary>
		private static readonly int widgetKey = Widgets.register<global::Eto.Forms.MaskedTextStepper<int>>();

		/// <summary>
		/// Reads the key assigned when the class's static field was initialized, which happens no
		/// later than the first read of that field.
		/// </summary>
		public static int WidgetKey
		{
			get
			{
				return widgetKey;
			}
		}

		/// <summary>
		/// Every call builds a new PropertyBinding, comparer and updater pair and hands them to
		/// registerScalar, so the returned definition's key comes from that call's registration.
		/// </summary>
		public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IMaskedTextProvider<T>> Provider<T>()
		{
			// The binding's property name is reused both as the definition's name and by the
			// updater's reflection lookup when the attribute is removed, so these three stay in
			// agreement.
			PropertyBinding<IMaskedTextProvider<T>> bindableProperty = new PropertyBinding<IMaskedTextProvider<T>>("Provider", true);
			string property = bindableProperty.Property;
			ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IMaskedTextProvider<T>> result = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IMaskedTextProvider<T>>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IMaskedTextProvider<T>>.CreateAttributeData(ProviderComparer<T>.Instance, new ProviderUpdater<T>(bindableProperty))), property);
			return result;
		}

		/// <summary>
		/// Same shape as Provider but for the bound Value. For T = int, an old value of 3 and a new
		/// value of 3 compare Identical and no write happens; 3 then 4 compares Different and the
		/// updater sets 4.
		/// </summary>
		public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Value<T>()
		{
			PropertyBinding<T> bindableProperty = new PropertyBinding<T>("Value", true);
			string property = bindableProperty.Property;
			ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> result = new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>.CreateAttributeData(ValueComparer<T>.Instance, new ValueUpdater<T>(bindableProperty))), property);
			return result;
		}

		/// <summary>
		/// The comparer used here reports Different for any pair, so whenever the attribute is
		/// present the updater re-subscribes a handler that captures the newest function.
		/// </summary>
		public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>> ValueChanged<T>()
		{
			return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>>(AttributeDefinitionStore.registerScalar(ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>>.CreateAttributeData(ValueChangedComparer<T>.Instance, ValueChangedUpdater<T>.Instance)), "ValueChanged");
		}

		/// <summary>
		/// The definition is named "ValueWithEvent" but binds the control's "Value" property typed
		/// as object, and pairs it with the getter below, which casts the target to
		/// MaskedTextStepper&lt;T&gt;.
		/// </summary>
		public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<object, EventArgs>> ValueWithEvent<T>()
		{
			return Attributes.defineBindableWithEvent<object, EventArgs>("ValueWithEvent", new PropertyBinding<object>("Value", true), ValueWithEventGetter<T>.Instance);
		}

		[Serializable]
		internal sealed class ProviderComparer<T> : OptimizedClosures.FSharpFunc<IMaskedTextProvider<T>, IMaskedTextProvider<T>, ScalarAttributeComparison>
		{
			[DebuggerNonUserCode]
			internal ProviderComparer()
			{
			}

			/// <summary>
			/// F# generic equality on interface-typed values falls back to Equals. Two distinct
			/// provider instances therefore count as Different, and trigger a write, unless their
			/// type overrides Equals.
			/// </summary>
			public override ScalarAttributeComparison Invoke(IMaskedTextProvider<T> a, IMaskedTextProvider<T> b)
			{
				if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<IMaskedTextProvider<T>>(a, b))
				{
					return ScalarAttributeComparison.Identical;
				}
				return ScalarAttributeComparison.Different;
			}

			/// <summary>
			/// The comparer is stateless, so one shared instance per T is reused by every Provider
			/// definition.
			/// </summary>
			internal static readonly ProviderComparer<T> Instance = new ProviderComparer<T>();
		}

		[Serializable]
		internal sealed class ProviderUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<IMaskedTextProvider<T>>, FSharpValueOption<IMaskedTextProvider<T>>, IViewNode, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public PropertyBinding<IMaskedTextProvider<T>> bindableProperty;

			[DebuggerNonUserCode]
			internal ProviderUpdater(PropertyBinding<IMaskedTextProvider<T>> bindableProperty)
			{
				this.bindableProperty = bindableProperty;
			}

			public override Unit Invoke(FSharpValueOption<IMaskedTextProvider<T>> oldValueOpt, FSharpValueOption<IMaskedTextProvider<T>> newValueOpt, IViewNode node)
			{
				object target = node.Target;
				// ValueSome: a new value is written through the binding. ValueNone means
				// the attribute was dropped from the view, so the property is reset below instead
				// of left holding the old value.
				if (newValueOpt.IsSome)
				{
					this.bindableProperty.SetValue(target, newValueOpt.Item);
					return null;
				}
				// The property is looked up on the target's runtime type by the binding's name, so
				// the property of that name on the actual control type is the one reset.
				PropertyInfo property = target.GetType().GetProperty(this.bindableProperty.Property);
				// Passing inherit = true lets a DefaultValueAttribute declared on an overridden
				// base property still be found.
				object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
				// The attribute's value takes precedence over the type default. A property marked
				// DefaultValue(5) is set back to 5; without the attribute an int property gets 0
				// and a reference-typed property gets null.
				if (customAttributes.Length > 0)
				{
					// Only the first matching attribute is used.
					property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
				}
				else
				{
					property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
				}
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueComparer<T> : OptimizedClosures.FSharpFunc<T, T, ScalarAttributeComparison>
		{
			[DebuggerNonUserCode]
			internal ValueComparer()
			{
			}

			public override ScalarAttributeComparison Invoke(T a, T b)
			{
				if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(a, b))
				{
					return ScalarAttributeComparison.Identical;
				}
				return ScalarAttributeComparison.Different;
			}

			internal static readonly ValueComparer<T> Instance = new ValueComparer<T>();
		}

		[Serializable]
		internal sealed class ValueUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public PropertyBinding<T> bindableProperty;

			[DebuggerNonUserCode]
			internal ValueUpdater(PropertyBinding<T> bindableProperty)
			{
				this.bindableProperty = bindableProperty;
			}

			/// <summary>
			/// Applies the same set-or-reset logic as ProviderUpdater, but for Value: ValueSome
			/// writes through the binding, and ValueNone falls through to the reflection reset.
			/// </summary>
			public override Unit Invoke(FSharpValueOption<T> oldValueOpt, FSharpValueOption<T> newValueOpt, IViewNode node)
			{
				object target = node.Target;
				if (newValueOpt.IsSome)
				{
					this.bindableProperty.SetValue(target, newValueOpt.Item);
					return null;
				}
				PropertyInfo property = target.GetType().GetProperty(this.bindableProperty.Property);
				object[] customAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
				if (customAttributes.Length > 0)
				{
					property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)customAttributes[0]).Value);
				}
				else
				{
					// For T = int with no DefaultValueAttribute, dropping the Value attribute sets
					// the stepper's value to 0 through Activator.CreateInstance.
					property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
				}
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueChangedComparer<T> : OptimizedClosures.FSharpFunc<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>
		{
			[DebuggerNonUserCode]
			internal ValueChangedComparer()
			{
			}

			/// <summary>
			/// Reporting Different regardless of the inputs keeps the installed handler current
			/// with whatever function the latest view supplied.
			/// </summary>
			public override ScalarAttributeComparison Invoke(FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>> oldValue, FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>> newValue)
			{
				return ScalarAttributeComparison.Different;
			}

			internal static readonly ValueChangedComparer<T> Instance = new ValueChangedComparer<T>();
		}

		[Serializable]
		internal sealed class ValueChangedAdd<T> : FSharpFunc<EventHandler<EventArgs>, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public global::Eto.Forms.MaskedTextStepper<T> eventTarget;

			[DebuggerNonUserCode]
			internal ValueChangedAdd(global::Eto.Forms.MaskedTextStepper<T> eventTarget)
			{
				this.eventTarget = eventTarget;
			}

			/// <summary>
			/// Acts as the add accessor of the F# event wrapper that ValueChangedUpdater builds
			/// over the control's ValueChanged event.
			/// </summary>
			public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
			{
				this.eventTarget.ValueChanged += eventDelegate;
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueChangedRemove<T> : FSharpFunc<EventHandler<EventArgs>, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public global::Eto.Forms.MaskedTextStepper<T> eventTarget;

			[DebuggerNonUserCode]
			internal ValueChangedRemove(global::Eto.Forms.MaskedTextStepper<T> eventTarget)
			{
				this.eventTarget = eventTarget;
			}

			/// <summary>
			/// Removal with -= only detaches a delegate equal to one that was added, which is why
			/// the updater keeps the exact delegate it subscribed.
			/// </summary>
			public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
			{
				this.eventTarget.ValueChanged -= eventDelegate;
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueChangedCallback
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

			public ValueChangedCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				this.callback = callback;
			}

			/// <summary>
			/// Adapts a curried F# callback to the (sender, args) delegate shape; InvokeFast
			/// applies both arguments in one call.
			/// </summary>
			internal void Invoke(object delegateArg0, EventArgs delegateArg1)
			{
				FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, delegateArg0, delegateArg1);
			}
		}

		[Serializable]
		internal sealed class ValueChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
		{
			[DebuggerNonUserCode]
			internal ValueChangedHandlerFactory()
			{
			}

			/// <summary>
			/// Supplies the conversion that CreateEvent needs to turn an F# callback into an
			/// EventHandler&lt;EventArgs&gt; when one is subscribed through the F# event interface.
			/// </summary>
			public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				return new EventHandler<EventArgs>(new ValueChangedCallback(callback).Invoke);
			}

			internal static readonly ValueChangedHandlerFactory Instance = new ValueChangedHandlerFactory();
		}

		[Serializable]
		internal sealed class ValueChangedDispatcher<T>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public IViewNode node;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>> fn;

			public ValueChangedDispatcher(IViewNode node, FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>> fn)
			{
				this.node = node;
				this.fn = fn;
			}

			/// <summary>
			/// The target is read from the node each time the event fires, cast to the stepper, and
			/// passed with the args to the user function. The message it returns is then dispatched
			/// for this node.
			/// </summary>
			internal void Invoke(object sender, EventArgs args)
			{
				Dispatcher.dispatch<object>(this.node, FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, EventArgs>.InvokeFast<object>(this.fn, (global::Eto.Forms.MaskedTextStepper<T>)this.node.Target, args));
			}
		}

		[Serializable]
		internal sealed class ValueChangedUpdater<T> : OptimizedClosures.FSharpFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>
		{
			[DebuggerNonUserCode]
			internal ValueChangedUpdater()
			{
			}

			/// <summary>
			/// Runs on every render where the attribute is present or was just removed. It first
			/// detaches any previous handler, then either clears the stored handler or installs a
			/// new one.
			/// </summary>
			public override Unit Invoke(FSharpValueOption<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>> oldValueOpt, FSharpValueOption<FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>>> newValueOpt, IViewNode node)
			{
				IEvent<EventHandler<EventArgs>, EventArgs> valueChangedEvent;
				object target = node.Target;
				global::Eto.Forms.MaskedTextStepper<T> eventTarget = (global::Eto.Forms.MaskedTextStepper<T>)target;
				// The wrapper is rebuilt from the node's current target on each update, so add and
				// remove always act on the control the node holds now.
				valueChangedEvent = RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new ValueChangedAdd<T>(eventTarget), new ValueChangedRemove<T>(eventTarget), ValueChangedHandlerFactory.Instance);
				FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("ValueChanged");
				// Removing first prevents two subscriptions from coexisting after the function
				// changes, which would dispatch both the old and the new message for one event.
				if (oldHandler.IsSome)
				{
					valueChangedEvent.RemoveHandler(oldHandler.Item);
				}
				// When the attribute is gone, clearing the stored handler means a later update
				// will not try to remove a delegate that has already been detached.
				if (newValueOpt.IsNone)
				{
					node.SetHandler<object>("ValueChanged", FSharpValueOption<object>.ValueNone);
					return null;
				}
				FSharpFunc<global::Eto.Forms.MaskedTextStepper<T>, FSharpFunc<EventArgs, object>> fn = newValueOpt.Item;
				// The new delegate captures this node and the newest function, so events that fire
				// after this point dispatch the new message.
				EventHandler<EventArgs> eventDelegate = new EventHandler<EventArgs>(new ValueChangedDispatcher<T>(node, fn).Invoke);
				// The delegate is stored before it is attached, so the next update finds this
				// exact instance to remove.
				node.SetHandler<EventHandler<EventArgs>>("ValueChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventDelegate));
				valueChangedEvent.AddHandler(eventDelegate);
				return null;
			}

			internal static readonly ValueChangedUpdater<T> Instance = new ValueChangedUpdater<T>();
		}

		[Serializable]
		internal sealed class ValueWithEventAdd<T> : FSharpFunc<EventHandler<EventArgs>, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public global::Eto.Forms.MaskedTextStepper<T> eventTarget;

			[DebuggerNonUserCode]
			internal ValueWithEventAdd(global::Eto.Forms.MaskedTextStepper<T> eventTarget)
			{
				this.eventTarget = eventTarget;
			}

			/// <summary>
			/// Same subscription as ValueChangedAdd, used as the add accessor of the event wrapper
			/// that ValueWithEventGetter returns.
			/// </summary>
			public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
			{
				this.eventTarget.ValueChanged += eventDelegate;
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueWithEventRemove<T> : FSharpFunc<EventHandler<EventArgs>, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public global::Eto.Forms.MaskedTextStepper<T> eventTarget;

			[DebuggerNonUserCode]
			internal ValueWithEventRemove(global::Eto.Forms.MaskedTextStepper<T> eventTarget)
			{
				this.eventTarget = eventTarget;
			}

			/// <summary>
			/// Same as ValueChangedRemove: it detaches only a delegate equal to one previously
			/// added to ValueChanged.
			/// </summary>
			public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
			{
				this.eventTarget.ValueChanged -= eventDelegate;
				return null;
			}
		}

		[Serializable]
		internal sealed class ValueWithEventCallback
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

			public ValueWithEventCallback(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				this.callback = callback;
			}

			/// <summary>
			/// Applies the curried F# callback to the event's sender and args in one call, in the
			/// same way as ValueChangedCallback.
			/// </summary>
			internal void Invoke(object delegateArg0, EventArgs delegateArg1)
			{
				FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, delegateArg0, delegateArg1);
			}
		}

		[Serializable]
		internal sealed class ValueWithEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
		{
			[DebuggerNonUserCode]
			internal ValueWithEventHandlerFactory()
			{
			}

			public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				// Wraps each F# callback in a new ValueWithEventCallback, so every conversion
				// yields a distinct delegate instance.
				return new EventHandler<EventArgs>(new ValueWithEventCallback(callback).Invoke);
			}

			internal static readonly ValueWithEventHandlerFactory Instance = new ValueWithEventHandlerFactory();
		}

		[Serializable]
		internal sealed class ValueWithEventGetter<T> : FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>
		{
			[DebuggerNonUserCode]
			internal ValueWithEventGetter()
			{
			}

			/// <summary>
			/// Builds a fresh event wrapper over the target's ValueChanged on each call. The cast
			/// throws InvalidCastException if the target is not a MaskedTextStepper&lt;T&gt; with
			/// the same T.
			/// </summary>
			public override IEvent<EventHandler<EventArgs>, EventArgs> Invoke(object target)
			{
				global::Eto.Forms.MaskedTextStepper<T> eventTarget = (global::Eto.Forms.MaskedTextStepper<T>)target;
				return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(new ValueWithEventAdd<T>(eventTarget), new ValueWithEventRemove<T>(eventTarget), ValueWithEventHandlerFactory.Instance);
			}

			/// <summary>
			/// The getter is stateless, so one instance per T is shared by every ValueWithEvent
			/// definition.
			/// </summary>
			internal static readonly ValueWithEventGetter<T> Instance = new ValueWithEventGetter<T>();
		}
	}
}
