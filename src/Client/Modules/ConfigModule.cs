using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Autofac;
using Normevex.Client.ViewModels;
using Normevex.Client.Windows;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Setpoint.Core.Interfaces;

namespace Normevex.Client.Modules
{
    /// <summary>
    /// Reads the command line, builds the container of the chosen application and runs it:
    /// Normevex.Client.exe Application [--debug] [--embedded] [--remote ADDRESS] [--password PASSWORD]
    /// [--simulator FILE] [--speed N] [--prohibit-downgrades] [--set-clock] [--reboot-test] [--log]
    /// </summary>
    public class ConfigModule
    {
        public const string Usage = "Usage: Normevex.Client.exe Setup|FrontPanel|Maintenance|TemplateEditor|Simulator|Debug|RunOnce"
                                    + " [--debug] [--embedded] [--remote ADDRESS] [--password PASSWORD] [--simulator FILE] [--speed N]"
                                    + " [--prohibit-downgrades] [--set-clock] [--reboot-test] [--log]";

        public static readonly string[] Applications = { "Setup", "FrontPanel", "Maintenance", "TemplateEditor", "Simulator", "Debug", "RunOnce" };

        /// <summary>
        /// The resource dictionaries that every application merges.
        /// </summary>
        public static IEnumerable<string> CommonResources
        {
            get { return new[] { "/Setpoint.Core;component/Client/CommonResources.xaml" }; }
        }

        /// <summary>
        /// The resource dictionaries of the front panel's displays, the common ones included.
        /// </summary>
        public static IEnumerable<string> DisplayResources
        {
            get { return CommonResources.Concat(new[] { "/Setpoint.Core;component/Client/DisplayResources.xaml", "/Normevex.Client;component/Windows/DisplayScreens.xaml" }); }
        }

        public string[] Args { get; set; }

        public string Application { get; private set; }

        public bool IsDebug { get; private set; }

        public bool Embedded { get; private set; }

        public string RemoteAddress { get; private set; }

        public string RemotePassword { get; private set; }

        public string Simulator { get; private set; }

        public int SimulatorSpeed { get; private set; }

        public bool ProhibitFirmwareDowngrades { get; private set; }

        public bool SetClock { get; private set; }

        public bool RebootTest { get; private set; }

        /// <summary>
        /// The debug application's CSV data logging.
        /// </summary>
        public bool UseLogging { get; private set; }

