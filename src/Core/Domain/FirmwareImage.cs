using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A firmware image as it is sent to the module in a slot: the part number and revision it
    /// carries and the bytes of the image file.
    /// </summary>
    public class FirmwareImage : Record
    {
        private string partNumber;
        private string revision;
        private byte[] image;

        /// <summary>
        /// The firmware part number, which must be the module's.
        /// </summary>
        public string PartNumber
        {
            get { return partNumber; }
            set { Set(ref partNumber, value); }
        }

        /// <summary>
        /// The revision of the image, MAJOR.MINOR.BUILD.
        /// </summary>
        public string Revision
        {
            get { return revision; }
            set { Set(ref revision, value); }
        }

        /// <summary>
        /// The bytes of the image file.
        /// </summary>
        public byte[] Image
        {
            get { return image; }
            set { Set(ref image, value); }
        }
    }
}
