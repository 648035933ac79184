// The device stand-in's console: prints the screen, reads one command a line from standard input.
using System;
using AndroidHost;

var device = new AndroidDevice();
try
{
    Console.Write(device.Launch());
    Console.WriteLine("commands: " + AndroidDevice.Commands);
    string line;
    while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        Console.Write(device.Execute(line));
    return 0;
}
catch (AppCrashException e)
{
    Console.WriteLine("FATAL EXCEPTION: " + e.InnerException);
    return 1;
}
