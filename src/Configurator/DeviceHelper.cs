/*
 * Converts between hex text and byte arrays, builds future UTC tick deadlines, strips a frame
 * header, and scans attached devices for a friendly-name match. ParseHex pads its input and then
 * hands it to ParseHexBytes, which does the actual parsing. The two FindFriendlyName methods run
 * the same device scan, filter and regex and differ only in the product string they require.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Configurator
{
    public class DeviceHelper
    {
        /// <summary>
        /// Prepends a string-table prefix chosen by input length, then adds another prefix if the
        /// length is still odd. This keeps ParseHexBytes from being given an odd count of
        /// characters.
        /// </summary>
        public static byte[] ParseHex(String hex)
        {
            if (hex.Length == 1)
            {
                hex = StringResources.StringTable.GetString670() + hex;
            }
            else if (hex.Length < 3)
            {
                hex = StringResources.StringTable.GetString671() + hex;
            }
            if (hex.Length % 2 != 0)
            {
                hex = StringResources.StringTable.GetString671() + hex;
            }
            return DeviceHelper.ParseHexBytes(hex);
        }

        /// <summary>
        /// DateTime ticks are 100 ns, so one second is 10,000,000 ticks; seconds = 5 adds
        /// 50,000,000. The long literal makes the multiply run in 64 bits, so large int inputs do
        /// not overflow.
        /// </summary>
        public static long TicksWithSeconds(int seconds)
        {
            return DateTime.UtcNow.Ticks + (seconds) * 10000000L;
        }

        /// <summary>
        /// One millisecond is 10,000 ticks, so millis = 250 adds 2,500,000 to the current UTC tick
        /// count.
        /// </summary>
        public static long TicksWithMillis(int millis)
        {
            return DateTime.UtcNow.Ticks + (millis) * 10000L;
        }

        public static   byte[] ParseHexBytes(String hex)
        {
            String text = hex;
            // Removes every match of a string-table pattern before pairing characters; only the
            // remaining text is parsed.
            text = Regex.Replace(text, StringResources.StringTable.GetString672(), StringResources.StringTable.GetString9());
            if (text.Length % 2 != 0)
            {
                text = StringResources.StringTable.GetString671() + text;
            }
            // Reads the text two characters at a time from each even index, parsing each pair as
            // base 16, so "0A1F" gives { 0x0A, 0x1F }. Convert.ToByte throws FormatException on
            // any pair that is not hex.
            return Enumerable.Range(0, text.Length).Where(index => index % 2 == 0).Select(index => Convert.ToByte(text.Substring(index, 2), 16)).ToArray();
        }
        public static String BytesToHex(byte[] data)
        {
            return (BitConverter.ToString(data));
        }
        public static String BytesToHexDashless(byte[] data)
        {
            // Takes BitConverter's "0A-1F" form and replaces each match of a string-table pattern
            // with another table string.
            return (Regex.Replace(BitConverter.ToString(data), StringResources.StringTable.GetString649(), StringResources.StringTable.GetString9()));
        }

        public static String BytesToHexSpaced(byte[] data)
        {
            return (Regex.Replace(BitConverter.ToString(data), StringResources.StringTable.GetString649(), StringResources.StringTable.GetString673()));
        }
        public bool StartsWithSpace(byte[] data, String text)
        {

            // Only the first byte is tested; an empty array throws IndexOutOfRangeException
            // instead of returning false.
            if (data[0] != (byte)' ')
            {
                return false;

            }
            return true;
        }
        public static byte[] UnwrapFrame(byte[] frame)
        {

            int length = frame.Length;
            // A frame shorter than 4 bytes cannot hold the 3-byte header plus a trailing byte, so
            // it yields null.
            if (length < 4)
            {
                return null;
            }
            // Byte 2 must equal the whole frame length. Because it is a byte, any frame longer
            // than 255 bytes is always rejected.
            if (length != frame[2])
            {
                return null;
            }
            // The payload drops 3 leading bytes and 1 trailing byte. A 6-byte frame with frame[2]
            // == 6 yields frame[3] and frame[4].
            byte[] payload = new byte[length - 4];
            Array.Copy(frame, 3, payload, 0, payload.Length);
            return payload;
        }


        public static String FindFriendlyName()
        {
            try
            {
                // Enumerates devices in the setup class whose GUID comes from the string table. It
                // returns on the first device that passes every check, so enumeration order
                // decides which match wins.
                foreach (SetupDevice device in SetupDevice.GetDevices(new Guid(StringResources.StringTable.GetString674())))
                {
                    if (!device.DeviceID.Contains(StringResources.StringTable.GetString675()))
                        continue;
                    global::Devices.UsbDeviceDetails details = global::Devices.UsbDeviceDetails.FromDevice(device);
                    String pattern = StringResources.StringTable.GetString676();
                    String friendlyName = device.FriendlyName;
                    Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
                    // Details, Product and the regex match must all succeed; the friendly name
                    // must also be non-null for IsMatch.
                    if (details != null && details.Product != null && details.Product.Equals(StringResources.StringTable.GetString677()) && regex.IsMatch(friendlyName))
                    {
                        return regex.Matches(friendlyName)[0].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a malformed GUID string, is written to the console and
                // turned into a null result, the same value returned when nothing matches.
                Console.WriteLine(StringResources.StringTable.GetString678() + ex.Message);
                return null;
            }
            return null;
        }
        public static String FindFriendlyNameAlt()
        {
            try
            {
                foreach (SetupDevice device in SetupDevice.GetDevices(new Guid(StringResources.StringTable.GetString674())))
                {
                    if (!device.DeviceID.Contains(StringResources.StringTable.GetString675()))
                        continue;
                    global::Devices.UsbDeviceDetails details = global::Devices.UsbDeviceDetails.FromDevice(device);
                    String pattern = StringResources.StringTable.GetString676();
                    String friendlyName = device.FriendlyName;
                    Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
                    // Identical to FindFriendlyName except for the product string compared here.
                    if (details != null && details.Product != null && details.Product.Equals(StringResources.StringTable.GetString679()) && regex.IsMatch(friendlyName))
                    {
                        return regex.Matches(friendlyName)[0].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(StringResources.StringTable.GetString678() + ex.Message);
                return null;
            }
            return null;
        }

    }
}
