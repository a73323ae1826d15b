/*
 * Holds named one-character strings from the Unicode Private Use Area, which draw as icons only in
 * a font that defines those code points. Other code reads these readonly static fields by name to
 * set icon text.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.Utilitys
{
    public static class IconFonts
    {
        /// <summary>
        /// CloseIcon and ClearIcon below hold the same code point, so they draw the same glyph.
        /// </summary>
        public static readonly string CloseIcon = "\ue61a";
        public static readonly string AndroidBackIcon = "\ue656";
        /// <summary>
        /// Android and iOS get separate back glyphs; the caller picks one, because nothing here
        /// checks the platform.
        /// </summary>
        public static readonly string iOSBackIcon = "\ue605";
        public static readonly string SearchIcon = "\ue617";
        public static readonly string MenuIcon = "\ue660";
        public static readonly string PictureIcon = "\ue600";                        //图片
        public static readonly string EditIcon = "\ue7f2";
        public static readonly string CopyIcon = "\ue7b8";
        public static readonly string ShareIcon = "\ue75f";

        public static readonly string ShareWechatChatIcon = "\ue6ea";
        /// <summary>
        /// This has the same code point as MenuIcon, so the two fields draw the same glyph.
        /// </summary>
        public static readonly string ShareWechatFriendsIcon = "\ue660";
        public static readonly string ShareQQChatIcon = "\ue667";
        public static readonly string ShareQQZoneIcon = "\ue611";
        public static readonly string ShareCopyIcon = "\ue639";

        public static readonly string LeftArrowIcon = "\ue64a";                      //左箭头
        public static readonly string ReorderIcon = "\ue64e";
        public static readonly string DownArrowBlackIcon = "\ueb6d";

        public static readonly string RightIcon = "\ue6ac";                          //右箭头
        public static readonly string RightBoldIcon = "\ue6b9";                      //加粗右箭头

        public static readonly string MyUserNameIcon = "\ue621";                     //我的-用户名图标
        public static readonly string MyJobNumIcon = "\ue765";                       //我的-工号图标
        public static readonly string MyExpireTimeIcon = "\ue6a4";                   //我的-到期时间图标

        public static readonly string ClearIcon = "\ue61a";

    }
}
