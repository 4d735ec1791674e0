namespace Microsoft.ProjectOxford.Face.Contract
{
    /// <summary>
    /// Person Group operation status
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Zero is Succeeded, so a default Status reads as success.
        /// </summary>
        Succeeded = 0,
        Failed = 1,
        Running = 2
    }
}
