/*
 * A read-command record that presets its name and status and adds ReadData, which is serialized
 * after the two inherited members.
 */
using System.Runtime.Serialization;

namespace ScriptUtility
{
    [DataContract]
    public class ReadCommandInfo : CommandInfo
    {
        [DataMember(Order = 3)]
        public string ReadData { get; set; }

        public ReadCommandInfo()
        {
            ScriptCommandName = "Read Field Command";
            Status = "Done";
            ReadData = "NA";
        }
    }
}
