/*
 * Tests for ScriptUtility that fix the results of parsing and checking script lines, the JSON
 * shape of the command info types, and the script constants. Every parse test checks against one
 * shared ID list. Each test calls the library directly and compares exact strings, so any change
 * to message wording or member order fails here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text;
using Xunit;

namespace ScriptUtility.Tests
{
    public class ScriptUtilityTests
    {
        /// <summary>
        /// Only "A" is known, so "X" is the ID that fails validation in the theory cases.
        /// </summary>
        private static readonly List<string> Ids = new List<string> { "A" };

        // Runs before Constants is first read, so its Program Files folder comes from ProgramW6432.
        [ModuleInitializer]
        internal static void SetProgramW6432() => Environment.SetEnvironmentVariable("ProgramW6432", @"C:\Program Files");

        [Fact]
        public void WriteCommandWithKnownIdIsValid()
        {
            ParseAndValidate.ParseAndValidateWriteCommands("Set A 1", Ids, true, out string[] items, out ScriptResult result);

            Assert.Equal(0, result.ErrorCode);
            Assert.Equal(new[] { "Set", "A", "1" }, items);
        }

        [Fact]
        public void ReadCommandWithKnownIdIsValid()
        {
            ParseAndValidate.ParseAndValidateReadCommands("Read A", Ids, true, out string[] items, out ScriptResult result);

            Assert.Equal(0, result.ErrorCode);
            Assert.Equal(new[] { "Read", "A" }, items);
        }

        /// <summary>
        /// The isUniqueId flag picks the wording of an unknown-ID message: true gives "Invalid
        /// UniqueID", false gives "Invalid DIO Pin Name". Syntax failures come from the item count:
        /// "Set A" has too few items and "Read A 1" has too many. The write message quotes the line
        /// and the read message does not.
        /// </summary>
        [Theory]
        [InlineData(false, "Set X 1", true, "Invalid UniqueID \"X\"")]
        [InlineData(false, "Set X 1", false, "Invalid DIO Pin Name \"X\"")]
        [InlineData(false, "Set A", true, "Invalid Syntax \"Set A\"")]
        [InlineData(true, "Read X", true, "Invalid UniqueID \"X\"")]
        [InlineData(true, "Read X", false, "Invalid DIO Pin Name \"X\"")]
        [InlineData(true, "Read A 1", true, "Invalid Syntax Read A 1")]
        public void BadCommandGivesItsMessage(bool read, string line, bool isUniqueId, string message)
        {
            ScriptResult result;
            if (read)
                ParseAndValidate.ParseAndValidateReadCommands(line, Ids, isUniqueId, out _, out result);
            else
                ParseAndValidate.ParseAndValidateWriteCommands(line, Ids, isUniqueId, out _, out result);

            // The library reports failure with -1 and success with 0.
            Assert.Equal(-1, result.ErrorCode);
            Assert.Equal(message, result.ErrorMessage);
        }

        [Fact]
        public void CommandInfoSerializesMembersInOrder()
        {
            // The JSON shows the "NA" defaults and puts base members before ReadData.
            Assert.Equal("{\"ScriptCommandName\":\"NA\",\"Status\":\"NA\"}", Json(new CommandInfo()));
            Assert.Equal("{\"ScriptCommandName\":\"Read Field Command\",\"Status\":\"Done\",\"ReadData\":\"NA\"}", Json(new ReadCommandInfo()));
        }

        [Fact]
        public void ConstantsHoldTheScriptConventions()
        {
            Assert.Equal(' ', Constants.SCRIPT_DELIMITER);
            Assert.Equal(".sdcscript", Constants.ScriptExtension);
            Assert.Equal(@"\/:*?""<>|", Constants.DynamicScriptName);
            Assert.StartsWith(@"C:\Program Files", Constants.CommandtypesLocation);
            Assert.EndsWith(@"Contoso Labs\Semi Device Control\Components\Command Types", Constants.CommandtypesLocation);
        }

        /// <summary>
        /// The serializer is built from info.GetType(), so a ReadCommandInfo passed in as a
        /// CommandInfo still writes its ReadData.
        /// </summary>
        private static string Json(CommandInfo info)
        {
            var stream = new MemoryStream();
            new DataContractJsonSerializer(info.GetType()).WriteObject(stream, info);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