        /// <summary>
        /// The reason the arguments were refused, or null.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Reads Args into the application and its options. False, with Error set, when an
        /// argument is unknown or a value is missing.
        /// </summary>
        public bool Parse()
        {
            var args = Args ?? new string[0];
            SimulatorSpeed = 1;
            if (args.Length == 0)
            {
                Error = "No application named.";
                return false;
            }
            Application = Applications.FirstOrDefault(a => string.Equals(a, args[0], StringComparison.OrdinalIgnoreCase));
            if (Application == null)
            {
                Error = "Unknown application: " + args[0];
                return false;
            }
            for (var i = 1; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "--debug": IsDebug = true; break;
                    case "--embedded": Embedded = true; break;
                    case "--prohibit-downgrades": ProhibitFirmwareDowngrades = true; break;
                    case "--set-clock": SetClock = true; break;
                    case "--reboot-test": RebootTest = true; break;
                    case "--log": UseLogging = true; break;
                    case "--remote": RemoteAddress = Value(args, ref i); break;
                    case "--password": RemotePassword = Value(args, ref i); break;
                    case "--simulator": Simulator = Value(args, ref i); break;
                    case "--speed":
                        int speed;
                        var text = Value(args, ref i);
                        if (text == null || !int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out speed) || speed < 1)
                        {
                            Error = Error ?? "--speed takes a whole number from 1.";
                            return false;
                        }
                        SimulatorSpeed = speed;
                        break;
                    default:
                        Error = "Unknown argument: " + args[i];
                        return false;
                }
                if (Error != null) return false;
            }
            return true;
        }

        /// <summary>
        /// The module of the chosen application, set up with the options it exposes; null for
        /// RunOnce, which has no module of its own.
        /// </summary>
        public Module CreateModule()
        {
            switch (Application)
            {
                case "Setup":
                    return new SetupModule(IsDebug);
                case "FrontPanel":
                    return new FrontPanelModule(IsDebug)
                    {
                        Embedded = Embedded,
                        RemoteAddress = RemoteAddress,
                        RemotePassword = RemotePassword,
                        Simulator = Simulator,
                        SimulatorSpeed = SimulatorSpeed
                    };
                case "Maintenance":
                    return new MaintenanceModule(IsDebug, ProhibitFirmwareDowngrades);
                case "TemplateEditor":
                    return new TemplateEditorModule { IsDebug = IsDebug };
                case "Simulator":
                    return new SimulatorModule(IsDebug);
                case "Debug":
                    return new DebugModule { UseLogging = UseLogging };
                default:
                    return null;
            }
        }

        /// <summary>
        /// The container of the chosen application: the client's own registrations plus its module.
        /// </summary>
        public IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule(isSetupApplication: Application == "Setup"));
            var module = CreateModule();
            if (module != null)
            {
                builder.RegisterModule(module);
            }
            return builder.Build();
        }

        /// <summary>
        /// Starts the hosted and client services of the container, retrieves its stores and lets
        /// the device selector look for the rack.
        /// </summary>
        public static void StartServices(IComponentContext container)
        {
            foreach (var hosted in container.Resolve<IEnumerable<IHostedService>>())
            {
                hosted.Open();
            }
            foreach (var store in container.Resolve<IEnumerable<IStore>>().OfType<Store>())
            {
                store.Retrieve();
            }
            foreach (var service in container.Resolve<IEnumerable<IClientService>>())
            {
                service.Start();
            }
            // The device selector finds the rack only while active: the rack commands (Retrieve,
            // Send, the licence and firmware work) need its active device.
            var selector = container.ResolveOptional<IDeviceSelector>() as ViewModel;
            if (selector != null)
            {
                selector.Active = true;
            }
        }

        public void Run()
        {
            if (!Parse())
            {
                MessageBox.Show(Error + Environment.NewLine + Usage, "Normevex");
                return;
            }
            StringTable.Resolver = key => Strings.ResourceManager.GetString(key, Strings.Culture);
            UI.RegisterDialog<IProgressViewer, ProgressViewer>();
            UI.RegisterDialog<ISetPasswordsViewer, SetPasswordsViewer>();
            UI.RegisterDialog<IPasswordViewer, PasswordViewer>();
            using (var container = BuildContainer())
            {
                // The splash is shown while the services start. No application exists yet (UI
                // makes no window without one), so it is made here, on the thread that runs the
                // application: Setup's module registers Splash; the front panel has its own.
                Window splash = null;
                if (UI.IsRegistered<Splash>())
                {
                    splash = new Splash { ApplicationType = Application };
                }
                else if (Application == "FrontPanel")
                {
                    splash = new SplashFrontPanel { ApplicationType = Application, ImageName = "FrontPanelSplash.png" };
                }
                if (splash != null)
                {
                    splash.DataContext = splash;
                    splash.Show();
                    // Lets the splash draw before the services hold this thread.
                    splash.Dispatcher.Invoke(() => { }, DispatcherPriority.Background);
                }
                StartServices(container);
                if (Application == "RunOnce")
                {
                    var runOnce = new RunOnceApplication(CommonResources.ToArray(), new RunOnceViewModel(), new List<ViewModel>(),
                                                         container.Resolve<IDeviceSelector>(), SetClock, RebootTest);
                    runOnce.Run(new RunOnceWindow());
                    return;
                }
                var application = container.Resolve<System.Windows.Application>();
                var window = container.Resolve<Window>();
                // Closed once the main window exists: closing the application's last window
                // would shut it down before it runs.
                splash?.Close();
                // The program ends with its main window: hidden windows (the front panel's
                // simulator picker and details window) would keep it running otherwise.
                application.MainWindow = window;
                application.ShutdownMode = ShutdownMode.OnMainWindowClose;
                application.Run(window);
            }
        }

        private string Value(string[] args, ref int i)
        {
            if (i + 1 >= args.Length)
            {
                Error = args[i] + " takes a value.";
                return null;
            }
            return args[++i];
        }
    }
}
