/*
 * Holds shared script settings: the token delimiter, the script file extension, and install paths
 * derived from the Program Files folder.
 */
using System;

namespace ScriptUtility
{
    public class Constants
    {
        public Constants() { }

        public static readonly char SCRIPT_DELIMITER = ' ';

        public static readonly string ScriptExtension = ".sdcscript";

        public static readonly string DynamicScriptName = "\\/:*?\"<>|";

        /// <summary>
        /// Uses ProgramW6432 when it is set, and otherwise the Program Files special folder.
        /// </summary>
        public static readonly string ProgramFilesFolderLocation = String.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramW6432")) ?
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) :
            Environment.GetEnvironmentVariable("ProgramW6432");

        public static readonly string CommandtypesLocation = System.IO.Path.Combine(ProgramFilesFolderLocation, "Contoso Labs\\Semi Device Control\\Components\\Command Types");
    }
}
