using System;
using Alvimex.Comm;
using Alvimex.Db;

namespace Alvimex.Entity
{
	/// <summary>
	/// Maps to the weight_information table. The key column id is not auto-increment, so the
	/// database never fills it in: every insert needs id set first, by Create for a new row or by
	/// Modify for a given key.
	/// </summary>
	[TableAttribute("weight_information")]
	[PrimaryKey("id",AutoIncrement = false)]
	public class weight_informationEntity : BaseEntity
	{
        /// <summary>
        /// Leaves id and every other property unset: strings are null and the nullable numbers,
        /// flags and states have no value until they are assigned.
        /// </summary>
        public weight_informationEntity():base()
        {

        }
		#region 属性
		/// <summary>
        /// 主键ID
        /// </summary>
		[Column("id")]
		public string id {get; set;}
			/// <summary>
        /// 订单号
        /// </summary>
		[Column("serial_number")]
		public string serial_number {get; set;}
			/// <summary>
        /// 计量站ID
        /// </summary>
		[Column("stationid")]
		public string stationid {get; set;}
			/// <summary>
        /// 磅房名称
        /// </summary>
		[Column("stationname")]
		public string stationname {get; set;}
			/// <summary>
        /// 车牌号
        /// </summary>
		[Column("car_number")]
		public string car_number {get; set;}
			/// <summary>
        /// 单据类型
        /// </summary>
		[Column("vin_number")]
		public string vin_number {get; set;}
			/// <summary>
        /// 收发类型
        /// </summary>
		[Column("pound_type")]
		public string pound_type {get; set;}
			/// <summary>
        /// 发货单位
        /// </summary>
		[Column("consigner")]
		public string consigner {get; set;}
			/// <summary>
        /// 收货单位
        /// </summary>
		[Column("consignee")]
		public string consignee {get; set;}
			/// <summary>
        /// 物料品名
        /// </summary>
		[Column("variety")]
		public string variety {get; set;}
			/// <summary>
        /// 规格型号
        /// </summary>
		[Column("specification")]
		public string specification {get; set;}
			/// <summary>
        /// 过磅毛重
        /// </summary>
		[Column("gross_weight")]
		public decimal? gross_weight {get; set;}
			/// <summary>
        /// 皮重
        /// </summary>
		[Column("tare_weight")]
		public decimal? tare_weight {get; set;}
			/// <summary>
        /// 净重
        /// </summary>
		[Column("net_weight")]
		public decimal? net_weight {get; set;}
			/// <summary>
        /// 扣杂
        /// </summary>
		[Column("deduction_weight")]
		public decimal? deduction_weight {get; set;}
			/// <summary>
        /// 实际重量
        /// </summary>
		[Column("actual_weight")]
		public decimal? actual_weight {get; set;}
			/// <summary>
        /// 单价
        /// </summary>
		[Column("price")]
		public decimal? price {get; set;}
			/// <summary>
        /// 金额
        /// </summary>
		[Column("money")]
		public decimal? money {get; set;}
			/// <summary>
        /// 系数
        /// </summary>
		[Column("coefficient")]
		public decimal? coefficient {get; set;}
			/// <summary>
        /// 容重
        /// </summary>
		[Column("capacity")]
		public decimal? capacity {get; set;}
			/// <summary>
        /// 计量费
        /// </summary>
		[Column("weighing_charges")]
		public decimal? weighing_charges {get; set;}
			/// <summary>
        /// 过磅毛重人
        /// </summary>
		[Column("gross_weighman")]
		public string gross_weighman {get; set;}
			/// <summary>
        /// 过磅皮重人
        /// </summary>
		[Column("tare_weighman")]
		public string tare_weighman {get; set;}
			/// <summary>
        /// 毛重磅单流水号
        /// </summary>
		[Column("gross_pound_number")]
		public string gross_pound_number {get; set;}
			/// <summary>
        /// 皮重磅单流水号
        /// </summary>
		[Column("tare_pound_number")]
		public string tare_pound_number {get; set;}
			/// <summary>
        /// 过磅毛重时间
        /// </summary>
		[Column("gross_weight_time")]
		public string gross_weight_time {get; set;}
			/// <summary>
        /// 过磅皮重时间
        /// </summary>
		[Column("tare_weight_time")]
		public string tare_weight_time {get; set;}
			/// <summary>
        /// 第1次过磅时间
        /// </summary>
		[Column("first_weighing_time")]
		public string first_weighing_time {get; set;}
			/// <summary>
        /// 第2次过磅时间
        /// </summary>
		[Column("second_weighing_time")]
		public string second_weighing_time {get; set;}
			/// <summary>
        /// 过磅时间
        /// </summary>
		[Column("weighing_time")]
		public string weighing_time {get; set;}
			/// <summary>
        /// 修改人
        /// </summary>
		[Column("update_user")]
		public string update_user {get; set;}
			/// <summary>
        /// 修改时间
        /// </summary>
		[Column("update_time")]
		public string update_time {get; set;}
			/// <summary>
        /// 备注
        /// </summary>
		[Column("remarks")]
		public string remarks {get; set;}
			/// <summary>
        /// 打印次数
        /// </summary>
		[Column("times_of_prints")]
		public int? times_of_prints {get; set;}
			/// <summary>
        /// 数据是否上传云平台
        /// </summary>
		[Column("is_upload")]
		public bool? is_upload {get; set;}
			/// <summary>
        /// 数据是否上传plc
        /// </summary>
		[Column("is_upload2")]
		public bool? is_upload2 {get; set;}
			/// <summary>
        /// 数据是否上传一体机
        /// </summary>
		[Column("is_upload3")]
		public bool? is_upload3 {get; set;}
			/// <summary>
        /// 数据是否上传kd云
        /// </summary>
		[Column("is_upload_cloud")]
		public bool? is_upload_cloud {get; set;}
			/// <summary>
        /// 数据状态（0初始，1完成）
        /// </summary>
		[Column("data_status")]
		public string data_status {get; set;}
			/// <summary>
        /// 备用字段1
        /// </summary>
		[Column("memo1")]
		public string memo1 {get; set;}
			/// <summary>
        /// 备用字段2
        /// </summary>
		[Column("memo2")]
		public string memo2 {get; set;}
			/// <summary>
        /// 备用字段3
        /// </summary>
		[Column("memo3")]
		public string memo3 {get; set;}
			/// <summary>
        /// 备用字段4
        /// </summary>
		[Column("memo4")]
		public string memo4 {get; set;}
			/// <summary>
        /// 备用字段5
        /// </summary>
		[Column("memo5")]
		public string memo5 {get; set;}
			/// <summary>
        /// 备用字段6
        /// </summary>
		[Column("memo6")]
		public string memo6 {get; set;}
			/// <summary>
        /// 备用字段7
        /// </summary>
		[Column("memo7")]
		public string memo7 {get; set;}
			/// <summary>
        /// 备用字段8
        /// </summary>
		[Column("memo8")]
		public string memo8 {get; set;}
			/// <summary>
        /// 备用字段9
        /// </summary>
		[Column("memo9")]
		public string memo9 {get; set;}
			/// <summary>
        /// 备用字段10
        /// </summary>
		[Column("memo10")]
		public string memo10 {get; set;}
			/// <summary>
        /// 备用字段11
        /// </summary>
		[Column("memo11")]
		public string memo11 {get; set;}
			/// <summary>
        /// 备用字段12
        /// </summary>
		[Column("memo12")]
		public string memo12 {get; set;}
			/// <summary>
        /// 备用字段13
        /// </summary>
		[Column("memo13")]
		public string memo13 {get; set;}
			/// <summary>
        /// 备用字段14
        /// </summary>
		[Column("memo14")]
		public string memo14 {get; set;}
			/// <summary>
        /// 备用字段15
        /// </summary>
		[Column("memo15")]
		public string memo15 {get; set;}
			/// <summary>
        /// 备用字段16
        /// </summary>
		[Column("memo16")]
		public string memo16 {get; set;}
			/// <summary>
        /// 备用字段17
        /// </summary>
		[Column("memo17")]
		public string memo17 {get; set;}
			/// <summary>
        /// 备用字段18
        /// </summary>
		[Column("memo18")]
		public string memo18 {get; set;}
			/// <summary>
        /// 备用字段19
        /// </summary>
		[Column("memo19")]
		public string memo19 {get; set;}
			/// <summary>
        /// 备用字段20
        /// </summary>
		[Column("memo20")]
		public string memo20 {get; set;}
			/// <summary>
        /// 备用字段21
        /// </summary>
		[Column("memo21")]
		public string memo21 {get; set;}
			/// <summary>
        /// 磅房类型（0长车皮，1散装车(车衡)，2地磅，3汽车衡）
        /// </summary>
		[Column("weighing_type")]
		public string weighing_type {get; set;}
			/// <summary>
        /// 云上传(0初始，1失败，2成功)
        /// </summary>
		[Column("uploadKdState")]
		public int? uploadKdState {get; set;}
			/// <summary>
        /// 一体机上传(0初始，1失败，2成功)
        /// </summary>
		[Column("uploadKdState2")]
		public int? uploadKdState2 {get; set;}
			/// <summary>
        /// 上海上传(0初始，1失败，2成功)
        /// </summary>
		[Column("uploadKdState3")]
		public int? uploadKdState3 {get; set;}
			/// <summary>
        /// 上传时间
        /// </summary>
		[Column("upload_time")]
		public string upload_time {get; set;}
			/// <summary>
        /// 组出皮称
        /// </summary>
		[Column("uploadZcState")]
		public int? uploadZcState {get; set;}
			/// <summary>
        /// 海口三方称
        /// </summary>
		[Column("uploadMeterState")]
		public int? uploadMeterState {get; set;}
			/// <summary>
        /// 单位
        /// </summary>
		[Column("unit1")]
		public string unit1 {get; set;}
			/// <summary>
        /// 排队号
        /// </summary>
		[Column("order_serial")]
		public string order_serial {get; set;}
			/// <summary>
        /// 入场表号
        /// </summary>
		[Column("car_serial")]
		public string car_serial {get; set;}
			/// <summary>
        /// 0正常
        /// </summary>
		[Column("loadingStatus")]
		public int? loadingStatus {get; set;}
			/// <summary>
        /// 扫码人
        /// </summary>
		[Column("pay_scan")]
		public string pay_scan {get; set;}
			/// <summary>
        /// 客户id
        /// </summary>
		[Column("consignerId")]
		public string consignerId {get; set;}
			/// <summary>
        /// 入货门岗编号
        /// </summary>
		[Column("entranceGuardNo")]
		public string entranceGuardNo {get; set;}
			/// <summary>
        /// 数据包含的时间戳
        /// </summary>
		[Column("weight_timestamp")]
		public string weight_timestamp {get; set;}
			/// <summary>
        /// 是否需要重传（1需要，0不需要）
        /// </summary>
		[Column("reupload")]
		public int? reupload {get; set;}
		#endregion
		#region 扩展操作
		/// <summary>
		/// Gives a new record its key. Call it before inserting; without it id stays null and the
		/// row has no key.
		/// </summary>
		public override void Create()
		{
			// Each call makes a new random GUID in its 36-character hyphenated form, so calling
			// Create again on the same record replaces its key; call it once, before the first
			// insert.
			this.id = Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Sets the key of an existing record so an update reaches the matching row. Only id is
		/// changed; every other property keeps whatever value it already holds.
		/// </summary>
		public override void Modify(object keyValue)
		{
			// The key is assigned through dynamic, so the cast to string is resolved at run time;
			// a key that is not a string throws a RuntimeBinderException here rather than failing
			// at compile time. A null key leaves id null.
			this.id = (dynamic)keyValue;
		}
		#endregion
	}
}
