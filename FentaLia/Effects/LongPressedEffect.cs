using System.Windows.Input;
using Xamarin.Forms;

namespace FentaLia.Effects
{
    /// <summary>
    /// 长按命令模式
    /// </summary>
    public class LongPressedEffect : RoutingEffect
    {
        /// <summary>
        /// The name must match the group and effect id registered in the platform projects. If none
        /// matches, the effect has no effect there.
        /// </summary>
        public LongPressedEffect() : base("LongPressEffect.LongPressedEffect")
        {
        }
        /// <summary>
        /// 命令
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(LongPressedEffect), null);
        /// <summary>
        /// 获取命令
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static ICommand GetCommand(BindableObject view)
        {
            // Command and CommandParameter are attached properties stored on each view, so every
            // view carries its own command. Both default to null.
            return (ICommand)view.GetValue(CommandProperty);
        }
        /// <summary>
        /// 设置命令
        /// </summary>
        /// <param name="view"></param>
        /// <param name="value"></param>
        public static void SetCommand(BindableObject view, ICommand value)
        {
            view.SetValue(CommandProperty, value);
        }
        /// <summary>
        /// 命令参数
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.CreateAttached("CommandParameter", typeof(object), typeof(LongPressedEffect), null);
        /// <summary>
        /// 获取命令参数
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static object GetCommandParameter(BindableObject view)
        {
            // The parameter can be any object. Nothing here checks it against what the command
            // expects.
            return view.GetValue(CommandParameterProperty);
        }
        /// <summary>
        /// 设置命令参数
        /// </summary>
        /// <param name="view"></param>
        /// <param name="value"></param>
        public static void SetCommandParameter(BindableObject view, object value)
        {
            view.SetValue(CommandParameterProperty, value);
        }
    }
}
