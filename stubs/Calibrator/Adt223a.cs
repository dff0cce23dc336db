// Stand-in for an ADT223A calibrator (firmware DPC V02.40): the text commands of ADT223AMachine and
// the CPPI telegrams 110 (read a task's info or data record) and 111 (new task). A task is kept in
// memory and comes back calibrated as found and as left, with readings made from its points.
using System;
using System.Collections.Generic;
using SystemEx.Protocols.Cppi;
using Telveria.FW.Common;
using Telveria.FW.Machine.ADT223A;

namespace Calibrator
{
    class Adt223a : Device
    {
        readonly List<ADT22XTaskCPPIStruct> _tasks = new List<ADT22XTaskCPPIStruct>();

        public Adt223a()
        {
            Version = "DPC V02.40";
        }

        protected override object Answer(string name, string[] args)
        {
            switch (name)
            {
                case "VERSION": return Version;
                case "OTYPE":
                case "OMODEL": return "ADT223A";
                case "OCODE": return "22300417";
                case "TASKCOUNT": return _tasks.Count;
                case "OGODESKTOP": return "OK";
                case "ERASETASK":
                    _tasks.Clear();
                    return "OK";
                case "DELETETASK":
                    int index = Number(args, 0);
                    if (index < 0 || index >= _tasks.Count)
                        return "ERROR";
                    _tasks.RemoveAt(index);
                    return "OK";
            }
            return null;
        }

        public override byte[] Telegram(CDatagram request)
        {
            byte[] data = request.Block;
            if (request.Command == 111)
            {
                _tasks.Add(Calibrate(FromBytes<ADT22XTaskCPPICalInfoStruct>(data)));
                return new CDatagram(0xFF, 111, CResponse.Ok, null).Telegram;
            }
            int index = data.Length < 3 ? -1 : (data[0] << 8) | data[1];
            if (request.Command != 110 || index < 0 || index >= _tasks.Count)
                return new CDatagram(0xFF, request.Command, CResponse.Error, null).Telegram;
            byte[] record = data[2] == 0 ? ToBytes(_tasks[index].TaskCalInfo) : ToBytes(_tasks[index].TaskCalData);
            return new CDatagram(0xFF, 110, CResponse.Ok, record).Telegram;
        }

        static ADT22XTaskCPPIStruct Calibrate(ADT22XTaskCPPICalInfoStruct info)
        {
            info.IsCalibratedAsFound = info.IsCalibratedAsLeft = TaskExecuteState.Executed;
            bool isSwitch = info.UUTAsCalCategory == ADT22XAsCalCategory.Switch;
            if (isSwitch || info.UUTAsCalCategory == ADT22XAsCalCategory.FlowTotalizer)
            {
                // A switch is tripped three times at its one point; a totalizer counts three times
                // to its total, the output maximum.
                float setPoint = isSwitch ? info.TaskCalPointList[0] : info.UUTOutputMax;
                info.TaskCalPoints = 3;
                info.TaskCalPointList = new List<float> { setPoint, setPoint, setPoint };
            }
            ADT22XTaskCPPIStruct task = new ADT22XTaskCPPIStruct { TaskCalInfo = info };
            ADT22XTaskCPPICalDataStruct data = new ADT22XTaskCPPICalDataStruct();
            data.CalDataAsFound = Run(info, 0);
            data.CalDataAsLeft = Run(info, 1);
            task.TaskCalData = data;
            return task;
        }

        /// <summary>
        /// One run: the standard is each point; the process reading is the point itself for an
        /// indicator or a totalizer's total, the set point (up) and reset point (down) for a switch,
        /// and the point scaled onto the output range for a transmitter; unmeasured slots are NaN.
        /// </summary>
        static ADT22XTaskCPPICalDataItemStruct Run(ADT22XTaskCPPICalInfoStruct info, int run)
        {
            double inSpan = info.UUTInputMax - info.UUTInputMin, outSpan = info.UUTOutputMax - info.UUTOutputMin;
            bool totalizer = info.UUTAsCalCategory == ADT22XAsCalCategory.FlowTotalizer;
            bool indicator = info.UUTAsCalCategory == ADT22XAsCalCategory.Indicator || outSpan == 0;
            bool isSwitch = info.UUTAsCalCategory == ADT22XAsCalCategory.Switch;
            SwitchOptions switchOptions = info.TaskSpecialOption.Special_SwitchOpt;
            double deadband = (switchOptions.SwitchDeadbandMin + switchOptions.SwitchDeadbandMax) / 2;
            List<float> standard = new List<float>(), up = new List<float>(), down = new List<float>();
            foreach (float point in info.TaskCalPointList)
            {
                standard.Add(point);
                double span = indicator || isSwitch ? inSpan : outSpan;
                double reading = indicator || isSwitch || totalizer ? point : Scale(point, info.UUTInputMin, info.UUTInputMax, info.UUTOutputMin, info.UUTOutputMax, info.UUTTransferFunc == TransferFunction.SquareRoot);
                up.Add((float)(reading + Deviation(span, run, true)));
                down.Add((float)(reading + Deviation(span, run, false) - (isSwitch ? (deadband > 0 ? deadband : inSpan / 100) : 0)));
            }
            foreach (List<float> list in new[] { standard, up, down })
                while (list.Count < ADT22XTaskCPPICalInfoStruct.MAX_CAL_POINT_COUNT)
                    list.Add(float.NaN);
            ADT22XTaskCPPICalDataItemStruct item = new ADT22XTaskCPPICalDataItemStruct();
            item.CalDataUpdateDateTime = DateTime.Now.AddHours(run - 1);
            item.CalDataReferencePMSN = "PM0" + (run + 1);
            item.UpProcessInputPointList = item.DownProcessInputPointList = standard;
            item.UpProcessOutputPointList = up;
            item.DownProcessOutputPointList = down;
            return item;
        }
    }
}
