namespace LorveDex.GeoProjection
{
    /// <summary>
    /// Geographic projection handed to IGeoDatabaseQuery.CreateProjectionStream.
    /// </summary>
    public interface IGeoProjection
    {
    }
}
