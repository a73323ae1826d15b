/*
 * Maps categories to a table for the sqlite-net library: each Category instance is one row of the
 * "category" table. Each property is tied to a snake_case column through its Column attribute.
 */
using SQLite;

namespace FentaLia.Models
{
    #region 类别相关类
    [Table("category")]
    public class Category
    {
        /// <summary>
        /// SQLite assigns this key on insert, and sqlite-net writes the new value back to the
        /// object.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        [Column("id")]
        public int ID { get; set; }

        [MaxLength(100), Column("unique_id")]
        public string UniqueID { get; set; }

        [MaxLength(50), Column("name")]
        public string Name { get; set; }

        [Column("serial_num")]
        public int SerialNum { get; set; }

        [MaxLength(50), Column("user_name")]
        public string UserName { get; set; }

        [MaxLength(50), Column("job_num")]
        public string JobNum { get; set; }

        [Column("use_time")]
        public int UseTime { get; set; }

        [Column("type_id")]
        public int TypeID { get; set; }

        /// <summary>
        /// Timestamps are stored as text columns, not DateTime, so their format is whatever the
        /// writer supplies.
        /// </summary>
        [Column("create_time")]
        public string CreateTime { get; set; }

        [Column("update_time")]
        public string UpdateTime { get; set; }

        [Column("syn_flag")]
        public int SynFlag { get; set; }

        [MaxLength(255), Column("field1")]
        public string Field1 { get; set; }

    }

    #endregion
}
