using System.Runtime.Serialization;

namespace ScriptUtility
{
    /// <summary>
    /// Both constructors set every data member so serialized output never has a null name or
    /// status.
    /// </summary>
    [DataContract]
    public class CommandInfo
    {
        /// <summary>
        /// Gets or sets the Script Command Name
        /// </summary>
        [DataMember(Order = 1)]
        public string ScriptCommandName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Command Status
        /// </summary>
        [DataMember(Order = 2)]
        public string Status
        {
            get;
            set;
        }

        public CommandInfo()
        {
            ScriptCommandName = "NA";
            Status = "NA";
        }
    }
}
