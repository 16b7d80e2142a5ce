// Stand-in for the I-8000 backplane and its modules (devices, not here): a simulated backplane
// read from a plain text file, backplane.txt beside the program or the file that the environment
// variable PAC_BACKPLANE names. One line per occupied slot:
//   slot module [firmware(hex) then for channels 0..3: voltage gain, voltage offset, current gain, current offset]
using System;
using System.IO;

namespace pac8024WNet
{
    public class pac8024W
    {
        public static int Init(short slot)
        {
            return pac8014WNet.pac8014W.Find(slot, "I-8024W") == null ? -1 : 0;
        }

        public static short LibVersion()
        {
            Version v = typeof(pac8024W).Assembly.GetName().Version;
            return (short)(v.Major * 0x100 + v.Minor);
        }

        public static short FirmwareVersion(short slot)
        {
            string[] fields = pac8014WNet.pac8014W.Find(slot, "I-8024W");
            if (fields == null)
            {
                throw new InvalidOperationException("No I-8024W at slot " + slot);
            }
            return Convert.ToInt16(fields[2], 16);
        }

        public static void Voltage_Gain(short slot, short ch, ref int gain, ref int offset)
        {
            ReadGain(slot, 3 + ch * 4, ref gain, ref offset);
        }

        public static void Current_Gain(short slot, short ch, ref int gain, ref int offset)
        {
            ReadGain(slot, 5 + ch * 4, ref gain, ref offset);
        }

        // The gain and offset at that field of the slot's line; left alone where no I-8024W is.
        private static void ReadGain(short slot, int field, ref int gain, ref int offset)
        {
            string[] fields = pac8014WNet.pac8014W.Find(slot, "I-8024W");
            if (fields == null)
            {
                return;
            }
            gain = int.Parse(fields[field]);
            offset = int.Parse(fields[field + 1]);
        }

        public static void VoltageOut(short slot, short ch, float value)
        {
            Console.WriteLine("slot {0} ch {1} voltage {2}", slot, ch, value);
        }

        public static void CurrentOut(short slot, short ch, float value)
        {
            Console.WriteLine("slot {0} ch {1} current {2}", slot, ch, value);
        }
    }
}

namespace pac8014WNet
{
    public class pac8014W
    {
        public static int Init(short slot)
        {
            return Find(slot, "I-8014W") == null ? -1 : 0;
        }

        // The fields of the backplane file's line for that slot, if it holds that module.
        internal static string[] Find(short slot, string module)
        {
            string path = Environment.GetEnvironmentVariable("PAC_BACKPLANE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backplane.txt");
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 1 && fields[0] == slot.ToString() && fields[1] == module)
                {
                    return fields;
                }
            }
            return null;
        }
    }
}
