/*
 * Serializable holder of one integer key, with no other data or behavior.
 */
using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 下载列表项 (tb_DownloadSchedule.DownloadScheduleID)
    /// </summary>
    [Serializable]
    public class DownloadTaskListData
    {
        public int Id { get; set; }
    }
}
