namespace Telveria.FW.Machine.FenvoLix
{
    /// <summary>
    /// The results of a task: the 612 result values are as-found then as-left, each 3 cycles of
    /// 102 values (6 runs of MAX_CAL_POINT_COUNT, laid out as GetAsFoundCalibrationData reads them).
    /// </summary>
    public unsafe partial struct Task
    {
        public const int CYCLE_COUNT = 3;
        public const int CYCLE_VALUE_COUNT = 6 * MAX_CAL_POINT_COUNT;

        /// <summary>
        /// As-found results indexed by (cycle, slot).
        /// </summary>
        public float[,] AsFoundCalibrationData
        {
            get { return GetCalibrationData(0); }
        }

        /// <summary>
        /// As-left results indexed by (cycle, slot).
        /// </summary>
        public float[,] AsLeftCalibrationData
        {
            get { return GetCalibrationData(CYCLE_COUNT * CYCLE_VALUE_COUNT); }
        }

        private float[,] GetCalibrationData(int start)
        {
            float[,] data = new float[CYCLE_COUNT, CYCLE_VALUE_COUNT];
            fixed (float* values = _calibrationPointResultValue)
            {
                for (int cycle = 0; cycle < CYCLE_COUNT; cycle++)
                {
                    for (int i = 0; i < CYCLE_VALUE_COUNT; i++)
                    {
                        data[cycle, i] = values[start + cycle * CYCLE_VALUE_COUNT + i];
                    }
                }
            }

            return data;
        }
    }
}
