using System;

namespace Telveria.FW.ApplicationData
{
    /// <summary>
    /// 校准计划数据
    /// </summary>
    [Serializable]
    public class UUTCalibrationPlanData
    {
    }
}
