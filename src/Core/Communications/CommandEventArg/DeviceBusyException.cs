using System.Runtime.Serialization;

namespace Normevex.Core.Communications.CommandEventArg
{
    /// <summary>
    /// The fault detail that the device service sends while the rack is still busy with an
    /// earlier command, such as a running manufacturing test.
    /// </summary>
    [DataContract]
    public class DeviceBusyException
    {
    }
}
