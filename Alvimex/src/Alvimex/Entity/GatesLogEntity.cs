/*
 * Defines the row shape of the GateLog table, with one record per exchange at a gate: the order
 * serial number, plate, lane, gate name, direction, a request type, a message, and the request and
 * response times with the raw response text. Each ColumnInfo attribute gives that column's type,
 * and for some columns NOT NULL or a length.
 */
using Alvimex.Comm;
using Alvimex.Db;
using System;

namespace Alvimex.Entity
{
    /// <summary>
    /// The table name GateLog differs from the class name, so hand-written SQL must use GateLog.
    /// Both created_at and resp_at are set to DateTime.Now in local time when an instance is built,
    /// so they hold the same moment unless resp_at is assigned later. serial_number is the only
    /// column marked NotNull, and only message has a length of 255.
    /// </summary>
    [Table("GateLog")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class GatesLogEntity : BaseEntity
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [ColumnInfo(IsPk = true, AutoIncrement = true, Type = ColumnType.Int)]
        public int Id { get; set; }

        /// <summary>
        /// 采购单号
        /// </summary>
        [ColumnInfo(NotNull = true, Type = ColumnType.Varchar)]
        public string serial_number { get; set; }

        /// <summary>
        /// 进出门车牌号码
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string car_number { get; set; }

        /// <summary>
        /// 通道ID
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string lane_id { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string lane_name { get; set; }

        /// <summary>
        /// 出入口名字
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string gate_name { get; set; }

        /// <summary>
        /// 方向类型 
        /// </summary>
        [ColumnInfo(Type = ColumnType.Int)]
        public int direction { get; set; }

        /// <summary>
        /// 返回信息描述
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar, Length = 255)]
        public string message { get; set; }

        /// <summary>
        /// 请求类型  1：请求识别； 2：结果提交；3：修正车牌
        /// </summary>
        [ColumnInfo(Type = ColumnType.Int)]
        public int msg_type { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string remarks { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string created_by { get; set; }

        /// <summary>
        /// 请求时间
        /// </summary>
        [ColumnInfo( Type = ColumnType.DateTime)]
        public DateTime created_at { get; set; } = DateTime.Now;

        /// <summary>
        /// 响应时间
        /// </summary>
        [ColumnInfo( Type = ColumnType.DateTime)]
        public DateTime resp_at { get; set; } = DateTime.Now;

        /// <summary>
        /// 响应报文
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string resp_result { get; set; }
    }
}
