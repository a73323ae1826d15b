namespace FentaLia.AppClass
{
    /// <summary>
    /// 类别模式
    /// </summary>
    public enum BillType
    {
        /// <summary>
        /// 公共
        /// </summary>
        PublicType = 1,
        /// <summary>
        /// 私人
        /// </summary>
        PrivateType = 2
    }

    /// <summary>
    /// 知识列表默认排序
    /// </summary>
    public enum DefaultSortEnum
    {
        /// <summary>
        /// 升序
        /// </summary>
        AscType = 1,
        /// <summary>
        /// 降序
        /// </summary>
        DescType = 2,
        /// <summary>
        /// 使用次数
        /// </summary>
        UseTimeType = 3,
        /// <summary>
        /// 自定义
        /// </summary>
        CustomType = 4
    }
}
