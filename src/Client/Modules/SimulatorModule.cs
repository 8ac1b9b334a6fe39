/*
 * Registers the simulator's Autofac components: the WPF application, two view models and the
 * simulator window. The application and both view models each resolve the store keyed as the
 * simulator measurement store. The debug flag given to the constructor decides whether the
 * application gets an extra debug resource dictionary and shows debug features.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autofac;
using Normevex.Client.ViewModels;
using Normevex.Client.Windows;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;

namespace Normevex.Client.Modules
{
    public class SimulatorModule : Autofac.Module
    {
        public bool IsDebug { get; set; }

        public SimulatorModule(bool isDebug)
        {
            IsDebug = isDebug;
        }

        static Func<IComponentContext, ViewModel<SimulatorMeasurement>> measurementsViewModel = (c) =>
            new ViewModel<SimulatorMeasurement>("Measurements", c.ResolveKeyed<IStore>(Core.Interfaces.Stores.SimulatorMeasurement)) { Active = true, EnableDeletes = true };

        static Func<IComponentContext, ModuleInfoSetupModel> virtualRackViewModel = (c) => new ModuleInfoSetupModel("VirtualRack", c.ResolveKeyed<IStore>(Core.Interfaces.Stores.SimulatorMeasurement)) { Active = true };

        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // Resolving IEnumerable of ViewModel hands the application every ViewModel
            // registration, including the two registered below. The debug resource path is
            // appended to the common resources only when IsDebug is true.
            builder.Register<NormevexApplication>(c => new NormevexApplication(
                ConfigModule.CommonResources.AppendIf(IsDebug, "/Setpoint.Core;component/Client/DebugResources.xaml").ToArray(),
                c.Resolve<IDeviceSelector>(),
                c.Resolve<IEnumerable<ViewModel>>(),
                null,
                c.ResolveKeyed<IStore>(Core.Interfaces.Stores.SimulatorMeasurement),
                null,null,null,null) { Notifier = c.Resolve<Notifier>(), SingleSelect = false, FileType = Core.Model.MetFileType.Simulator, SaveAsTitle = "Save Simulator File", ShowDebug = IsDebug }).As<Application>();

            builder.Register(measurementsViewModel).As<ViewModel>();
            builder.Register(virtualRackViewModel).As<ViewModel>();

            // The window can be resolved either by the name "Simulator" or as a plain Window.
            builder.RegisterType<Windows.Simulator>().Named<Window>("Simulator").As<Window>();
        }
    }
}
