// The booking-server stand-in's console: serves until it is stopped (Ctrl+C).
using BookingServer;

var server = await Server.StartAsync();
System.Console.WriteLine($"booking server on {Server.HttpUrl}");
await server.WaitForShutdownAsync();
