/*
 * Hex color strings shared as the plain-text and selected radio-button colors.
 */
namespace FentaLia.Utilitys
{
    class Colors
    {
        public static string UnifiedTextColor = "#30302f";//统一文本字体颜色
        public static string RadioButtonSelectedColor = "#ff4081";//单选按钮选中时的颜色
    }
}
