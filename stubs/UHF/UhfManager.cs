// Stand-in for the handheld's UHF RFID reader: the vendor's Java class com.handheld.UHF.UhfManager,
// the device's implementation of the binding's ICommendManager, and its Tools. UHF.csproj builds
// it into the binding's assembly (UHF references stubs/Android, so stubs/Android can't see
// it); the text screen's `uhf <epc>` reaches it through Android.DeviceFeed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Com.Handheld.UHF
{
    /// <summary>The handheld's UHF RFID reader. An inventory returns the EPCs presented on the
    /// text screen since the last inventory; what it does not do (tag memory, frequency table)
    /// throws.</summary>
    public class UhfManager : Java.Lang.Object, ICommendManager
    {
        public static int Port { get; set; }
        public static int Power { get; set; }
        public const int WorkAreaEurope = 3;
        static UhfManager instance;
        public static UhfManager Instance { get { return instance ?? (instance = new UhfManager()); } }
        static readonly Queue<byte[]> field = new Queue<byte[]>();
        static UhfManager() { Android.DeviceFeed.UhfTag += Present; }
        public int Sensitivity { get; private set; }
        public int WorkArea { get; private set; }
        public void SetSensitivity(int value) { Sensitivity = value; }
        public bool SetWorkArea(int area) { WorkArea = area; return true; }
        public bool SetOutputPower(int value) { Power = value; return true; }
        public bool SetBaudrate() { return true; }
        public IList<byte[]> InventoryRealTime()
        {
            lock (field)
            {
                var l = field.ToList();
                field.Clear();
                Android.Host.WaitsForDevice(l.Count == 0);
                return l;
            }
        }
        public void StopInventoryMulti() { }
        public byte[] GetFirmware() { return Encoding.ASCII.GetBytes("stand-in"); }
        public void Close() { }

        static Exception NotHere() { return new NotSupportedException("not done by the stand-in UHF reader"); }
        public int SetFrequency(int p0, int p1, int p2) { throw NotHere(); }
        public sbyte CheckSum(byte[] p0) { throw NotHere(); }
        public void SelectEPC(byte[] p0) { throw NotHere(); }
        public byte[] ReadFrom6C(int p0, int p1, int p2, byte[] p3) { throw NotHere(); }
        public bool WriteTo6C(byte[] p0, int p1, int p2, int p3, byte[] p4) { throw NotHere(); }
        public bool Lock6C(byte[] p0, int p1, int p2) { throw NotHere(); }

        /// <summary>Brings a tag with this EPC (hex) into the reader's field.</summary>
        static void Present(string epcHex)
        {
            var b = Enumerable.Range(0, epcHex.Length / 2).Select(i => Convert.ToByte(epcHex.Substring(i * 2, 2), 16)).ToArray();
            lock (field) field.Enqueue(b);
        }
    }

    public static class Tools
    {
        public static string Bytes2HexString(byte[] data, int length)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < length; i++) sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }
    }
}
