/*
 * Describes an update as plain data: an application GUID, a version string, the updater's MD5 and
 * a list of files. Each file has its own MD5 plus source and target paths, and nothing here
 * validates them.
 */
using System;
using System.Collections.Generic;

namespace Alvimex.Guard
{
    public class FileItem
    {
        public FileItem()
        {

        }
        public string MD5 { get; set; }
        public string SourcePath { get; set; }
        public string TargetPath { get; set; }

    }
    /// <summary>
    /// 更新信息模型
    /// </summary>
    public class UpdateInfoModel
    {
        public UpdateInfoModel()
        {

        }

        public string AppGUID { get; set; }
        public string Version { get; set; }
        public string UpdaterMD5 { get; set; }
        public List<FileItem> FileList { get; set; }
    }
}
