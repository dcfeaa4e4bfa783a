using Alvimex.Comm;

namespace Alvimex.Entity
{
    /// <summary>
    /// 车辆管理视图的数据映射实体类
    /// </summary>
    public class CarFileViewModel : PresetInfoEntity
    {
        /// <summary>
        /// The NotMap properties hold view-only text alongside the columns inherited from
        /// PresetInfoEntity.
        /// </summary>
        public CarFileViewModel()
        {}

        /// <summary>
        /// 通行记录
        /// </summary>
        [NotMap]
        public string EnterRecord { get; set; }

        /// <summary>
        /// 制卡记录
        /// </summary>
        [NotMap]
        public string MakeCard { get; set; }
    }
}
