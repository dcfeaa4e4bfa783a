/*
 * Maps a row of the Device table: the device's identity and type, the passage it belongs to,
 * network settings (IP, port, user, password) and serial-port settings (port name, baud rate,
 * parity, data and stop bits, port indexes). Id is the primary key, declared AutoIncrement by the
 * class attribute. Unlike DayLogEntity, the class carries no ExplicitColumns or Column attributes,
 * and it overrides neither Create nor Modify, so both hooks keep the empty bodies from BaseEntity.
 */
using Alvimex.Comm;
using Alvimex.Db;
using System;

namespace Alvimex.Entity
{
    /// <summary>
    /// 通道表
    /// </summary>
    [Table("Device")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class DeviceEntity : BaseEntity
    {
        public DeviceEntity()
        { }
        /// <summary>
        /// 自增ID
        /// </summary>
        public int Id
        {
            // Primary key named by the PrimaryKey attribute, which marks it AutoIncrement.
            get;set;
        }

        /// <summary>
        /// 设备启用标识
        /// </summary>
        public bool Enable
        {
            get;set;
        }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceId
        {
            get; set;
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get; set;
        }

        /// <summary>
        /// 通道Id
        /// </summary>
        public string PassageId
        {
            get; set;
        }

        public int Direction
        {
            get; set;
        }

        public string DeviceType
        {
            get; set;
        }

        public string DeviceModel
        {
            get; set;
        }

        public int SpecialVer
        {
            get; set;
        }

        public string PortType
        {
            get; set;
        }
        /// <summary>
        /// The only property with a ColumnInfo attribute: it names the column IsServer and gives
        /// its type as ColumnType.Int, although the property itself is a bool.
        /// </summary>
        [ColumnInfo(Name = "IsServer", Type=ColumnType.Int)]
        public bool IsServer
        {
            get; set;
        }

        public string IP
        {
            get; set;
        }
        public int Port
        {
            get; set;
        }
        public string DevUser
        {
            get; set;
        }

        public string DevPassword
        {
            get; set;
        }
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName
        {
            get; set;
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get; set;
        }
        /// <summary>
        /// 奇偶校验
        /// </summary>
        public int Parity
        {
            get; set;
        }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits
        {
            get; set;
        }

        /// <summary>
        /// 停止位
        /// </summary>
        public int StopBits
        {
            get; set;
        }

        /// <summary>
        /// 端口设备类型
        /// </summary>
        public string PortDevice
        {
            get; set;
        }

        /// <summary>
        /// 端口索引
        /// </summary>
        public int PortIndex
        {
            get; set;
        }

        public int PortIndex2
        {
            get; set;
        }

        /// <summary>
        /// 特殊属性
        /// </summary>
        public string SpecialProperty
        {
            get; set;
        }
    }
}
