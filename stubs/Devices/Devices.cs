// Stand-in for the wrapper of Windows device enumeration (SetupDevice, Devices.UsbDeviceDetails),
// which these machines lack. It lists the devices that the device stand-in (stubs/Device) has
// plugged in: each publishes a file NAME.device in the working folder beside its port link NAME,
// with four lines: class GUID, device id, friendly name, product name. A device whose port link
// is gone is unplugged.
using System;
using System.Collections.Generic;
using System.IO;

public class SetupDevice
{
    public string DeviceID { get; private set; }
    public string FriendlyName { get; private set; }
    internal string Product { get; private set; }

    public static List<SetupDevice> GetDevices(Guid classGuid)
    {
        List<SetupDevice> devices = new List<SetupDevice>();
        foreach (string file in Directory.GetFiles(Directory.GetCurrentDirectory(), "*.device"))
        {
            string[] lines = File.ReadAllLines(file);
            if (lines.Length < 4 || new Guid(lines[0]) != classGuid || !File.Exists(Path.ChangeExtension(file, null)))
                continue;
            devices.Add(new SetupDevice { DeviceID = lines[1], FriendlyName = lines[2], Product = lines[3] });
        }
        return devices;
    }
}

namespace Devices
{
    public class UsbDeviceDetails
    {
        public string Product { get; private set; }

        public static UsbDeviceDetails FromDevice(SetupDevice device)
        {
            return new UsbDeviceDetails { Product = device.Product };
        }
    }
}
