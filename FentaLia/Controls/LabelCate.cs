/*
 * Label subclass with no added members; only the type differs.
 */
using Xamarin.Forms;

namespace FentaLia.Controls
{
    public class LabelCate : Label
    {

    }
}
