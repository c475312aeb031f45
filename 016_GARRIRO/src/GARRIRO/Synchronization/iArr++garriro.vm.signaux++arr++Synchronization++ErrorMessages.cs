namespace GARRIRO.Synchronization
{
    using GARRIRO.U.U;

    /// <summary>
    /// Register formats this template with the lock name when it finds a duplicate.
    /// </summary>
    public static class ErrorMessages
    {
        public static MessageTemplate ErrorTemplate
        {
            get;
        }
    }
}
