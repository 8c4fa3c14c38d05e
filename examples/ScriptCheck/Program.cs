// ScriptCheck plays the host's part for ScriptUtility: it checks each line of a script against the IDs given.
// The dictionary "device" is this example's stand-in for the device: a write keeps VALUE under its ID, a read gives it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using ScriptUtility;

// Without a script path ending in the script extension, print the usage line and exit with 1.
if (args.Length == 0 || !args[0].EndsWith(Constants.ScriptExtension))
{
    Console.WriteLine("Give a script file ending in " + Constants.ScriptExtension + ", then the IDs: ScriptCheck FILE" + Constants.ScriptExtension + " ID...");
    return 1;
}

var ids = args.Skip(1).ToList();
var device = new Dictionary<string, string>();
foreach (var line in File.ReadLines(args[0]).Where(l => !string.IsNullOrWhiteSpace(l)))
{
    // Any line starting with Read is parsed as a read; every other line is parsed as a write.
    bool isRead = line.StartsWith("Read");
    string[] items;
    ScriptResult result;
    if (isRead)
        ParseAndValidate.ParseAndValidateReadCommands(line, ids, true, out items, out result);
    else
        ParseAndValidate.ParseAndValidateWriteCommands(line, ids, true, out items, out result);
    // A rejected line prints its message and leaves the dictionary unchanged.
    if (result.ErrorCode != 0)
    {
        Console.WriteLine(result.ErrorMessage);
        continue;
    }

    CommandInfo info;
    if (isRead)
    {
        var readInfo = new ReadCommandInfo();
        // Reading an ID that was never written leaves ReadData at its default.
        if (device.TryGetValue(items[1], out string value))
            readInfo.ReadData = value;
        info = readInfo;
    }
    else
    {
        device[items[1]] = items[2];
        info = new CommandInfo { ScriptCommandName = items[0], Status = "Done" };
    }

    var stream = new MemoryStream();
    // Serializing by the runtime type keeps ReadData in the output for reads.
    new DataContractJsonSerializer(info.GetType()).WriteObject(stream, info);
    Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
}
return 0;
