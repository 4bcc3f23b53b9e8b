// Stand-in for the app's REST backend: starts it on http://127.0.0.1:5080, or on --urls. What it
// keeps (users, devices, outbox) outlives a restart in STATE_FILE of the folder it starts in: read
// here, written when it stops.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

using Lorvozo.Server;

const string STATE_FILE = ".server.json";

WebApplication app = BackendServer.Build(args);
BackendData cData = BackendServer.DataOf(app);
if (File.Exists(STATE_FILE))
    using (JsonDocument dState = JsonDocument.Parse(File.ReadAllText(STATE_FILE)))
    {
        cData.Users.AddRange(dState.RootElement.GetProperty("Users").Deserialize<List<User>>());
        cData.Devices.AddRange(dState.RootElement.GetProperty("Devices").Deserialize<List<PushDevice>>());
        cData.Outbox.AddRange(dState.RootElement.GetProperty("Outbox").Deserialize<List<OutboxMail>>());
    }
app.Start();
Console.WriteLine("Lorvozo backend stand-in listening on " + string.Join(", ", app.Urls) + " (Ctrl+C stops it)");
app.WaitForShutdown();
lock (cData)
    File.WriteAllText(STATE_FILE, JsonSerializer.Serialize(new { cData.Users, cData.Devices, cData.Outbox }));
