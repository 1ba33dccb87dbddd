namespace LorveDex.GeoTypes
{
    /// <summary>
    /// Kinds of an object's metrics, valued as the geometry bits of ObjectClassFlagsEnum.
    /// </summary>
    public enum GeoMetricsTypeEnum : uint
    {
        Point       = 0x1,
        Line        = 0x2,
        Area        = 0x4,
        Points3D    = 0x8,
    }
}
