// Stand-in for the drive query library (HardDiskInfo.AtapiDevice), outside code that asks a
// Windows disk for its serial over ATAPI. Here it reads the serial that Linux exposes for a disk
// device (/sys/block/<disk>/device/serial); with none, the serial is empty.
using System;
using System.IO;

namespace HardDiskInfo
{
    public class HardDiskInfo
    {
        public string SerialNumber = "";
    }

    public class AtapiDevice
    {
        /// <summary>
        /// driveIndex counts the disks that have a serial, in name order.
        /// </summary>
        public static HardDiskInfo GetHddInfo(int driveIndex)
        {
            HardDiskInfo info = new HardDiskInfo();
            if (!Directory.Exists("/sys/block"))
                return info;
            string[] disks = Directory.GetDirectories("/sys/block");
            Array.Sort(disks, StringComparer.Ordinal);
            foreach (string disk in disks)
            {
                string file = Path.Combine(disk, "device/serial");
                string serial = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
                if (serial != "" && driveIndex-- == 0)
                {
                    info.SerialNumber = serial;
                    break;
                }
            }
            return info;
        }
    }
}
