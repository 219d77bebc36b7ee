// The phone stand-in on the console:
//   dotnet run --project stubs/Device -- [--data DIR] [SCRIPT]
// Opens the app and reads the device's commands (README) from SCRIPT or standard input.
using System;
using System.IO;
using LanneTra.Device;

string data = Path.Combine(Path.GetTempPath(), "lannetra-device"), script = null;
for (int i = 0; i < args.Length; i++)
    if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
    else script = args[i];

var phone = new Phone(data, Console.Out);
Console.Write(phone.Screen());
var input = script == null ? Console.In : File.OpenText(script);
bool echo = script != null || Console.IsInputRedirected;
string line;
while ((line = input.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#")) continue;
    if (echo) Console.WriteLine("> " + line);
    if (line == "quit") break;
    phone.Run(line);
}
Environment.Exit(0);
