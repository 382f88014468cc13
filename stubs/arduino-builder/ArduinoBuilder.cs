// Stand-in for the Arduino toolchain's arduino-builder, which compiles the VALVIVEL controller's
// firmware sketch. It takes the arguments of ValvivelBuilder.CompileSketch, checks the ValvivelConfig.h
// beside the sketch (the counts against the table rows, the phase rows against the tasks' Phases
// column, every value fits its table's type) and writes the tables' bytes in table order (values
// little-endian) as Intel HEX to <build-path>/Valvivel.ino.hex. Progress is printed in the machine
// logger's form; anything wrong is printed as an error line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

static class ArduinoBuilder
{
    class Table { public string Name; public int Size; public int Columns; public List<ulong> Values = new List<ulong>(); }

    static readonly List<string> _errors = new List<string>();

    static int Main(string[] args)
    {
        // Only -build-path and the last argument are read. The stub ignores the board, tool and
        // library options that the real arduino-builder uses to choose the compiler and the
        // target.
        int buildPathIndex = Array.IndexOf(args, "-build-path") + 1;
        string sketch = args.Length > 0 ? args[args.Length - 1] : string.Empty;
        if (buildPathIndex == 0 || buildPathIndex >= args.Length || !File.Exists(sketch))
            return Fail("Usage: arduino-builder -compile ... -build-path <folder> <sketch.ino>; sketch not found: " + sketch);

        string configFile = Path.Combine(Path.GetDirectoryName(sketch), "ValvivelConfig.h");
        if (!File.Exists(configFile)) return Fail(configFile + ": No such file or directory");
        string config = File.ReadAllText(configFile);
        Progress(10);

        // Die Tabellen stehen je zweimal im Header (#ifdef/#else); gelesen wird die Zeile vor dem #endif:
        var tables = new List<Table>();
        foreach (Match m in Regex.Matches(config, @"const unsigned (char|short|long) (__\w+) \[\] =\s*#endif\s*\{(.*?)\};", RegexOptions.Singleline))
        {
            var table = new Table { Name = m.Groups[2].Value, Size = m.Groups[1].Value == "char" ? 1 : m.Groups[1].Value == "short" ? 2 : 4 };
            table.Columns = Regex.Matches(m.Groups[3].Value, "-{10}").Count;
            string rows = string.Join(" ", m.Groups[3].Value.Split('\n').Where(i => !i.Trim().StartsWith("//")));
            foreach (string value in rows.Split(',').Select(i => i.Trim()).Where(i => i.Length > 0))
            {
                if (ulong.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out ulong number) && number < 1UL << 8 * table.Size)
                    table.Values.Add(number);
                else
                    _errors.Add(string.Format("ValvivelConfig.h: {0}: {1} is not a value of unsigned {2}", table.Name, value, m.Groups[1].Value));
            }
            if (table.Columns == 0 || table.Values.Count % table.Columns != 0)
                _errors.Add(string.Format("ValvivelConfig.h: {0}: incomplete row", table.Name));
            tables.Add(table);
        }
        Progress(40);

        CheckRows(tables, Define(config, "PIN_COUNT"), "PIN_COUNT", "__pinIDs");
        CheckRows(tables, Define(config, "TRIGGER_COUNT"), "TRIGGER_COUNT", "__trigger1Byte", "__trigger4Byte");
        CheckRows(tables, Define(config, "TASK_COUNT"), "TASK_COUNT", "__task1Byte", "__task2Byte", "__task4Byte");
        Table tasks = tables.FirstOrDefault(i => i.Name == "__task2Byte");
        if (tasks != null && tasks.Columns == 2)
            CheckRows(tables, (int)tasks.Values.Where((value, index) => index % 2 == 1).Sum(i => (long)i), "the sum of the tasks' Phases", "__phase1Byte", "__phase4Byte");
        if (_errors.Count > 0) return Fail(null);
        Progress(70);

        // Unlike the real arduino-builder, which compiles the sketch and its libraries into
        // machine code and names the hex file after the sketch, this writes only the config
        // tables' data and always names the file Valvivel.ino.hex.
        var bytes = new List<byte>();
        foreach (Table table in tables)
            foreach (ulong value in table.Values)
                for (int i = 0; i < table.Size; i++) bytes.Add((byte)(value >> 8 * i));

        var hex = new StringBuilder();
        for (int address = 0; address < bytes.Count; address += 16)
        {
            var record = new List<byte> { (byte)Math.Min(16, bytes.Count - address), (byte)(address >> 8), (byte)address, 0 };
            record.AddRange(bytes.Skip(address).Take(16));
            hex.AppendLine(":" + string.Concat(record.Select(i => i.ToString("X2"))) + ((byte)-record.Sum(i => (int)i)).ToString("X2"));
        }
        hex.AppendLine(":00000001FF");
        File.WriteAllText(Path.Combine(args[buildPathIndex], "Valvivel.ino.hex"), hex.ToString());
        Progress(100);
        return 0;
    }

    static int Define(string config, string name)
    {
        Match m = Regex.Match(config, @"#define " + name + @"\s+(\d+)");
        if (!m.Success) _errors.Add("ValvivelConfig.h: " + name + " is not defined as a number");
        return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : -1;
    }

    static void CheckRows(List<Table> tables, int count, string countName, params string[] names)
    {
        foreach (string name in names)
        {
            Table table = tables.FirstOrDefault(i => i.Name == name);
            if (table == null) _errors.Add("ValvivelConfig.h: table " + name + " is missing");
            else if (count >= 0 && table.Columns > 0 && table.Values.Count / table.Columns != count)
                _errors.Add(string.Format("ValvivelConfig.h: {0} is {1}, but {2} has {3} rows", countName, count, name, table.Values.Count / table.Columns));
        }
    }

    static void Progress(float percent)
    {
        Console.WriteLine("===info ||| Progress {0} ||| [" + percent.ToString("0.00", CultureInfo.InvariantCulture) + "]");
    }

    static int Fail(string error)
    {
        if (error != null) _errors.Add(error);
        foreach (string line in _errors) Console.WriteLine(line);
        return 1;
    }
}
