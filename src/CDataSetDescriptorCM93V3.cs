using System;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// Extended information about CM93/3 dataset.
    /// </summary>
    public struct CDataSetDescriptorCM93V3
    {
        /// <summary>
        /// Specifies the boundaries of dataset coverage.
        /// </summary>
        public GeoRect DSCover;
        /// <summary>
        /// Specifies the nominal scale denominator for the dataset.
        /// </summary>
        public UInt32 Scale;
        /// <summary>
        /// Specifies the compilation scale level of dataset.
        /// </summary>
        public UInt32 Level;
        /// <summary>
        /// Original edition number of the dataset.
        /// </summary>
        public UInt16 EditionNumber;
        /// <summary>
        /// Original update number of the dataset.
        /// </summary>
        public UInt16 UpdateNumber;
        /// <summary>
        /// Specifies date and time of the dataset update.
        /// </summary>
        public DateTime UpdateTime;
        /// <summary>
        /// Specifies date and time of the dataset issue.
        /// </summary>
        public DateTime IssueTime;
        /// <summary>
        /// Specifies the source type of the data.
        /// </summary>
        public UInt32 SourceType;
        /// <summary>
        /// Producing agency of the dataset.
        /// </summary>
        public UInt32 ProducingAgency;
        /// <summary>
        /// Source of data producing agency.
        /// </summary>
        public UInt32 SourceProducingAgency;
        /// <summary>
        /// Specifies an updating system of the dataset.
        /// </summary>
        public UInt32 UpdatingSystem;
        /// <summary>
        /// Specifies the source identification code of the data.
        /// </summary>
        public String SourceIdentificationCode;
        /// <summary>
        /// Specifies the dataset flags.
        /// </summary>
        public UInt32 Flags;
        /// <summary>
        /// Specifies the name of the associated external file.
        /// </summary>
        public String FileName;
        /// <summary>
        /// Intended usage of the dataset.
        /// </summary>
        public UInt32 IntendedUsage;
        /// <summary>
        /// Dataset GUID.
        /// </summary>
        public Guid DSGuid;
    }
}
