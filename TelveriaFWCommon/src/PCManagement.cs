/*
 * Reads hardware identifiers through WMI: one method returns every processor's ProcessorId and the
 * other every disk drive's Model, one string per instance in enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Telveria.FW.Common
{
    public class PCManagement
    {
        private List<String> GetWin32Processor()
        {
            List<String> result = new List<string>();
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // A null property value makes ToString throw, and the exception is not caught
                // here.
                result.Add(mo.Properties["ProcessorId"].Value.ToString());
            }
            return result;
        }

        private List<String> GetWin32DiskDrive()
        {
            List<string> result = new List<string>();
            ManagementClass mc = new ManagementClass("Win32_DiskDrive");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                result.Add(mo.Properties["Model"].Value.ToString());
            }
            return result;
        }
    }
}
