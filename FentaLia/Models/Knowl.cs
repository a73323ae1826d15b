/*
 * Bindable display model for one knowledge entry: most setters store a value and raise
 * OnPropertyChanged only when it differs, so list bindings refresh per field. The image is derived
 * in the ImgSource getter from the raw Pic bytes unless OperFlag is set, and that getter also
 * keeps IsKnowlPic in step. The constructor fills colour, line-count and label defaults, taking
 * the move label from Global.TypeID at construction time.
 */
using FentaLia.AppClass;
using FentaLia.ViewModels;
using SQLite;
using System.IO;
using Xamarin.Forms;

namespace FentaLia.Models
{
    /// <summary>
    /// 知识
    /// </summary>
    public class Knowl : BaseViewModel
    {
        /// <summary>
        /// 标识
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string UniqueID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                // The equality guard makes reassigning the same string silent; the other notifying
                // setters below follow the same pattern.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// 描述
        /// </summary>
        private string dataDesc;
        public string DataDesc
        {
            get { return dataDesc; }
            set
            {
                if (dataDesc != value)
                {
                    dataDesc = value;
                    OnPropertyChanged("DataDesc");
                }
            }
        }
        /// <summary>
        /// 转移动标记
        /// </summary>
        private string moveToSwitchText;
        public string MoveToSwitchText
        {
            get { return moveToSwitchText; }
            set
            {
                if (moveToSwitchText != value)
                {
                    moveToSwitchText = value;
                    OnPropertyChanged("MoveToSwitchText");
                }
            }
        }
        /// <summary>
        /// 知识是否有图片
        /// </summary>
        private bool isKnowlPic;
        public bool IsKnowlPic
        {
            get { return isKnowlPic; }
            set
            {
                if (isKnowlPic != value)
                {
                    isKnowlPic = value;
                    OnPropertyChanged("IsKnowlPic");
                }
            }
        }
        /// <summary>
        /// 非图片文件标记
        /// </summary>
        private bool operFlag;
        /// <summary>
        /// This setter stores the flag without raising a change notification; the flag matters only
        /// through the ImgSource getter, which reads it on each access.
        /// </summary>
        public bool OperFlag
        {
            get { return operFlag; }
            set
            {
                if (operFlag != value)
                {
                    operFlag = value;
                }
            }
        }
        /// <summary>
        /// 图片数据流
        /// </summary>
        public byte[] Pic { get; set; }

        /// <summary>
        /// 图片源
        /// </summary>
        private ImageSource imgSource;
        /// <summary>
        /// With OperFlag false, each read rebuilds the source from Pic, so a value given to the
        /// setter lasts only until the next read; with OperFlag true, the last stored value is
        /// returned untouched. Example: Pic null and OperFlag false yields the placeholder and sets
        /// IsKnowlPic false.
        /// </summary>
        public ImageSource ImgSource
        {
            get 
            {
                if (!OperFlag)
                {
                    if (Pic == null)
                    {
                        // The string becomes a file-based ImageSource through the implicit
                        // conversion from string.
                        imgSource = "no_pic.png";
                        IsKnowlPic = false;
                    }
                    else
                    {
                        // The delegate reads Pic and opens a new MemoryStream each time the image
                        // loads, so loads never share a stream; every getter call also builds a
                        // new ImageSource object.
                        imgSource = ImageSource.FromStream(() => new MemoryStream(Pic));
                        IsKnowlPic = true;
                    }
                }
                // Derived values go straight into the field, so reading ImgSource never raises an
                // ImgSource notification; only IsKnowlPic notifies, and only when it flips.
                return imgSource;
            }
            set
            {
                if (imgSource != value)
                {
                    imgSource = value;
                    OnPropertyChanged("ImgSource");
                }
            }
        }
        /// <summary>
        /// 扩展名
        /// </summary>
        public string ExtName { get; set; }
        /// <summary>
        /// 所属类别标识
        /// </summary>
        public string CategoryUniqueID { get; set; }
        /// <summary>
        /// 类型标识
        /// </summary>
        public int TypeID { get; set; }
        /// <summary>
        /// 选择颜色
        /// </summary>
        private Color knowlSelectColor;
        public Color KnowlSelectColor
        {
            get { return knowlSelectColor; }
            set
            {
                if (knowlSelectColor != value)
                {
                    knowlSelectColor = value;
                    OnPropertyChanged("KnowlSelectColor");
                }
            }
        }
        /// <summary>
        /// 转移动文字颜色
        /// </summary>
        private Color knowlShareTextColor;
        public Color KnowlShareTextColor
        {
            get { return knowlShareTextColor; }
            set
            {
                if (knowlShareTextColor != value)
                {
                    knowlShareTextColor = value;
                    OnPropertyChanged("KnowlShareTextColor");
                }
            }
        }
        /// <summary>
        /// 复制文字颜色
        /// </summary>
        private Color knowlCopyTextColor;
        public Color KnowlCopyTextColor
        {
            get { return knowlCopyTextColor; }
            set
            {
                if (knowlCopyTextColor != value)
                {
                    knowlCopyTextColor = value;
                    OnPropertyChanged("KnowlCopyTextColor");
                }
            }
        }
        /// <summary>
        /// 是否有指示标记
        /// </summary>
        private bool isIndicator;
        public bool IsIndicator
        {
            get { return isIndicator; }
            set
            {
                if (isIndicator != value)
                {
                    isIndicator = value;
                    OnPropertyChanged("IsIndicator");
                }
            }
        }
        /// <summary>
        /// 指示标记宽度
        /// </summary>
        private int isIndicatorWidth;
        public int IsIndicatorWidth
        {
            get { return isIndicatorWidth; }
            set
            {
                if (isIndicatorWidth != value)
                {
                    isIndicatorWidth = value;
                    OnPropertyChanged("IsIndicatorWidth");
                }
            }
        }
        /// <summary>
        /// 知识描述最大行数
        /// </summary>
        private int descMaxLines;
        public int DescMaxLines
        {
            get { return descMaxLines; }
            set
            {
                if (descMaxLines != value)
                {
                    descMaxLines = value;
                    OnPropertyChanged("DescMaxLines");
                }
            }
        }
        /// <summary>
        /// Defaults go through the notifying setters: white selection, the same dark hex colour for
        /// share and copy text, and two description lines.
        /// </summary>
        public Knowl()
        {
            KnowlSelectColor = Color.White;
            KnowlShareTextColor = Color.FromHex("#30302f");
            KnowlCopyTextColor = Color.FromHex("#30302f");
            DescMaxLines = 2;
            // Global.TypeID is read once here: 1 gives the move-out label, any other value the
            // move-in label, and later changes to Global.TypeID do not relabel existing items.
            if (Global.TypeID == 1)
            {
                MoveToSwitchText = "移出公共";
            }
            else
            {
                MoveToSwitchText = "移入公共";
            }
        }
    }
}
