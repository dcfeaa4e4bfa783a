/*
 * Managed layouts of native SDK structures for user rights and user groups. The fixed-size
 * MarshalAs attributes make the strings and the rights array inline buffers of the given lengths,
 * and ToString returns the name for display in lists.
 */
using System.Runtime.InteropServices;

namespace Sdk.Dahua
{
    //用户权限信息	2009-09-12 增加
    public struct NET_OPR_RIGHT_NEW
    {
        public uint dwSize;
        public uint dwID; //权限编号，唯一
        /// <summary>
        /// ByValTStr with SizeConst 32 includes the terminating null, so at most 31 characters fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string name; //权限名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string memo; //备注信息
        public override string ToString()
        {
            return name;
        }
    }

    //用户组信息-扩展2	2010-01-30	增加pwd_default 用于标识用户是否是“缺省用户且密码是否已经修改”
    public struct NET_USER_GROUP_INFO_EX2
    {
        public uint dwSize;
        public uint dwID; //组ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string name; //组名
        public uint dwRightNum; //组拥有权限个数
        /// <summary>
        /// An inline block of 1024 entries; dwRightNum says how many of them hold rights.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public uint[] rights;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string memo; //备注
        public override string ToString()
        {
            return name;
        }
    }
}
