namespace RC.ApiClient.Entities
{
    /// <summary>
    /// Type of a validation failure.
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// A required parameter is missing.
        /// </summary>
        Required,

        /// <summary>
        /// A type of a value does not match the supported expectations.
        /// </summary>
        TypeMismatch,

        /// <summary>
        /// The patternof a passed string does not match the supported expectations.
        /// </summary>
        PatternMismatch,

        /// <summary>
        /// A parameter value is invalid.
        /// </summary>
        Invalid,

        /// <summary>
        /// An operation is not allowed with a given parameter value (or an access violation).
        /// </summary>
        Notallowed,

        /// <summary>
        /// Any other failure reason (unknown to the API).
        /// </summary>
        Unknown
    }
}
