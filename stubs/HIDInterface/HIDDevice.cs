// Stand-in for the HIDInterface library's HIDDevice (USB HID access over the Windows HID APIs)
// and for the temperature recorder behind it (VID 0x15D9, PID 0xAA33). The recorder's stored
// runs come from the recording file named by the environment variable CALSAVO_RECORDING; without
// that file no device is connected. It answers the 32-byte frames the program sends
// (start byte, command, F0 00 00, two end bytes): ED AA AA lists the runs, DA NN AA sends run NN.
// Every reply ends with F0 00 00 7D 7D and is read back in 32-byte reports (read()[1..32]).
namespace HIDInterface
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public class HIDDevice
    {
        public const string RecordingVariable = "CALSAVO_RECORDING";

        public struct interfaceDetails
        {
            public ushort VID;
            public ushort PID;
            public string serialNumber;
            public string devicePath;
        }

        /// <summary>One stored run: start time, sample period (s), channel numbers, samples[sample][channel].</summary>
        private class Run
        {
            public DateTime Start;
            public double Period;
            public int[] Channels;
            public List<double[]> Samples = new List<double[]>();
        }

        private readonly List<Run> runs = new List<Run>();
        private readonly Queue<byte[]> reports = new Queue<byte[]>();

        /// <summary>The recorder when its recording file exists, else no device at all.</summary>
        public static interfaceDetails[] getConnectedDevices()
        {
            string file = Environment.GetEnvironmentVariable(RecordingVariable);
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return new interfaceDetails[0];
            }
            interfaceDetails recorder = new interfaceDetails();
            recorder.VID = 0x15D9;
            recorder.PID = 0xAA33;
            recorder.serialNumber = "0001";
            recorder.devicePath = file;
            return new interfaceDetails[] { recorder };
        }

        /// <summary>
        /// Opens the recorder: reads its runs from the recording file, blocks separated by blank
        /// lines: start time, sample period in seconds, channel numbers, then one line a sample
        /// with one temperature (°C) a channel.
        /// </summary>
        public HIDDevice(string devicePath, bool useAsyncReads)
        {
            Run run = null;
            int line = 0;
            foreach (string text in File.ReadAllLines(devicePath))
            {
                string[] fields = text.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0)
                {
                    run = null;
                    continue;
                }
                if (run == null)
                {
                    run = new Run();
                    runs.Add(run);
                    line = 0;
                }
                if (line == 0)
                {
                    run.Start = DateTime.Parse(text.Trim(), CultureInfo.InvariantCulture);
                }
                else if (line == 1)
                {
                    run.Period = double.Parse(fields[0], CultureInfo.InvariantCulture);
                }
                else if (line == 2)
                {
                    run.Channels = Array.ConvertAll(fields, int.Parse);
                }
                else
                {
                    run.Samples.Add(Array.ConvertAll(fields, f => double.Parse(f, CultureInfo.InvariantCulture)));
                }
                line++;
            }
        }

        /// <summary>Takes one command frame and queues the recorder's reply reports.</summary>
        public void write(byte[] frame)
        {
            reports.Clear();
            int end = 1;
            while (end + 2 < frame.Length && !(frame[end] == 0xF0 && frame[end + 1] == 0 && frame[end + 2] == 0))
            {
                end++;
            }
            List<byte> reply = new List<byte>();
            reply.Add(frame[0]);
            if (end == 4 && frame[1] == 0xED && frame[2] == 0xAA && frame[3] == 0xAA)
            {
                reply.Add(0xED);
                reply.Add((byte)runs.Count);
                for (int i = 0; i < runs.Count; i++)
                {
                    Run run = runs[i];
                    int size = run.Samples.Count * run.Channels.Length * 2;
                    int period = (int)Math.Round(run.Period / 0.05);
                    int mask = 0xFFFF;
                    foreach (int channel in run.Channels)
                    {
                        mask &= ~(1 << (channel - 1));
                    }
                    DateTime t = run.Start;
                    reply.AddRange(new byte[] { (byte)(i + 1), (byte)size, (byte)(size >> 8), (byte)(size >> 16),
                        Bcd(t.Year / 100), Bcd(t.Year % 100), Bcd(t.Month), Bcd(t.Day), Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second), 0,
                        (byte)period, (byte)(period >> 8), (byte)mask, (byte)(mask >> 8) });
                }
            }
            else if (end == 4 && frame[1] == 0xDA && frame[3] == 0xAA && frame[2] >= 1 && frame[2] <= runs.Count)
            {
                Run run = runs[frame[2] - 1];
                int count = run.Samples.Count;
                reply.AddRange(new byte[] { 0xDA, frame[2], (byte)run.Channels.Length, (byte)count, (byte)(count >> 8), (byte)(count >> 16) });
                // Readings go in the order of the run list's mask: ascending channel number.
                int[] order = Enumerable.Range(0, run.Channels.Length).OrderBy(c => run.Channels[c]).ToArray();
                foreach (double[] sample in run.Samples)
                {
                    foreach (int c in order)
                    {
                        short tenths = (short)Math.Round(sample[c] * 10);
                        reply.Add((byte)tenths);
                        reply.Add((byte)(tenths >> 8));
                    }
                }
            }
            else
            {
                // Unknown command: the error reply, start byte, 55 55 55 55, end bytes (5D 5D or 3D 3D).
                reply.AddRange(new byte[] { 0x55, 0x55, 0x55, 0x55, (byte)(frame[0] + 2), (byte)(frame[0] + 2) });
            }
            reply.AddRange(new byte[] { 0xF0, 0x00, 0x00, 0x7D, 0x7D });
            for (int i = 0; i < reply.Count; i += 32)
            {
                byte[] report = new byte[33];
                reply.CopyTo(i, report, 1, Math.Min(32, reply.Count - i));
                reports.Enqueue(report);
            }
        }

        /// <summary>The next reply report (byte 0 is the report ID); empty when nothing is waiting.</summary>
        public byte[] read()
        {
            return reports.Count > 0 ? reports.Dequeue() : new byte[0];
        }

        public void close()
        {
            reports.Clear();
        }

        private static byte Bcd(int value)
        {
            return (byte)(value / 10 * 16 + value % 10);
        }
    }
}
