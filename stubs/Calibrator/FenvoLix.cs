// Stand-in for a FenvoLix calibrator (firmware APC V02.10): the text commands of FenvoLixMachine,
// the task upload in Base64 chunks of NewTaskParameters + CRC (W:OTASK) and the task file
// (R:OTASKFILE, a TelegramTask). A task is kept in memory per task type (numbered from 1) and comes
// back calibrated as found and as left, with readings made from its points.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Telveria.FW.Common;
using Telveria.FW.Machine.FenvoLix;

namespace Calibrator
{
    /// <summary>
    /// Answer reads the first two arguments as a task type and a task number, and returns null for
    /// any command name it does not handle, so that command gets no reply. For OTASK, the first
    /// argument is passed on as the chunk index. Upload collects the decoded chunks until
    /// NewTaskParameters and two CRC bytes are present. It then checks the CRC and stores the
    /// Calibrate result under the type held in the task's first byte. OTASKFILE sends a stored task
    /// back with a newly computed CRC appended.
    /// </summary>
    unsafe class FenvoLix : Device
    {
        readonly List<byte[]>[] _tasks = new List<byte[]>[6];
        readonly List<byte> _upload = new List<byte>();

        public FenvoLix()
        {
            Version = "APC V02.10";
            for (int i = 0; i < _tasks.Length; i++)
                _tasks[i] = new List<byte[]>();
        }

        protected override object Answer(string name, string[] args)
        {
            int type = Number(args, 0), number = Number(args, 1);
            List<byte[]> tasks = type > 0 && type < _tasks.Length ? _tasks[type] : null;
            switch (name)
            {
                case "OINTVER": return Version;
                case "OTYPE": return "FenvoLix";
                case "ODEVSN": return "FL2100358";
                case "ORANH": return "-100:7000:kPa";
                case "ORANL": return "-100:200:kPa";
                case "OTASKCOUNT": return tasks == null ? 0 : tasks.Count;
                case "OGODESKTOP": return "OK";
                case "OTASKFORMAT":
                    Array.ForEach(_tasks, list => list.Clear());
                    return "OK";
                case "ODELTASK":
                    if (tasks == null || number < 1 || number > tasks.Count)
                        return "ERROR";
                    tasks.RemoveAt(number - 1);
                    return "OK";
                case "OTASKFILE":
                    return tasks == null || number < 1 || number > tasks.Count ? null : WithCrc(tasks[number - 1]);
                case "OTASK":
                    return Upload(type, args.Length > 1 ? args[1] : string.Empty);
            }
            return null;
        }

        /// <summary>
        /// Chunk 0 starts a task; once NewTaskParameters and its CRC are in, the task is kept.
        /// </summary>
        object Upload(int chunk, string base64)
        {
            if (chunk == 0)
                _upload.Clear();
            _upload.AddRange(Convert.FromBase64String(base64));
            int size = sizeof(NewTaskParameters);
            if (_upload.Count < size + 2)
                return "OK";
            byte[] parameters = _upload.GetRange(0, size).ToArray();
            byte[] check = WithCrc(parameters);
            bool valid = check[size] == _upload[size] && check[size + 1] == _upload[size + 1];
            _upload.Clear();
            byte[] task = new byte[sizeof(Task)];
            Array.Copy(parameters, task, size);
            int type = task[0];
            if (!valid || type < 1 || type >= _tasks.Length)
                return "ERROR";
            _tasks[type].Add(Calibrate(task));
            return "OK";
        }

        static byte[] WithCrc(byte[] data)
        {
            ushort crc = new CRCEntity(CRCCoding.CRC16CCITT).Sum(data);
            byte[] framed = new byte[data.Length + 2];
            data.CopyTo(framed, 0);
            framed[data.Length] = (byte)(crc >> 8);
            framed[data.Length + 1] = (byte)crc;
            return framed;
        }

        static int Offset(string field)
        {
            return (int)Marshal.OffsetOf(typeof(Task), field);
        }

        /// <summary>
        /// Fills in a run as found and as left: status, times, climate and, per cycle, the results
        /// laid out as Task reads them (a switch: closing and opening point; else per point up/down
        /// reading, reading before tapping and standard).
        /// </summary>
        static byte[] Calibrate(byte[] bytes)
        {
            Task task = FromBytes<Task>(bytes);
            fixed (byte* p = bytes)
            {
                p[Offset("_isPerformed")] = (byte)TaskDoingStatus.AsFoundAsLeft;
                float* results = (float*)(p + Offset("_calibrationPointResultValue"));
                for (int run = 0; run < 2; run++)
                {
                    DateTime when = DateTime.Now.AddHours(run - 1);
                    ((aDateTime*)(p + Offset(run == 0 ? "_asFoundeTime" : "_asLeftTime")))[0] = new aDateTime { Year = (ushort)when.Year,
                        Month = (byte)when.Month, Day = (byte)when.Day, Hour = (byte)when.Hour, Minute = (byte)when.Minute, Second = (byte)when.Second };
                    ((float*)(p + Offset("_temperatureValue")))[run] = 20.5f + run;
                    p[Offset("_humidityValue") + run] = (byte)(45 + run);
                    p[Offset("_standardBit") + run] = 2;
                    for (int cycle = 0; cycle < Task.CYCLE_COUNT; cycle++)
                        Cycle(task, run, results + (run * Task.CYCLE_COUNT + cycle) * Task.CYCLE_VALUE_COUNT);
                }
            }
            return bytes;
        }

        static void Cycle(Task task, int run, float* values)
        {
            const int n = Task.MAX_CAL_POINT_COUNT;
            double outSpan = task.OutputingHigh - task.OutputingLow, inSpan = task.InputingHigh - task.InputingLow;
            if (task.TaskingType == TaskType.Switch)
            {
                double deadband = (task.STDeadbandMin + task.STDeadbandMax) / 2;
                values[0] = (float)SwitchTypeMode.Closed;
                values[1] = (float)(task.STSetpoint + Deviation(outSpan, run, true));
                values[2] = (float)SwitchTypeMode.Open;
                values[3] = (float)(values[1] - (deadband > 0 ? deadband : outSpan / 100));
                return;
            }
            bool scaled = (task.TaskingType == TaskType.Transmitter || task.TaskingType == TaskType.IPConverter) && inSpan != 0;
            double span = scaled ? inSpan : outSpan;
            List<double> points = task.CalibrationPointValue;
            for (int i = 0; i < task.CalibrationPointNum && i < n; i++)
            {
                double reading = scaled ? Scale(points[i], task.OutputingLow, task.OutputingHigh, task.InputingLow, task.InputingHigh,
                    task.TaskingType == TaskType.Transmitter && task.XmittransferFuncion == (int)TransferFunction.SquareRoot) : points[i];
                values[i] = (float)(reading + Deviation(span, run, true));
                values[n + i] = (float)(reading + Deviation(span, run, false));
                values[2 * n + i] = (float)(values[i] + span / 1000);
                values[3 * n + i] = (float)(values[n + i] - span / 1000);
                values[4 * n + i] = values[5 * n + i] = (float)points[i];
            }
        }
    }
}
