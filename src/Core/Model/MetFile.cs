using System;
using System.IO;
using System.Text;
using Normevex.Core.Messages.File;

namespace Normevex.Core.Model
{
    /// <summary>
    /// Reads and writes .met files. A file is a header followed by one or more record sections as
    /// RecordSerializer writes them. The header is the four ASCII bytes "NMET", then as
    /// little-endian 32-bit integers the header layout (1), the MetFileType and the major, minor,
    /// build and revision numbers of the library that wrote the file. Record sections written one
    /// after the other read back as one list, in order.
    /// </summary>
    public class MetFile
    {
        /// <summary>
        /// The layout of the header this library writes and reads.
        /// </summary>
        public const int HeaderLayout = 1;

        private static readonly byte[] Marker = Encoding.ASCII.GetBytes("NMET");

        /// <summary>
        /// The stream that this file last wrote its header to; each later section to the same
        /// stream is appended without one.
        /// </summary>
        private Stream headerWrittenTo;

        public MetFile(MetFileType fileType)
        {
            FileType = fileType;
        }

        /// <summary>
        /// What this file holds.
        /// </summary>
        public MetFileType FileType { get; private set; }

        /// <summary>
        /// Writes a section of records (a stream as RecordSerializer writes it, from its current
        /// position) to the file, after the header when this is the first section written to it.
        /// With flush, the file is flushed to its medium afterwards.
        /// </summary>
        public void ToStream(Stream file, Stream records, bool flush = false)
        {
            if (!ReferenceEquals(file, headerWrittenTo))
            {
                WriteHeader(file);
                headerWrittenTo = file;
            }
            records.CopyTo(file);
            if (flush)
            {
                file.Flush();
            }
        }

        /// <summary>
        /// Reads the header at the stream's position, leaving the stream at the first record
        /// section. A stream too short for a header gives a header without the marker.
        /// </summary>
        public MetFileHeader GetHeader(Stream stream)
        {
            var header = new MetFileHeader();
            var marker = new byte[Marker.Length];
            if (Read(stream, marker) < marker.Length)
            {
                return header;
            }
            header.HasMarker = true;
            for (var i = 0; i < Marker.Length; i++)
            {
                header.HasMarker &= marker[i] == Marker[i];
            }
            if (!header.HasMarker)
            {
                return header;
            }
            var numbers = new byte[6 * 4];
            if (Read(stream, numbers) < numbers.Length)
            {
                header.HasMarker = false;
                return header;
            }
            header.Layout = BitConverter.ToInt32(numbers, 0);
            header.FileType = (MetFileType)BitConverter.ToInt32(numbers, 4);
            header.Version = new Version(BitConverter.ToInt32(numbers, 8), BitConverter.ToInt32(numbers, 12),
                                         BitConverter.ToInt32(numbers, 16), BitConverter.ToInt32(numbers, 20));
            return header;
        }

        /// <summary>
        /// True when the header is a .met header of this library's layout that holds this file's
        /// type.
        /// </summary>
        public bool IsValid(MetFileHeader header)
        {
            return IsValid(header, true);
        }

        /// <summary>
        /// Reads the header at the stream's position and tells whether it is valid for this file's
        /// type; the stream is left after the header.
        /// </summary>
        public bool IsValid(Stream stream)
        {
            return IsValid(GetHeader(stream));
        }

        /// <summary>
        /// True when the file was written by a library of the version's major and minor numbers.
        /// </summary>
        public bool IsVersion(MetFileHeader header, Version version)
        {
            return header.Version != null && header.Version.Major == version.Major && header.Version.Minor == version.Minor;
        }

        /// <summary>
        /// Reads the header and throws InvalidDataException unless it is a .met header of this
        /// layout that holds this file's type (any type when checkType is false). Returns the
        /// stream, left at the first record section.
        /// </summary>
        public Stream Validate(Stream stream, bool checkType = true)
        {
            var header = GetHeader(stream);
            if (!IsValid(header, checkType))
            {
                throw new InvalidDataException(header.HasMarker
                    ? "The file holds " + header.FileType + " (layout " + header.Layout + "), not " + FileType + "."
                    : "The file is not a .met file.");
            }
            return stream;
        }

        private bool IsValid(MetFileHeader header, bool checkType)
        {
            return header != null && header.HasMarker && header.Layout == HeaderLayout
                   && (!checkType || header.FileType == FileType);
        }

        private void WriteHeader(Stream file)
        {
            var version = typeof(MetFile).Assembly.GetName().Version;
            file.Write(Marker, 0, Marker.Length);
            foreach (var number in new[] { HeaderLayout, (int)FileType, version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0) })
            {
                var bytes = BitConverter.GetBytes(number);
                file.Write(bytes, 0, bytes.Length);
            }
        }

        private static int Read(Stream stream, byte[] buffer)
        {
            var total = 0;
            while (total < buffer.Length)
            {
                var read = stream.Read(buffer, total, buffer.Length - total);
                if (read == 0)
                {
                    break;
                }
                total += read;
            }
            return total;
        }
    }
}
