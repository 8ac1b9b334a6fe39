// Namespaces that the client's files import and that hold no type that this program uses. The
// using directives must resolve, so each is declared here. Normevex.Core.Data and
// Normevex.Core.CommunicationDevice.DeviceSelector are declared in the client rather than in
// Setpoint.Core, where they would hide the Data record and the DeviceSelector class.
namespace Normevex.Client.Controls.Docking { }
namespace Normevex.Client.Layout { }
namespace Normevex.Client.Layout.Views { }
namespace Normevex.Client.ViewModels.MachineGui.NormevexX21 { }
namespace Normevex.Client.Windows.Server { }
namespace Normevex.Client.Windows.ViewModel { }
namespace Normevex.Common { }
namespace Normevex.Core.BSSP.DataContracts { }
namespace Normevex.Core.Communication { }
namespace Normevex.Core.CommunicationDevice.DeviceSelector { }
namespace Normevex.Core.CommunicationDevice.Enumerations { }
namespace Normevex.Core.Data { }
namespace Normevex.Core.FrontPanel { }
namespace Normevex.Core.FrontPanel.DataItems { }
namespace Normevex.Core.Interfaces.Factories { }
namespace Normevex.Core.Pagination { }
namespace Normevex.Core.Ribbon { }
namespace Normevex.Core.Services { }
namespace Normevex.Core.TransducerModel { }
namespace Normevex.Core.UDR { }
namespace Normevex.Core.Validation { }
namespace Normevex.Shared.Channel { }
namespace Normevex.Shared.Channel.Attributes { }
namespace Normevex.Shared.Commands { }
namespace Setpoint.Core.Client { }
namespace Setpoint.Core.Domain { }
namespace Setpoint.Core.UI { }
