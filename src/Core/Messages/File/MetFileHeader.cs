using System;
using Normevex.Core.Model;

namespace Normevex.Core.Messages.File
{
    /// <summary>
    /// The header at the start of a .met file: the marker that makes it one, the layout of the
    /// header, what the file holds and the version of the library that wrote it.
    /// </summary>
    public class MetFileHeader
    {
        /// <summary>
        /// True when the file began with the .met marker.
        /// </summary>
        public bool HasMarker { get; set; }

        /// <summary>
        /// The layout of the header (MetFile.HeaderLayout when written by this library).
        /// </summary>
        public int Layout { get; set; }

        /// <summary>
        /// What the file holds.
        /// </summary>
        public MetFileType FileType { get; set; }

        /// <summary>
        /// The version of the library that wrote the file.
        /// </summary>
        public Version Version { get; set; }
    }
}
