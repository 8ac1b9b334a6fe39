/*
 * Autofac module that wires the debug variant of the client. Every load registers an application
 * with debug display on and the device selector as its only status, plus a debug window; when
 * UseLogging is set, it also adds a CSV logger fed by its own data service. Autofac runs Load
 * while the container is built, so UseLogging must be set before then. The window's title is read
 * from the stored name each time a window is resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Normevex.Client.ViewModels;
using Normevex.Core.Interfaces;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Client.Modules;
using Normevex.Core.Extensions;
using Normevex.Core.TimeZone;
using System.Windows;
using Normevex.Core.Data;
using Normevex.Client.Windows;

namespace Normevex.Client
{
    public class DebugModule : Module
    {
        private string title = string.Empty;
        /// <summary>
        /// name becomes the debug window's title; logging starts off and is switched on only
        /// through UseLogging.
        /// </summary>
        public DebugModule(string name = "Debug")
        {
            title = name;
            UseLogging = false;
        }
        public bool UseLogging { get; set; }

        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // This module registers the logger and its data service only in this branch, so with
            // logging off it registers neither.
            if (UseLogging)
            {
                builder.Register(
                    c =>
                        new CSVDataLogger(c.Resolve<IActiveDisplayConfig>()))
                            .As<IClientService>();
                LoadLoggedData(builder);
            }
            // The nulls fill constructor slots that this debug application leaves empty. No
            // SingleInstance is given, so Autofac builds a fresh application on each resolve.
            builder.Register(c => new NormevexApplication(ConfigModule.CommonResources.ToArray(),
                                            c.Resolve<IDeviceSelector>(), c.Resolve<IEnumerable<ViewModel>>(), null,
                                            c.ResolveKeyed<IStore>(Stores.Conditions),
                                            null, null, null, null)
            {
                Notifier = c.Resolve<Normevex.Core.Client.Notifier>(),
                Statuses = new List<object> { c.Resolve<IDeviceSelector>() },
                ShowDebug = true
            }).As<Application>();
                        
            builder.Register(
                c =>
                    new DebugWindow()
                    {
                        Title = title
                    })
                    .As<DebugWindow>().Named<Window>("Debug").As<Window>() ;
        }

        /// <summary>
        /// The rack's values for the CSV logger: a data service polls the active device on the
        /// fast poller and hands every poll's values to the display configuration, whose
        /// DataUpdated the logger writes.
        /// </summary>
        private void LoadLoggedData(ContainerBuilder builder)
        {
            builder.Register<DataService>(LoggedData).As<IClientService>().As<IDataService>().SingleInstance();
        }

        private DataService LoggedData(IComponentContext c)
        {
            var data = new DataService(c.Resolve<IDeviceSelector>(), c.ResolveNamed<IPoller>(Pollers.Fast), c.ResolveKeyed<IStore>(Stores.Conditions), false, true);
            data.Subscribe(c.Resolve<IActiveDisplayConfig>().UpdateData, Guid.Empty);
            return data;
        }
    }
}
