/*
 * Splits a script command on single spaces, checks its token count, and checks that its second
 * token is a known name. Each method returns the tokens and a ScriptResult with ErrorCode 0 on
 * success, or -1 with a message.
 */
using System.Collections.Generic;

namespace ScriptUtility
{
    public static class ParseAndValidate
    {
        public static void ParseAndValidateWriteCommands(string commandString, List<string> uniqueIdList, bool isUniqueId, out string[] commandItems, out ScriptResult result)
        {
            // Every space splits, so doubled spaces create empty tokens and change the count: "x y
            // z" gives 3 tokens, but "x y  z" gives 4.
            commandItems = commandString.Split(Constants.SCRIPT_DELIMITER);
            if (commandItems.Length == 3)
            {
                // The match against uniqueIdList is exact and case-sensitive, and isUniqueId only
                // chooses the wording of the error.
                if (!uniqueIdList.Contains(commandItems[1]))
                {
                    if (isUniqueId)
                    { result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid UniqueID \"" + commandItems[1] + "\"" }; }
                    else
                    { result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid DIO Pin Name \"" + commandItems[1] + "\"" }; }
                }
                else
                {
                    result = new ScriptResult { ErrorCode = 0 };
                }
            }
            else
            {
                result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid Syntax \"" + commandString + "\"" };
            }
        }

        public static void ParseAndValidateReadCommands(string commandString, List<string> uniqueIdList, bool isUniqueId, out string[] commandItems, out ScriptResult result)
        {
            commandItems = commandString.Split(Constants.SCRIPT_DELIMITER);
            // Read commands need exactly two tokens, such as "x y", so any third token fails as
            // invalid syntax.
            if (commandItems.Length == 2)
            {
                if (!uniqueIdList.Contains(commandItems[1]))
                {
                    if (isUniqueId)
                    { result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid UniqueID \"" + commandItems[1] + "\"" }; }
                    else
                    { result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid DIO Pin Name \"" + commandItems[1] + "\"" }; }
                }
                else
                {
                    result = new ScriptResult { ErrorCode = 0 };
                }
            }
            else
            {
                // Unlike the write check, this message does not quote the command text.
                result = new ScriptResult { ErrorCode = -1, ErrorMessage = "Invalid Syntax " + commandString };
            }
        }
    }
}
