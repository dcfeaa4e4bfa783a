using Dapper;
using Alvimex.Comm;
using Alvimex.Db;
using System;

/// <summary>
/// 用户
/// </summary>
[Table("Users", "UserId")]
public sealed class UserEntity2
{
    #region 属性

    /// <summary>
    /// 获取或设置
    /// </summary>
    [Column("UserId")]
    public string UserId { get; set; }

    /// <summary>
    /// 获取或设置
    /// </summary>
    [Column("UserName")]
    public string UserName { get; set; }

    /// <summary>
    /// 获取或设置
    /// </summary>
    [Column("Password")]
    public string Password { get; set; }

    /// <summary>
    /// 获取或设置
    /// </summary>
    [Column("CreatedTime")]
    public DateTime CreatedTime { get; set; }

    #endregion

    #region 构造函数

    /// <summary>
    /// Parameterless constructor, as needed by mappers that build rows by reflection.
    /// </summary>
    public UserEntity2() : base() { }

    #endregion
}
