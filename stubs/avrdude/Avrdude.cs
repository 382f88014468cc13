// Stand-in for avrdude (hardware/tools/avr/bin/avrdude.exe of the Arduino toolchain), which uploads the
// compiled program to the VALVIVEL controller. It takes the arguments of ValvivelBuilder.UploadSketch
// (-C<conf> [-V] -p<part> -c<programmer> -P<port> -b<baud> -D -Uflash:w:<hex>:i), finds the programmer
// and the part (signature, flash size) in the configuration file, writes the bytes of the Intel HEX
// file into the stand-in controller on the port (ValvivelController.cs) and, unless -V, reads the
// flash back and compares it. It prints avrdude's lines on standard error, as avrdude.exe does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

static class Avrdude
{
    const string BAR = " | ################################################## | 100% 0.00s";

    static int Main(string[] args)
    {
        string configFile = Arg(args, "-C"), partName = Arg(args, "-p"), programmer = Arg(args, "-c");
        string port = Arg(args, "-P"), baudRate = Arg(args, "-b"), hexFile = Regex.Replace(Arg(args, "-Uflash:w:") ?? string.Empty, ":i$", string.Empty);
        try
        {
            if (!File.Exists(configFile)) throw new Exception(string.Format("can't open config file \"{0}\": No such file or directory", configFile));
            var blocks = Regex.Matches(File.ReadAllText(configFile), @"^(programmer|part)\b(.*?)^;", RegexOptions.Multiline | RegexOptions.Singleline).Cast<Match>().ToList();
            if (!blocks.Any(i => i.Groups[1].Value == "programmer" && Value(i, "id") == programmer))
                throw new Exception(string.Format("Can't find programmer id \"{0}\"", programmer));
            Match part = blocks.FirstOrDefault(i => i.Groups[1].Value == "part" && (Value(i, "id") == partName || string.Equals(Value(i, "desc"), partName, StringComparison.OrdinalIgnoreCase)));
            if (part == null) throw new Exception(string.Format("AVR Part \"{0}\" not found.", partName));

            if (!ValvivelController.IsPlugged(port)) throw new Exception(string.Format("ser_open(): can't open device \"{0}\": The system cannot find the file specified.", port));
            // Any baud rate other than the controller's gives this one fixed sync error.
            if (baudRate != ValvivelController.BaudRate.ToString()) throw new Exception("stk500_getsync() attempt 10 of 10: not in sync: resp=0x00");
            Print("avrdude.exe: AVR device initialized and ready to accept instructions");
            Print("Reading" + BAR);
            string signature = string.Concat(ValvivelController.Signature.Select(i => i.ToString("x2")));
            Print(string.Format("avrdude.exe: Device signature = 0x{0} (probably {1})", signature, Value(part, "id")));
            if (Value(part, "signature").Replace("0x", string.Empty).Replace(" ", string.Empty) != signature)
                throw new Exception(string.Format("Expected signature for {0} is {1}", Value(part, "desc"), Value(part, "signature")));

            Print(string.Format("avrdude.exe: reading input file \"{0}\"", hexFile));
            Dictionary<int, byte> image = ReadHex(hexFile, int.Parse(Value(part, "size")));
            Print(string.Format("avrdude.exe: writing flash ({0} bytes):", image.Count));
            Print("Writing" + BAR);
            byte[] flash = ValvivelController.ReadFlash(port);
            foreach (var data in image) flash[data.Key] = data.Value;
            ValvivelController.WriteFlash(port, flash);
            Print(string.Format("avrdude.exe: {0} bytes of flash written", image.Count));

            if (!args.Contains("-V"))
            {
                Print(string.Format("avrdude.exe: verifying flash memory against {0}:", hexFile));
                Print(string.Format("avrdude.exe: load data flash data from input file {0}:", hexFile));
                Print(string.Format("avrdude.exe: input file {0} contains {1} bytes", hexFile, image.Count));
                Print("avrdude.exe: reading on-chip flash data:");
                Print("Reading" + BAR);
                Print("avrdude.exe: verifying ...");
                flash = ValvivelController.ReadFlash(port);
                foreach (var data in image.OrderBy(i => i.Key).Where(i => flash[i.Key] != i.Value).Take(1))
                {
                    Print(string.Format("avrdude.exe: verification error, first mismatch at byte 0x{0:x4}", data.Key));
                    Print(string.Format("             0x{0:x2} != 0x{1:x2}", flash[data.Key], data.Value));
                    throw new Exception("verification error; content mismatch");
                }
                Print(string.Format("avrdude.exe: {0} bytes of flash verified", image.Count));
            }
            Print("avrdude.exe done.  Thank you.");
            return 0;
        }
        catch (Exception exception)
        {
            Print("avrdude.exe: " + exception.Message);
            Print("avrdude.exe done.  Thank you.");
            return 1;
        }
    }

    static string Arg(string[] args, string prefix)
    {
        return args.Where(i => i.StartsWith(prefix)).Select(i => i.Substring(prefix.Length)).LastOrDefault();
    }

    static string Value(Match block, string key)
    {
        return Regex.Match(block.Groups[2].Value, @"\b" + key + @"\s*=\s*""?([^"";]*)""?;").Groups[1].Value.Trim();
    }

    static Dictionary<int, byte> ReadHex(string hexFile, int flashBytes)
    {
        if (!File.Exists(hexFile)) throw new Exception(string.Format("can't open input file {0}: No such file or directory", hexFile));
        var image = new Dictionary<int, byte>();
        string[] lines = File.ReadAllLines(hexFile);
        for (int n = 0; n < lines.Length; n++)
        {
            string line = lines[n].Trim();
            if (line.Length == 0) continue;
            byte[] record = Regex.IsMatch(line, "^:([0-9A-Fa-f]{2})+$") ? Enumerable.Range(0, line.Length / 2).Select(i => Convert.ToByte(line.Substring(1 + 2 * i, 2), 16)).ToArray() : null;
            // Record types above 1 are refused here, whereas avrdude also reads the extended
            // address records (types 2 to 5) of Intel HEX.
            if (record == null || record.Length != record[0] + 5 || record.Sum(i => (int)i) % 256 != 0 || record[3] > 1)
                throw new Exception(string.Format("invalid record at line {0} of \"{1}\"", n + 1, hexFile));
            if (record[3] == 1) break;
            for (int i = 0; i < record[0]; i++)
            {
                int address = (record[1] << 8 | record[2]) + i;
                if (address >= flashBytes) throw new Exception(string.Format("ERROR: address 0x{0:x4} out of range at line {1} of {2}", address, n + 1, hexFile));
                image[address] = record[4 + i];
            }
        }
        return image;
    }

    static void Print(string line)
    {
        Console.Error.WriteLine(line);
    }
}
