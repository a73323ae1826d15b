using FentaLia.ViewModels;
using SQLite;

namespace FentaLia.Models
{
    /// <summary>
    /// Maps to the SQLite table "knowledge". The Column names are the stored names, so renaming a
    /// property keeps existing data, but changing a Column name does not.
    /// </summary>
    [Table("knowledge")]
    public class Knowledge : BaseViewModel
    {
        /// <summary>
        /// 标识
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("id")]
        public int ID { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        [MaxLength(100), Column("unique_id")]
        public string UniqueID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(50), Column("name")]
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(3000), Column("data_desc")]
        public string DataDesc { get; set; }
        /// <summary>
        /// 所属类别标识
        /// </summary>
        [MaxLength(100), Column("category_unique_id")]
        public string CategoryUniqueID { get; set; }
        /// <summary>
        /// 图片数据流
        /// </summary>
        [Column("pic")]
        public byte[] Pic { get; set; }
        /// <summary>
        /// 扩展名
        /// </summary>
        [MaxLength(10), Column("ext_name")]
        public string ExtName { get; set; }
        /// <summary>
        /// 公共
        /// </summary>
        [Column("common_flag")]
        public int CommonFlag { get; set; }
        /// <summary>
        /// 名称拼音码
        /// </summary>
        [MaxLength(100), Column("name_py_code")]
        public string NamePYCode { get; set; }
        /// <summary>
        /// 描述拼音码
        /// </summary>
        [MaxLength(3000), Column("desc_py_code")]
        public string DescPYCode { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [Column("serial_num")]
        public int SerialNum { get; set; }
        /// <summary>
        /// 公共序号
        /// </summary>
        [Column("common_serial_num")]
        public int CommonSerialNum { get; set; }
        /// <summary>
        /// 分组序号
        /// </summary>
        [Column("category_serial_num")]
        public int CategorySerialNum { get; set; }
        /// <summary>
        /// 提供人
        /// </summary>
        [MaxLength(50), Column("user_name")]
        public string UserName { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        [MaxLength(50), Column("job_num")]
        public string JobNum { get; set; }
        /// <summary>
        /// 使用时间
        /// </summary>
        [Column("use_time")]
        public int UseTime { get; set; }
        /// <summary>
        /// 类型标识
        /// </summary>
        [Column("type_id")]
        public int TypeID { get; set; }
        /// <summary>
        /// 公用的工号
        /// </summary>
        [MaxLength(3000), Column("common_job_num")]
        public string CommonJobNum { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [Column("create_time")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [Column("update_time")]
        public string UpdateTime { get; set; }
        /// <summary>
        /// 同步标记
        /// </summary>
        [Column("syn_flag")]
        public int SynFlag { get; set; }
        /// <summary>
        /// 字段1
        /// </summary>
        [MaxLength(255), Column("field1")]
        public string Field1 { get; set; }
        /// <summary>
        /// 字段2
        /// </summary>
        [MaxLength(255), Column("field2")]
        public string Field2 { get; set; }
    }
}
