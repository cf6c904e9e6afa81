namespace ExpertIF
{
    /// <summary>
    /// Results of ExpertIF.GetApplication and GetProject.
    /// </summary>
    public enum ErrorCode
    {
        Success = 0,
        CANNOT_CONNECT = 1,
        CANNOT_OPEN_PRJ = 2,
    }
}
