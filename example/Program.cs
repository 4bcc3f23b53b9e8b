// Starts the Lorvozo app (its launcher, SplashActivity) on the device console.
using System;
using System.IO;

var clrDevice = new DeviceHost.Device(Path.Combine(AppContext.BaseDirectory, "BeldaVan.dll"), ".device");
clrDevice.RunConsole(Console.In, Console.Out);
