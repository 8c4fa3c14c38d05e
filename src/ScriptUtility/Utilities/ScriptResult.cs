using System;

namespace ScriptUtility
{
    /// <summary>
    /// A default instance has ErrorCode 0, the success value used by ParseAndValidate.
    /// </summary>
    [Serializable]
    public struct ScriptResult
    {
        /// <summary>
        /// Get or Set ScriptData
        /// </summary>
        public string[] ScriptData { get; set; }

        /// <summary>
        /// Get or set error code
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Get or Set ErrorMessage
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
