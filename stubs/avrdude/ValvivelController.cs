// Stand-in for the VALVIVEL controller (an ATmega328P with the Arduino bootloader at 57600 baud) on a
// serial port, as the avrdude stand-in reaches it. It is plugged into the machine's serial ports
// (SerialPort.GetPortNames()) and into the ports named in the environment variable
// VALVIVEL_STUB_PORTS (separated by ';'). Its flash is kept per port in the file
// <temp folder>/valvivel-controller/<port>.bin (characters other than letters and digits become '_').
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

static class ValvivelController
{
    public const int BaudRate = 57600;
    public const int FlashBytes = 32768;
    public static readonly byte[] Signature = { 0x1e, 0x95, 0x0f };

    public static bool IsPlugged(string port)
    {
        string named = Environment.GetEnvironmentVariable("VALVIVEL_STUB_PORTS") ?? string.Empty;
        return SerialPort.GetPortNames().Concat(named.Split(';')).Any(i => i.Length > 0 && string.Equals(i.Trim(), port, StringComparison.OrdinalIgnoreCase));
    }

    static string FlashFile(string port)
    {
        return Path.Combine(Path.GetTempPath(), "valvivel-controller", string.Concat(port.Select(i => char.IsLetterOrDigit(i) ? i : '_')) + ".bin");
    }

    public static byte[] ReadFlash(string port)
    {
        return File.Exists(FlashFile(port)) ? File.ReadAllBytes(FlashFile(port)) : Enumerable.Repeat((byte)0xFF, FlashBytes).ToArray();
    }

    public static void WriteFlash(string port, byte[] flash)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FlashFile(port)));
        File.WriteAllBytes(FlashFile(port), flash);
    }
}
