/*
 * Finds simulator files on a local simulator folder and on removable drives, validates their
 * headers, and lists them in a picker window so the user can start one on the device service.
 * SIMToggleStateChanged is the central switch: setting it true opens the picker and refreshes the
 * list, and setting it false hides the picker and stops any simulator this model started.
 * StartSimulator runs activation on a background task and then sets the toggle from the result.
 * Visibility of the toggle is driven by the device kind, a demo starter file on a removable drive,
 * and the SimulatorEnabled setting of the online store's SystemRecord.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Normevex.Client.Windows;
using Normevex.Core.Client;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Messages.File;
using Normevex.Core.Model;
using Normevex.Core.Repository;
using Normevex.Core.Updates;

namespace Normevex.Client.Client
{
	/// <summary>
	/// One simulator may not start another
	/// One simulator is stopped when another is started
	/// Re-Building the simulator picker window may therefor require the view model is in a new state
	/// </summary>
	public class SimulatorPickerViewModel : ViewModel
	{
		#region Constant Data
		/// <summary>
		/// Resource keys looked up in the picker window's resources by PCSimulatorTemplate and
		/// FrontPanelSimulatorPickerTemplate.
		/// </summary>
		public const string DataTemplatePC = "SimulatorDisplayPC";
		public const string DataTemplateFrontPanel = "SimulatorDisplayFP";

		/// <summary>
		/// Extensions scanned in every search path by AvailableSimulatorFiles; only these two are
		/// listed from folders.
		/// </summary>
		public const string FileExtensionSimFiles = ".set";
		public const string FileExtensionCMSFiles = ".cms";

		/// <summary>
		/// A file with this name and extension on a removable drive shows the toggle and opens the
		/// picker when the detector reports it.
		/// </summary>
		public const string FileSDDemoStarterName = "Demo";
		public const string FileExtensionSDDemoStarter = ".config";
		#endregion

		#region Class Data
		private readonly IStore onlineStore;
		/// <summary>
		/// Taken from SystemRecord.SimulatorEnabled on each new online database, and false when no
		/// record exists; on a front panel it decides whether the toggle may stay visible.
		/// </summary>
		private bool simulatorConfigOptionSet = false;		
		#endregion

		#region Constructors
		/// <summary>
		/// simulatorSpeed defaults to 1. startupSimulator, when not empty, is started automatically
		/// once the main window loads, but only on a device that is neither a front panel nor a
		/// panel PC.
		/// </summary>
		public SimulatorPickerViewModel(IRemovableDriveDetector detector, IStore onlineStore, IStore inMemoryStore, IFactory<IDeviceService> deviceService, string startupSimulator, int simulatorSpeed = 1)
		{
			this.deviceService = deviceService.Get();
			SimulatorSpeed = simulatorSpeed;
			
			this.detector = detector;			

			//CMSSimulation
			this.detector.RemovableDriveSearchFiles.Add(FileExtensionSimFiles);
			// The detector reports files with these three extensions through
			// FileExistsNotification.
			this.detector.RemovableDriveSearchFiles.Add(FileExtensionCMSFiles);
			this.detector.RemovableDriveSearchFiles.Add(FileExtensionSDDemoStarter);

			this.onlineStore = onlineStore;
			// Re-reads the SIM configuration whenever the online store loads a new database.
			this.onlineStore.NewDatabase += OnlineStore_NewDatabase;
			this.detector.FileExistsNotification += (sender, filename) =>
			{
				// A rooted filename is kept as is by Path.Combine, so the drive root only matters
				// for a relative name.
				FileInfo file = new FileInfo(Path.Combine(Path.GetPathRoot(filename), filename));

				if (!AlreadyContainsSimulator(file))
				{
					// The string overload validates by header alone and skips the extension
					// switch, so every reported file, including ".cms" and ".config", must have a
					// valid SIM header to be listed.
					Boolean isSimulatorValid = IsValidSimulatorFile(filename, false);

					isSimulatorValid.If(() => availableSimulatorFiles.Add(Tuple.Create(Path.GetFileNameWithoutExtension(file.FullName), file)));
				}

				// The demo starter also turns the toggle on, which runs HandleToggleStateChanged
				// and opens the picker window.
				if (file.Name == FileSDDemoStarterName.AppendAfter(FileExtensionSDDemoStarter))
				{
					toggleVisibility = Visibility.Visible;
					Notify("ToggleVisibility");
					SIMToggleStateChanged = true;					
				}
			};

			if (!Device.FrontPanel && !Device.PanelPC)
			{
				toggleVisibility = Visibility.Visible;
				Notify("ToggleVisibility");
				// Deferred until the main window exists, because turning the toggle on shows the
				// picker window.
				UI.MainWindowLoaded += () => 
				{
					if (startupSimulator.IsNullOrEmpty())
					{
						SIMToggleStateChanged = true;
					}
					else
					{
						Action start = () =>
						{
							// Polls every 100 ms until the command exists and a SimulatorPort
							// device is in the in-memory store; it waits inside UI.Busy until
							// then.
							while (StartCommand == null || !StartCommand.CanExecute(null))
							{
								Thread.Sleep(100);
							}

							StartSimulator(new FileInfo(startupSimulator));
							// Sets the backing field through Set instead of the property, so
							// HandleToggleStateChanged is not run here and the picker is not
							// shown.
							Set(ref simToggleStateChanged, true, () => SIMToggleStateChanged);
						};
						UI.Busy(start, true);
					}				
				};
			}

			// CanExecute of both commands depends on a SimulatorPort device being present, so they
			// are re-evaluated on the UI thread when one is added.
			inMemoryStore.Added += (records) =>
			{
				if (records.OfType<Device>().Any(d => d.ConnectionType == ConnectionType.SimulatorPort))
				{
					UI.Update(
						() =>
						{
							StartCommand.Changed();
							SimulatorOpenCommand.Changed();
						}
					);
				}
			};

			// The string argument is ignored; the command is enabled only while the in-memory
			// store holds a device with ConnectionType.SimulatorPort.
			Func<string, Boolean> startCanExecute = (s) =>
			{
				return inMemoryStore.All(new Device()).Any(d => d.ConnectionType == ConnectionType.SimulatorPort);
			};

			Action<string> startExecute = (s) =>
			{
				// Covers both no selection and a selected file that was removed from disk after
				// the list was built.
				if (SelectedSimulator.IsNull() || !SelectedSimulator.Item2.Exists)
				{
					UI.ShowMessage(4000, "FileNotFoundSimulator");
				}
				else
				{
					Action action = () =>
						{
							StartSimulator(SelectedSimulator.Item2);
						};

					UI.Busy(action, true);
				}
			};

			StartCommand = new DelegateCommand<string>(startCanExecute, startExecute);
			// Shares StartCommand's CanExecute, so opening a file from disk is enabled under the
			// same condition.
			SimulatorOpenCommand = new DelegateCommand<string>(StartCommand.CanExecute, ExecuteFileOpen);

			Func<string, Boolean> cancelCanExecute = (s) =>
			{
				return true;
			};

			// Turning the toggle off also runs HandleToggleStateChanged(false), which hides the
			// window again and stops the running simulator.
			Action<string> cancelExecute = (s) =>
			{
				CloseWindow();
				SIMToggleStateChanged = false;				
			};
			CancelCommand = new DelegateCommand<string>(cancelCanExecute, cancelExecute);
		}

		/// <summary>
		/// Configuration options set through showroom setup configuration management
		/// </summary>
		private void OnlineStore_NewDatabase()
		{
			UI.Update(() =>
			{
				// Only the first SystemRecord is used; any others are ignored.
				SystemRecord systemRecord = onlineStore.All(new SystemRecord()).ToList().FirstOrDefault();
				if (systemRecord.IsNull())
				{
					// if there is no data available, disable SIM
					simulatorConfigOptionSet = false;
				}
				else
				{
					simulatorConfigOptionSet = systemRecord.SimulatorEnabled;
				}

				// only if the device selector has been set to a valid device should the front panel 
				// state be driven by setup config SIM setting
				if (Device.FrontPanel)
				{
					// With no active device yet, the toggle keeps its current visibility; the SIM
					// setting is applied once a device is chosen.
					if (DeviceSelector.Selector.ActiveDevice.IsNotNull())
					{
						// Hidden only when the active device is not the simulator and the setting
						// is off; a running simulator keeps its toggle so it can still be turned
						// off.
						if (DeviceSelector.Selector.ActiveDevice.ConnectionType != ConnectionType.SimulatorPort && !simulatorConfigOptionSet)
						{
							toggleVisibility = Visibility.Hidden;
							Notify("ToggleVisibility");
							SIMToggleStateChanged = false;
						}
						else
						{			
							toggleVisibility = Visibility.Visible;
							Notify("ToggleVisibility");
						}
					}
				}
				else if (!Device.PanelPC)
				{
					// On a panel PC nothing changes here; other non-front-panel devices always
					// show the toggle.
					toggleVisibility = Visibility.Visible;
					Notify("ToggleVisibility");
				}

			});
		}

        /// <summary>
        /// Runs from the SIMToggleStateChanged setter each time it is assigned, even when the value
        /// is unchanged.
        /// </summary>
        private void HandleToggleStateChanged(bool isChecked)
        {
			if (isChecked)
            {
                ShowWindow();

                // Raising the change makes bindings read AvailableSimulatorFiles again, whose
                // getter rescans all search paths.
                Notify("AvailableSimulatorFiles");

                UI.Update(() =>
                {
                    StartCommand.Changed();
                });
            }
            else
            {
				CloseWindow();

                Notify("ToggleVisibility");

                UI.Update(() =>
                {
                    StartCommand.Changed();
                });

                // StopSimulator does nothing when no simulator was started through
                // ActivateSimulatorProtocol, so repeated off calls are harmless.
                StopSimulator();
            }
        }

        #endregion

        #region Public Properties
		/// <summary>
		/// Re-queried on every read; null when the selector holds no SimulatorPort device.
		/// </summary>
		public Device SimulatorDevice
		{
			get
			{
				return DeviceSelector.Selector.Items.OfType<Device>().FirstOrDefault(d => d.ConnectionType == ConnectionType.SimulatorPort);
			}
		}

		public DelegateCommand<string> StartCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public DelegateCommand<string> SimulatorOpenCommand { get; set; }
		
		/// <summary>
		/// The parameter is ignored; it exists to fit DelegateCommand&lt;string&gt;.
		/// </summary>
		public void ExecuteFileOpen ( string nothing )
		{
			Action action = () =>
			{
				String file = UI.ShowOpenDialog("SimulatorFileFormat".Translate(), "OpenSetpointNormevexFile", true);
				if ( file != String.Empty )
				{
					// File exists, check validity
					StartSimulator(new FileInfo(file));
				}
			};
			
			// File open dialog must run as busy on UI thread to prevent app memory growth
			UI.Busy(action, true);
		}        

		/// <summary>
		/// Validation of the file content happens in the device service, not here; this only checks
		/// that the file exists before starting the background work.
		/// </summary>
		private void StartSimulator(FileInfo file)
		{
			if (file == null || !file.Exists)
			{
				UI.ShowMessage(4000, "SIMFileOpenFailed");
				return;
			}

			try
			{
				// The toggle is disabled for the whole activation so the user cannot start or stop
				// a simulator while one is starting.
				Action startActivatingSimulator = () =>
				{
					UI.Update(() => ToggleEnabled = false);
					CloseWindow();           
					bool success = false;
					bool wrongFileType = false;
					try
					{
						// A NotSupportedException from activation is reported as an unsupported
						// file; any other exception is logged and reported as a failed open.
						success = ActivateSimulatorProtocol(file);
					}
					catch (NotSupportedException)
					{
						wrongFileType = true;
					}				
					catch (Exception ex)
					{
						ex.Log("Failed To Start Simulator");
					}

					if (!success)
					{
						UI.ShowMessage(4000, wrongFileType ? "SIMFileNotSupported" : "SIMFileOpenFailed");
					}

					UI.Update(() =>
					{
						if (success)
						{
							// Setting the toggle true runs HandleToggleStateChanged, which shows
							// the picker, so CloseWindow follows to hide it.
							SIMToggleStateChanged = true;	
							CloseWindow();            
						}
						else
						{          
							// A failed start sets the toggle off, which also stops any simulator
							// still recorded in currentSimulatorDevice.
							SIMToggleStateChanged = false;
						}
					});

					UI.Update(() => ToggleEnabled = true);
				};

				Task.Factory.StartAction(startActivatingSimulator);
			}
			catch (Exception ex)
			{
				// Catches failures in scheduling the task; failures during activation are handled
				// inside it.
				ex.Log("Failed To Start Simulator");
			}
		}

		private Boolean ActivateSimulatorProtocol(FileInfo file)
		{
			Boolean activateSimulator = false;
			// The device service is asked to activate before the SimulatorPort device is checked,
			// so activation is attempted even when the result will be false.
			var deviceActivation = deviceService.ActivateSimulator(file.FullName, SimulatorSpeed);
			if (SimulatorDevice != null)
			{				
				if (deviceActivation)
				{
					if (Device.PCFrontPanel)
					{
						//PC FrontPanel should always have setup as slot 1
						SimulatorDevice.SlotNumber = 1;
					}

					// Recorded here so StopSimulator can force the disconnect of this device
					// later.
					DeviceSelector.Selector.ActiveDevice = SimulatorDevice;
					currentSimulatorDevice = SimulatorDevice;
					activateSimulator = true;
				}
			}

			return activateSimulator;
		}

        private Boolean toggleEnabled = true;
		/// <summary>
		/// Hidden until the device kind, the SIM setting or a demo starter file makes it visible;
		/// it is changed through this field plus Notify, because the ToggleVisibility setter is
		/// empty.
		/// </summary>
		private Visibility toggleVisibility = Visibility.Hidden;
		private Boolean simToggleStateChanged = false;
		private readonly IRemovableDriveDetector detector;
		private readonly IDeviceService deviceService;
		private Device currentSimulatorDevice;

		public Visibility ToggleVisibility { get { return toggleVisibility; } set { } }

		/// <summary>
		/// Raises the change notification through Set and then again through Notify.
		/// </summary>
		public bool ToggleEnabled { get { return toggleEnabled; } set { Set(ref toggleEnabled, value, () => ToggleEnabled); Notify("ToggleEnabled"); } }

		/// <summary>
		/// When SIMToggleStateChanged value is set, forward opening and closing logic to HandleToggleStateChanged
		/// </summary>
		public bool SIMToggleStateChanged { get { return simToggleStateChanged; } set { Set(ref simToggleStateChanged, value, () => SIMToggleStateChanged); HandleToggleStateChanged(simToggleStateChanged); Notify("SIMToggleStateChanged"); } }

		/// <summary>
		/// Backing collection shared by the getter below and the drive notification handler;
		/// entries pair the name without extension with the file.
		/// </summary>
		public ObservableCollection<Tuple<String, FileInfo>> availableSimulatorFiles = new ObservableCollection<Tuple<string, FileInfo>>();
		public ObservableCollection<Tuple<String, FileInfo>> AvailableSimulatorFiles
		{
			get
			{
				// Cleared and rebuilt on every read, so each binding refresh rescans disk.
				availableSimulatorFiles.Clear();

				// Directory.GetFiles searches only the top folder of each path. Hard-drive files
				// must also match this assembly's version.
				List<FileInfo> hardDriveSimulators = GetAvailableSearchPathsHardDrive().SelectMany(searchPath => Directory.GetFiles(searchPath, "*" + FileExtensionSimFiles).Concat(Directory.GetFiles(searchPath, "*" + FileExtensionCMSFiles)).Select(f => new FileInfo(f))).ToList();
				
				foreach (FileInfo file in hardDriveSimulators)
				{
					if (!AlreadyContainsSimulator(file) && IsValidSimulatorFile(file, true))
					{
						availableSimulatorFiles.Add(Tuple.Create(Path.GetFileNameWithoutExtension(file.Name), file));
					}
				}

				// The hard-drive paths already include the removable drive roots, so this pass
				// only adds files skipped there that have a valid header but another version.
				List<FileInfo> removableMediaSimulators = GetAvailableSearchPathsRemovableMedia().SelectMany(searchPath => Directory.GetFiles(searchPath, "*" + FileExtensionSimFiles).Concat(Directory.GetFiles(searchPath, "*" + FileExtensionCMSFiles)).Select(f => new FileInfo(f))).ToList();
				foreach (FileInfo file in removableMediaSimulators)
				{
					if (!AlreadyContainsSimulator(file) && IsValidSimulatorFile(file, false))
					{
						availableSimulatorFiles.Add(Tuple.Create(Path.GetFileNameWithoutExtension(file.Name), file));
					}
				}

				return availableSimulatorFiles; 
			}
			set { }
		}

		/// <summary>
		/// The getter builds the template on first read through ShowWindow; the setter keeps only
		/// the first value and ignores later ones.
		/// </summary>
		public object SimulatorPickerTemplate { get { (simulatorPickerTemplate.IsNull()).If(ShowWindow); return simulatorPickerTemplate; } set { if (simulatorPickerTemplate.IsNull()) { simulatorPickerTemplate = value; Notify("SimulatorPickerTemplate"); } } }
		private object simulatorPickerTemplate;

		public Tuple<String, FileInfo> SelectedSimulator { get { return selectedSimulator; } set { Set(ref selectedSimulator, value, () => SelectedSimulator); } }
		private Tuple<String, FileInfo> selectedSimulator;

		/// <summary>
		/// How many times faster than recorded the simulator plays its values: --speed at start,
		/// then as the picker sets it.
		/// </summary>
		public int SimulatorSpeed { get { return simulatorSpeed; } set { Set(ref simulatorSpeed, value, () => SimulatorSpeed); } }
		private int simulatorSpeed;

		// templates are defined within the window therefor during start the data template should
		// remain disabled to prevent loading of any data template sources
		private object frontPanelSimulatorPickerTemplate;

		private object pcSimulatorTemplate;

		/// <summary>
		/// The window is fetched once through UI.GetWindow and cached; CloseWindow only hides it,
		/// so the same instance is reused.
		/// </summary>
		private Window SimulatorPickerWindow { get { (window.IsNull()).If(() => window = UI.GetWindow<SimulatorPickerWindow>()); return window; } }
		private SimulatorPickerWindow window;

		#endregion

		#region Private Methods
		/// <summary>
		/// Runs on a background task; it acts only when this model started a simulator and the
		/// active device has a service to disconnect it.
		/// </summary>
		private void StopSimulator()
		{
			Task.Factory.StartAction(
				() =>
				{
					if (currentSimulatorDevice != null && DeviceSelector.Selector.ActiveDevice != null && DeviceSelector.Selector.ActiveDevice.Service != null)
					{
						DeviceSelector.Selector.ActiveDevice.Service.ForceDisconnect(currentSimulatorDevice.Id, true);
						currentSimulatorDevice = null;
						deviceService.DeactivateSimulator();
					}
				}
			);
		}

		/// <summary>
		/// Collects the root paths of all ready removable drives.
		/// </summary>
		/// <returns>List of removable media path strings</returns>
		private List<string> GetAvailableSearchPathsRemovableMedia()
		{
			List<string> availableSearchPaths = new List<string>();			
			try
			{				
				foreach (System.IO.DriveInfo driveInfo in detector.GetReadyRemovableDrives() )
				{
					// Each drive's IsReady is checked again before its root is used; on an
					// exception the roots found so far are returned.
					if (driveInfo.IsReady)
					{						
						availableSearchPaths.Add(driveInfo.Name);
					}
				}
			}
			catch (Exception ex)
			{
				ex.Log("Failed to check for removable drives.");
			}
			return availableSearchPaths;
		}

		/// <summary>
		/// Embedded standard, account for the back ground loader configuration for simulator directory.
		/// </summary>
		/// <returns>List of Hard Drive Avaliable Path strings</returns>
		private List<string> GetAvailableSearchPathsHardDrive()
		{
			List<string> availableSearchPaths = new List<string>();

			// Front panels read from a fixed bootloader folder; other devices use the common
			// application data folder. Both are followed by the removable drive roots.
			if (!Device.FrontPanel)
			{
				availableSearchPaths.Add(RepositoryService.CommonApplicationDataPath.AppendAfter("\\Simulators"));
			}
			else
			{
				availableSearchPaths.Add(@"C:\BOOTLOADER\PRIMARYIMAGE\".AppendAfter(@"\Simulators"));
			}

			try
			{				
				foreach (System.IO.DriveInfo driveInfo in detector.GetReadyRemovableDrives())
				{
					if (driveInfo.IsReady)
					{						
						availableSearchPaths.Add(driveInfo.Name);
					}
				}
			}
			catch (Exception ex)
			{
				ex.Log("Failed to check for removable drives.");
			}
			return availableSearchPaths;
		}

		#region Simulator Move To New Module
		/// <summary>
		/// Runs on the UI thread; the context and template are set before the window is shown.
		/// </summary>
		private void ShowWindow()
		{
			UI.Update(() =>
			{
				SetDetailsContext();
				SimulatorPickerWindow.Show();
				SimulatorPickerWindow.Visibility = Visibility.Visible;
			});
		}

		/// <summary>
		/// Hides instead of closing, so the window and its cached templates stay valid.
		/// </summary>
		private void CloseWindow()
		{
			UI.Update(() => SimulatorPickerWindow.Visibility = Visibility.Hidden);
		}

		/// <summary>
		/// FindResource throws when the key is absent, so DataTemplateFrontPanel must exist in the
		/// window's resources.
		/// </summary>
		private object FrontPanelSimulatorPickerTemplate { get { (frontPanelSimulatorPickerTemplate.IsNull()).If(() => frontPanelSimulatorPickerTemplate = SimulatorPickerWindow.FindResource(DataTemplateFrontPanel)); return frontPanelSimulatorPickerTemplate; } }		

		private object PCSimulatorTemplate { get { (pcSimulatorTemplate.IsNull()).If(() => pcSimulatorTemplate = SimulatorPickerWindow.FindResource(DataTemplatePC)); return pcSimulatorTemplate; } }
		

		private void SetDetailsContext()
		{
			// THE ORDER OF THIS IS IMPORTANT, OTHERWISE SIMULATOR PICKER WINDOW DATA CONTEXT WONT BE SET CORRECTLY!!!!
			if (!Device.FrontPanel)
			{
				// PC layout uses 350, front panel 400.
				SimulatorPickerWindow.Height = 350;
				SimulatorPickerTemplate = PCSimulatorTemplate;
			}
			else
			{
				SimulatorPickerWindow.Height = 400;
				SimulatorPickerTemplate = FrontPanelSimulatorPickerTemplate;
			}
			SimulatorPickerWindow.WindowStyle = WindowStyle.None;

			(SimulatorPickerWindow.DataContext.IsNull()).If(() =>
			{
				// Assigned only when no data context exists, so an existing one is left in place.
				SimulatorPickerWindow.DataContext = this;
			});
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Loads, validates and checks simulator file header integrity.
		/// </summary>
		/// <param name="file"></param>
		/// <returns>Indicates whether simulator file is valid or not</returns>
		private Boolean IsValidSimulatorFile(FileInfo file, Boolean isReleasedSimulator)
		{
			try
			{
				// Extensions match whatever their case; ".cms" files skip the header check entirely.
				switch (file.Extension.ToLowerInvariant())
				{
					// Demo starter files and ".set" files go through the header check; any other
					// extension and any exception give false.
					case FileExtensionSDDemoStarter:
					case FileExtensionSimFiles:
						return IsValidSimulatorFile(file.FullName, isReleasedSimulator);
					case FileExtensionCMSFiles:
						return true;
				}
			}
			catch
			{ }

			return false;
		}

		/// <summary>
		/// Loads, validates and checks simulator file header integrity.
		/// </summary>
		/// <param name="simulatorStream"></param>
		/// <returns>Indicates whether simulator file is valid or not</returns>
		private Boolean IsValidSimulatorFile(Stream simulatorStream, Boolean isReleasedSimulator)
		{
			try
			{
				// The header is read as MetFileType.SIM; a header that cannot be read gives false.
				MetFile simulatorFile = new MetFile(MetFileType.SIM);
				MetFileHeader header = simulatorFile.GetHeader(simulatorStream);

				// Released files must be valid and match the version of this class's assembly; the
				// other case only needs a valid header.
				if (isReleasedSimulator)
				{
					if (simulatorFile.IsValid(header) && simulatorFile.IsVersion(header, GetType().Assembly.GetName().Version))
					{
						return true;
					}
				}
				else
				{
					if (simulatorFile.IsValid(header))
					{
						return true;
					}
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Loads, validates and checks simulator file integrity.
		/// </summary>
		/// <param name="filePath">Full path name of the file</param>
		/// <returns>Indicates whether simulator file is valid or not</returns>
		private Boolean IsValidSimulatorFile(String filePath, Boolean isReleasedSimulator)
		{
			try
			{
				// The stream is opened read-only and disposed after the check; a file that cannot
				// be opened gives false.
				using (System.IO.FileStream simulatorStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
				{
					return IsValidSimulatorFile(simulatorStream, isReleasedSimulator);
				}
			}
			catch {}

			return false;
		}

		/// <summary>
		/// Returns true if the passed in FileInfo is already in the simulator files collection
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		private Boolean AlreadyContainsSimulator(FileInfo file)
		{
			// Compares full paths with exact string equality, so two paths differing only in case
			// both get listed.
			return availableSimulatorFiles.Any(simFile => simFile.Item2.FullName == file.FullName);
		}

		/// <summary>
		/// Nothing to load up front; the list is rebuilt on each read of AvailableSimulatorFiles.
		/// </summary>
		protected override void LoadData()
		{

		}
		#endregion
		#endregion

		/// <summary>
		/// Left empty, so the collected files, selected simulator and toggle state are kept.
		/// </summary>
		protected override void ClearData()
		{
		}
	}
}
