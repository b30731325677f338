/*
 * Declares P/Invoke bindings to libusb-1.0 plus small helpers that build standard GET_DESCRIPTOR
 * control requests. Callers hold the native pointers themselves: a context from Init, devices from
 * GetDeviceList, and handles from Open. Each must be released with its matching Exit,
 * FreeDeviceList or UnrefDevice, or Close call. Native int results are marshalled as UsbError, so
 * a positive count returned by a transfer call appears as an unnamed enum value rather than
 * Success.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Configurator
{
    internal class UsbSession
    {
    }
}

namespace Configurator
{
    internal static class LibUsb
    {
        #region Constants

        /// <summary>
        /// Loaded by name through the platform's normal library search when the first binding is
        /// called; if it cannot be found, DllNotFoundException is raised at that call.
        /// </summary>
        private const string myDllPath = "libusb-1.0.dll";

        #endregion

        #region Native Functions

        /// <summary>
        /// Produces the context that every later call taking a context expects; pair each
        /// successful Init with one Exit.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_init")]
        public static extern UsbError Init(out IntPtr context);

        [DllImport(myDllPath, EntryPoint = "libusb_set_debug")]
        public static extern void SetDebug(IntPtr context, int level);

        [DllImport(myDllPath, EntryPoint = "libusb_exit")]
        public static extern void Exit(IntPtr context);

        /// <summary>
        /// The returned IntPtr holds libusb's device count, which is negative on error. The list
        /// must be given back through FreeDeviceList; a nonzero unrefDevices there also drops one
        /// reference on each device.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_get_device_list")]
        public static extern IntPtr GetDeviceList(IntPtr context, out IntPtr list);

        [DllImport(myDllPath, EntryPoint = "libusb_free_device_list")]
        public static extern void FreeDeviceList(IntPtr list, IntPtr unrefDevices);

        [DllImport(myDllPath, EntryPoint = "libusb_ref_device")]
        public static extern IntPtr RefDevice(IntPtr device);

        [DllImport(myDllPath, EntryPoint = "libusb_unref_device")]
        public static extern void UnrefDevice(IntPtr device);

        [DllImport(myDllPath, EntryPoint = "libusb_get_max_packet_size")]
        public static extern int GetMaxPacketSize(IntPtr device, byte endpoint);

        /// <summary>
        /// A successful open yields a handle that must later be passed to Close; claiming
        /// interfaces and doing transfers all need this handle.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_open")]
        public static extern UsbError Open(IntPtr device, out IntPtr handle);

        [DllImport(myDllPath, EntryPoint = "libusb_close")]
        public static extern void Close(IntPtr handle);

        [DllImport(myDllPath, EntryPoint = "libusb_get_configuration")]
        public static extern UsbError GetConfiguration(IntPtr handle, out int configuration);

        [DllImport(myDllPath, EntryPoint = "libusb_set_configuration")]
        public static extern UsbError SetConfiguration(IntPtr handle, int configuration);

        [DllImport(myDllPath, EntryPoint = "libusb_claim_interface")]
        public static extern UsbError ClaimInterface(IntPtr handle, int interfaceNumber);

        [DllImport(myDllPath, EntryPoint = "libusb_release_interface")]
        public static extern UsbError ReleaseInterface(IntPtr handle, int interfaceNumber);

        [DllImport(myDllPath, EntryPoint = "libusb_set_interface_alt_setting")]
        public static extern UsbError SetInterfaceAltSetting(IntPtr handle, int interfaceNumber, int alternateSetting);

        [DllImport(myDllPath, EntryPoint = "libusb_clear_halt")]
        public static extern UsbError ClearHalt(IntPtr handle, byte endpoint);

        [DllImport(myDllPath, EntryPoint = "libusb_reset_device")]
        public static extern UsbError ResetDevice(IntPtr handle);

        /// <summary>
        /// libusb reports 1 for an active driver and 0 for none, so the true case comes back as
        /// (UsbError)1, which has no named member.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_kernel_driver_active")]
        public static extern UsbError KernelDriverActive(IntPtr handle, int interfaceNumber);

        [DllImport(myDllPath, EntryPoint = "libusb_detach_kernel_driver")]
        public static extern UsbError DetachKernelDriver(IntPtr handle, int interfaceNumber);

        [DllImport(myDllPath, EntryPoint = "libusb_attach_kernel_driver")]
        public static extern UsbError AttachKernelDriver(IntPtr handle, int interfaceNumber);

        [DllImport(myDllPath, EntryPoint = "libusb_get_version")]
        public static extern IntPtr GetVersion();

        /// <summary>
        /// Fills the DeviceDescriptor struct directly, so its field order and sizes must match
        /// libusb's descriptor layout.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_get_device_descriptor")]
        public static extern UsbError GetDeviceDescriptor(IntPtr device, out DeviceDescriptor descriptor);

        [DllImport(myDllPath, EntryPoint = "libusb_get_active_config_descriptor")]
        public static extern UsbError GetActiveConfigDescriptor(IntPtr device, out IntPtr config);

        [DllImport(myDllPath, EntryPoint = "libusb_get_config_descriptor_by_value")]
        public static extern UsbError GetConfigDescriptorByValue(IntPtr device, byte configurationValue, out IntPtr config);

        [DllImport(myDllPath, EntryPoint = "libusb_free_config_descriptor")]
        public static extern void FreeConfigDescriptor(IntPtr config);

        [DllImport(myDllPath, EntryPoint = "libusb_get_string_descriptor_ascii")]
        public static extern UsbError GetStringDescriptorAscii(IntPtr handle, byte index, [MarshalAs(UnmanagedType.LPStr)] StringBuilder data, int length);

        /// <summary>
        /// In libusb this returns the number of bytes transferred on success. Callers should treat
        /// any nonnegative value as success, not just Success.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_control_transfer")]
        public static extern UsbError ControlTransfer(IntPtr handle, byte requestType, byte request, ushort value, ushort index, byte[] data, ushort length, uint timeout);

        /// <summary>
        /// The transferred count is set separately from the return code and can be less than length
        /// even when the call succeeds.
        /// </summary>
        [DllImport(myDllPath, EntryPoint = "libusb_bulk_transfer")]
        public static extern UsbError BulkTransfer(IntPtr handle, byte endpoint, byte[] data, int length, out int transferred, uint timeout);

        [DllImport(myDllPath, EntryPoint = "libusb_interrupt_transfer")]
        public static extern UsbError InterruptTransfer(IntPtr handle, byte endpoint, byte[] data, int length, out int transferred, uint timeout);

        #endregion

        #region Descriptor Helpers

        private static UsbError GetDescriptor(IntPtr handle, DescriptorType type, byte index, byte[] data, ushort length, ushort languageId)
        {
            // Request type 128 is device-to-host, standard, device recipient, and request 6 is the
            // USB GET_DESCRIPTOR request. wValue packs the type in the high byte, so a String (3)
            // request for index 2 sends 0x0302. The timeout is 1000 ms.
            return ControlTransfer(handle, (byte)128, (byte)6, (ushort)(((byte)type << 8) | index), languageId, data, length, 1000u);
        }

        public static UsbError GetDescriptor(IntPtr handle, DescriptorType type, byte index, byte[] data, ushort length)
        {
            // Non-string descriptors carry no language, so wIndex is sent as 0.
            return GetDescriptor(handle, type, index, data, length, (ushort)0);
        }

        public static UsbError GetStringDescriptor(IntPtr handle, byte index, ushort languageId, byte[] data, ushort length)
        {
            return GetDescriptor(handle, DescriptorType.String, index, data, length, languageId);
        }

        #endregion

        #region Public Enumerations and Structures

        /// <summary>
        /// Sequential layout with these sizes gives 18 bytes and no padding: VendorId at offset 8,
        /// ProductId at 10, NumConfigurations at 17. Reordering fields breaks the out parameter in
        /// GetDeviceDescriptor.
        /// </summary>
        public struct DeviceDescriptor
        {
            public byte Length;
            public byte DescriptorType;
            public ushort BcdUsb;
            public byte DeviceClass;
            public byte DeviceSubClass;
            public byte DeviceProtocol;
            public byte MaxPacketSize0;
            public ushort VendorId;
            public ushort ProductId;
            public ushort BcdDevice;
            public byte ManufacturerIndex;
            public byte ProductIndex;
            public byte SerialNumberIndex;
            public byte NumConfigurations;
        }

        /// <summary>
        /// Values are the USB descriptor type codes placed in the high byte of wValue by
        /// GetDescriptor.
        /// </summary>
        public enum DescriptorType : byte
        {
            Device = 1,
            Config = 2,
            String = 3,
            Interface = 4,
            Endpoint = 5,
            Hid = 33,
            Report = 34,
            Physical = 35,
            Hub = 41,
        }

        public enum DeviceQualifierType : byte
        {
            Qualifier = 6,
        }

        /// <summary>
        /// These are the type bits (5 and 6) of bmRequestType and are meant to be ORed with
        /// direction and recipient bits.
        /// </summary>
        public enum RequestType : byte
        {
            Standard = 0,
            Class = 32,
            Vendor = 64,
        }

        /// <summary>
        /// Four 16-bit fields in major, minor, micro, nano order.
        /// </summary>
        public struct LibUsbVersion
        {
            public ushort Major;
            public ushort Minor;
            public ushort Micro;
            public ushort Nano;
        }

        public enum MiscOption : byte
        {
            Option3 = 3,
            Option8 = 8,
            Max = 255,
        }

        public enum EndpointDirection : byte
        {
            /// <summary>
            /// Direction is bit 7 of an endpoint address, so endpoint 1 IN is 0x81.
            /// </summary>
            In = 128,
            Out = 0,
        }

        /// <summary>
        /// Matches the low two bits of an endpoint's bmAttributes.
        /// </summary>
        public enum EndpointTransferType : byte
        {
            Control = 0,
            Isochronous = 1,
            Bulk = 2,
            Interrupt = 3,
        }

        /// <summary>
        /// Matches bits 2 and 3 of an isochronous endpoint's bmAttributes, after shifting right by
        /// 2.
        /// </summary>
        public enum IsoSyncType : byte
        {
            None = 0,
            Async = 1,
            Adaptive = 2,
            Sync = 3,
        }

        /// <summary>
        /// The negative values match libusb's error codes. Any other native result, such as a byte
        /// count, still casts in without error but has no name.
        /// </summary>
        public enum UsbError : int
        {
            Success = 0,
            Io = -1,
            InvalidParam = -2,
            Access = -3,
            NoDevice = -4,
            NotFound = -5,
            Busy = -6,
            Timeout = -7,
            Overflow = -8,
            Pipe = -9,
            Interrupted = -10,
            NoMem = -11,
            NotSupported = -12,
        }

        #endregion
    }
}
