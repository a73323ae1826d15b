/*
 * A Xamarin.Forms behavior that, once attached to a View, subscribes by reflection to the event
 * named in EventName and runs Command each time it fires. RegisterEvent builds a delegate to
 * OnEvent that matches the event's handler type and keeps it in eventHandler. DeregisterEvent can
 * then remove that same delegate on detach or when EventName changes. OnEvent takes the command
 * argument from CommandParameter first, then from Converter, and otherwise passes null.
 */
using System;
using System.Reflection;
using System.Windows.Input;

namespace FentaLia.Behaviors
{
    using Xamarin.Forms;

    /// <summary>
    /// 把控件的事件转为命令
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        /// <summary>
        /// The one subscribed delegate. Removal must use the same instance that was added; the
        /// field is null when nothing is subscribed.
        /// </summary>
        Delegate eventHandler;

        /// <summary>
        /// Only EventName has a change callback. Command and CommandParameter are read each time
        /// the event fires, so changing them needs no resubscription.
        /// </summary>
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create("EventName", typeof(string), typeof(EventToCommandBehavior), null, propertyChanged: OnEventNameChanged);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(EventToCommandBehavior), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// 事件名称
        /// </summary>
        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        /// <summary>
        /// 执行的命令
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// 命令参数
        /// </summary>
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// 事件参数转换器(未设置命令参数时使用)
        /// </summary>
        public IValueConverter Converter { get; set; }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // base.OnAttachedTo runs before RegisterEvent, which does nothing while
            // AssociatedObject is null.
            RegisterEvent(EventName);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            DeregisterEvent(EventName);
            base.OnDetachingFrom(bindable);
        }

        //通过反射挂接控件的事件
        void RegisterEvent(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null)
            {
                return;
            }

            // GetRuntimeEvent also finds inherited public events, so names such as Clicked on a
            // Button resolve. A name the view type lacks throws the ArgumentException below.
            EventInfo eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name);
            if (eventInfo == null)
            {
                throw new ArgumentException(string.Format("EventToCommandBehavior: 找不到事件 '{0}'", name));
            }
            // OnEvent takes (object, object), so through parameter contravariance it can bind to
            // handler types whose arguments are reference types; a value-type argument makes
            // CreateDelegate throw.
            MethodInfo methodInfo = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod("OnEvent");
            eventHandler = methodInfo.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(AssociatedObject, eventHandler);
        }

        void DeregisterEvent(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null || eventHandler == null)
            {
                return;
            }

            EventInfo eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name);
            eventInfo.RemoveEventHandler(AssociatedObject, eventHandler);
            // Clearing the field makes a second call return early at the null check above.
            eventHandler = null;
        }

        //事件触发时执行命令:优先命令参数,其次转换后的事件参数
        void OnEvent(object sender, object eventArgs)
        {
            if (Command == null)
            {
                return;
            }

            object resolvedParameter;
            // A set CommandParameter wins even when a Converter is present; the converter gets the
            // raw event args, with null as its parameter and culture.
            if (CommandParameter != null)
            {
                resolvedParameter = CommandParameter;
            }
            else if (Converter != null)
            {
                resolvedParameter = Converter.Convert(eventArgs, typeof(object), null, null);
            }
            else
            {
                resolvedParameter = null;
            }

            // Execute receives the same resolved value that CanExecute approved; if CanExecute
            // refuses it, the event is dropped without notice.
            if (Command.CanExecute(resolvedParameter))
            {
                Command.Execute(resolvedParameter);
            }
        }

        /// <summary>
        /// Before attachment the new name is only stored, and OnAttachedTo subscribes it later.
        /// After attachment, the old event is unhooked first, then the new one is hooked.
        /// </summary>
        static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (EventToCommandBehavior)bindable;
            if (behavior.AssociatedObject == null)
            {
                return;
            }

            behavior.DeregisterEvent((string)oldValue);
            behavior.RegisterEvent((string)newValue);
        }
    }
}
