/*
 * Backs the simulator window: two buttons switch the bound application's screen, and a third
 * rewrites a binary image so it starts in simulator mode. That rewrite unpacks the chosen image
 * into a scratch folder and overwrites four database files there with the copies in the common
 * application data folder. It then sets Config.UseSimulator to True in the unpacked client config
 * and packs the folder back into the same file. Any exception along the way is logged and reported
 * to the user as a failed build.
 */
using System;
namespace Normevex.Client.Windows
{
    using Core;
    using Core.Client;
    using Core.Extensions;
    using Core.FrontPanel;
    using Core.Repository;
    using Server;
    using System.IO;
    using Core.TransducerModel;
    using Core.FrontPanel.DataItems;
    using System.Windows;
    using System.Windows.Controls;
    using Core.CommunicationDevice;
    using Core.Ribbon;
    using System.Xml;
    using ViewModel;
    using Core.Updates;
    using System.Xml.XPath;
    using System.Linq.Expressions;
    using System.Linq;

    public partial class Simulator
    {
        /// <summary>
        /// Name of the scratch folder under the application data path; it is deleted and recreated
        /// on every image update.
        /// </summary>
        public const string TEMP = "temp";
        /// <summary>
        /// File names of the four simulator databases; each is copied under the same name from the
        /// common application data folder into the unpacked image.
        /// </summary>
        public const string FullRackModuleInfo = "SimulatorFullRackModuleInfo1.db";
        public const string Measurements = "SimulatorMeasurements1.db";
        public const string RackConfiguration = "SimulatorRackConfiguration1.db";
        public const string RackModuleInfo = "SimulatorRackModuleInfo1.db";

        /// <summary>
        /// Initializes a new instance of the <see cref="Simulator" /> class.
        /// </summary>
        public Simulator()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the simulator measurements: the "Measurements" screen of SimulatorModule.
        /// </summary>
        private void Display_Click(object sender, RoutedEventArgs e)
        {
            ShowScreen("Measurements");
        }

        /// <summary>
        /// Shows the virtual rack's modules: the "VirtualRack" screen of SimulatorModule.
        /// </summary>
        private void Setup_Click(object sender, RoutedEventArgs e)
        {
            ShowScreen("VirtualRack");
        }

        /// <summary>
        /// Makes the application's screen of that name the one shown (and so the one active).
        /// </summary>
        private void ShowScreen(string nameId)
        {
            var application = DataContext as NormevexApplication;
            if (application != null)
            {
                // When no screen has that NameId, SelectedView becomes null.
                application.SelectedView = application.Screens.FirstOrDefault(v => v.NameId == nameId);
                // The templates panel shows only while the selected view is a
                // ModuleInfoSetupModel; a null view collapses it.
                moduleTemplates.Visibility = application.SelectedView is Modules.ModuleInfoSetupModel ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var directory = Path.Combine(RepositoryService.ApplicationDataPath, TEMP);
                // The path chosen here is both unpacked from and packed back to, so the user's
                // image is replaced in place.
                var file = UI.ShowSaveDialog(@"Update Front Panel Simulator Image", "Binary Image (*.bin)|*.bin", true);
                var imageUtilities = new ImageUtilities();
                // Wiping any earlier scratch folder first keeps files from a previous image out of
                // the one being packed.
                if (Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                    Log.AtDebug("Deleted: ".AppendAfter(directory));
                }

                Directory.CreateDirectory(directory);
                Log.AtDebug("Created Directory: ".AppendAfter(directory));
                
                Log.AtDebug("Unpacking File: ".AppendAfter(file));
                Log.AtDebug("Unpacking Destination: ".AppendAfter(directory));
                if (imageUtilities.UnPackImage(file, directory, true))
                {
                    Log.AtDebug("Finished Unpacking to Directory: ".AppendAfter(directory));
                }
                else
                {
                    Log.AtError("Failed Unpacking to Directory: ".AppendAfter(directory));
                    // Nothing is packed over the user's image from a folder that did not unpack.
                    UI.ShowMessage("Image failed to Build");
                    return;
                }

                Log.AtDebug("FullRackModuleInfo: ");
                Log.AtDebug("Copy From location: ".AppendAfter(Path.Combine(RepositoryService.CommonApplicationDataPath, FullRackModuleInfo)));
                Log.AtDebug("Copy To location: ".AppendAfter(Path.Combine(directory, FullRackModuleInfo)));

                // Overwrite is true because the unpacked image may already hold a file of that
                // name, and the copy from the common folder must win.
                File.Copy(Path.Combine(RepositoryService.CommonApplicationDataPath, FullRackModuleInfo),
                    Path.Combine(directory, FullRackModuleInfo), true);

                Log.AtDebug("Measurements: ");
                Log.AtDebug("Copy From location: ".AppendAfter(Path.Combine(RepositoryService.CommonApplicationDataPath, Measurements)));
                Log.AtDebug("Copy To location: ".AppendAfter(Path.Combine(directory, Measurements)));

                File.Copy(Path.Combine(RepositoryService.CommonApplicationDataPath, Measurements),
                    Path.Combine(directory, Measurements), true);

                Log.AtDebug("RackConfiguration: ");
                Log.AtDebug("Copy From location: ".AppendAfter(Path.Combine(RepositoryService.CommonApplicationDataPath, RackConfiguration)));
                Log.AtDebug("Copy To location: ".AppendAfter(Path.Combine(directory, RackConfiguration)));
                File.Copy(Path.Combine(RepositoryService.CommonApplicationDataPath, RackConfiguration),
                    Path.Combine(directory, RackConfiguration), true);

                Log.AtDebug("RackModuleInfo: ");
                Log.AtDebug("Copy From location: ".AppendAfter(Path.Combine(RepositoryService.CommonApplicationDataPath, RackModuleInfo)));
                Log.AtDebug("Copy To location: ".AppendAfter(Path.Combine(directory, RackModuleInfo)));

                File.Copy(Path.Combine(RepositoryService.CommonApplicationDataPath, RackModuleInfo),
                    Path.Combine(directory, RackModuleInfo), true);

                Log.AtDebug("Opening File: ".AppendAfter(Path.Combine(directory, @"Normevex.Client.exe.config")));
                using (FileStream configStream = new FileStream(Path.Combine(directory, @"Normevex.Client.exe.config"), FileMode.Open, FileAccess.ReadWrite))
                {
                    var document = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities named in
                    // the config file.
                    document.XmlResolver = null;
                    document.Load(configStream);


                    // The XPath, taken relative to the root element, picks the value attribute of
                    // the appSettings entry keyed Config.UseSimulator: for example, add
                    // key="Config.UseSimulator" value="False" becomes value="True".
                    var node = document.DocumentElement.CreateNavigator().SelectSingleNode(@"appSettings/add[@key='Config.UseSimulator']/@value");

                    node.SetValue("True");

                    // Load left the position at the end of the file. Truncating to zero also pulls
                    // the position back to the start, so Save rewrites the file instead of
                    // appending a second document after the first.
                    configStream.SetLength(0);
                    document.Save(configStream); 
                }

                Log.AtDebug("Packing Image...");

                // Packing starts only after the using block has disposed the config stream, so the
                // edited config is closed when the folder is read.
                imageUtilities.PackImage(directory, file);

                Log.AtDebug("Successfully Packed Image");

                UI.ShowMessage("Image Updated Successfully");
            }
            catch (Exception ex)
            {
                // Failures in copying, the XML edit or packing all end here and show the same
                // message as a failed unpack.
                ex.Log("Failed to update image");
                UI.ShowMessage("Image failed to Build");
            }
        }
    }
}
