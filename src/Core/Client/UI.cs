using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Normevex.Core.Extensions;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The meeting point of view models and windows: runs work on the UI thread, shows and closes
    /// dialogs, the busy indicator and messages, and carries the application's command handlers.
    /// Without a WPF application (services, tests) the work runs inline and nothing is shown.
    /// Its fields hold no WPF types, so that view models that call it load under Mono; the WPF
    /// types are touched only inside methods that run when an application exists.
    /// </summary>
    public static class UI
    {
        #region Fields
        private static readonly object locker = new object();

        /// <summary>
        /// Without a UI, work meant for the UI thread runs on the caller's thread, one piece at a
        /// time, as it would on the one UI thread.
        /// </summary>
        private static readonly object inlineLocker = new object();

        /// <summary>
        /// The window type registered for each dialog type.
        /// </summary>
        private static readonly Dictionary<Type, Type> dialogs = new Dictionary<Type, Type>();

        /// <summary>
        /// The command handlers (CommandHandler) and the windows they were applied to, kept as
        /// object so that no WPF type is named by a field.
        /// </summary>
        private static readonly List<object> commandHandlers = new List<object>();
        private static readonly List<WeakReference> boundWindows = new List<WeakReference>();

        private static readonly List<object> busyWindows = new List<object>();
        private static int busyCount;
        private static int waitCursorCount;
        private static bool wpfLoaded;
        private static bool mainWindowLoaded;
        private static object currentGrid;
        private static object currentGridItem;
        #endregion

        #region Events and properties
        /// <summary>
        /// Raised when the application shows another view, with the view model now shown.
        /// </summary>
        public static event Action<object> ApplicationViewChanged;

        /// <summary>
        /// Raised once, when the main window has loaded.
        /// </summary>
        public static event Action MainWindowLoaded;

        /// <summary>
        /// The notifier whose text the status bar shows; null until the UI has created one.
        /// </summary>
        public static Notifier Notifier { get; set; }

        /// <summary>
        /// True while at least one Busy is open.
        /// </summary>
        public static bool IsBusy
        {
            get { return busyCount > 0; }
        }

        /// <summary>
        /// The grid the user works in, set by the window that shows it.
        /// </summary>
        public static DataGrid CurrentGrid
        {
            get { return currentGrid as DataGrid; }
            set { currentGrid = value; }
        }

        /// <summary>
        /// The item the user selected in the current grid, or the one set by the window; null when
        /// there is none.
        /// </summary>
        public static object CurrentGridItem
        {
            get
            {
                if (currentGridItem != null || currentGrid == null) return currentGridItem;
                return SelectedGridItem();
            }
            set { currentGridItem = value; }
        }
        #endregion

        #region UI thread
        /// <summary>
        /// Runs the action on the UI thread and waits for it; inline when called on the UI thread
        /// or when there is no UI. An exception of the action is logged under the name and handed
        /// on to the caller.
        /// </summary>
        public static void Update(Action action, string name = "", DispatcherPriority priority = DispatcherPriority.Normal)
        {
            if (!HasUI())
            {
                lock (inlineLocker)
                {
                    Run(action, name);
                }
                return;
            }
            if (OnUIThread())
            {
                Run(action, name);
                return;
            }
            Invoke(() => Run(action, name), priority);
        }

        /// <summary>
        /// Update at the given priority, for the callers that give a priority and no name.
        /// </summary>
        public static void Update(Action action, DispatcherPriority priority)
        {
            Update(action, "", priority);
        }

        /// <summary>
        /// Queues the action on the UI thread and returns at once; inline when there is no UI.
        /// An exception of the action is logged.
        /// </summary>
        public static void BeginUpdate(Action action, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            if (!HasUI())
            {
                lock (inlineLocker)
                {
                    RunLogged(action, "BeginUpdate");
                }
                return;
            }
            BeginInvoke(() => RunLogged(action, "BeginUpdate"), priority);
        }

        /// <summary>
        /// Runs the action on the UI thread once the task has completed. A failed or canceled task
        /// skips the action and hands its failure on, so that OnException further down the chain
        /// sees it.
        /// </summary>
        public static Task UIUpdate(this Task task, Action action)
        {
            return task.ContinueWith(t =>
            {
                t.GetAwaiter().GetResult();
                Update(action, "UIUpdate");
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// Runs the action on the UI thread with the task's result once the task has completed. A
        /// failed or canceled task skips the action and hands its failure on.
        /// </summary>
        public static Task UIUpdate<T>(this Task<T> task, Action<T> action)
        {
            return task.ContinueWith(t =>
            {
                var result = t.GetAwaiter().GetResult();
                Update(() => action(result), "UIUpdate");
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// Runs the action when the task failed, after logging the failure. The task returned
        /// completes normally either way, so that the chain goes on.
        /// </summary>
        public static Task OnException(this Task task, Action action)
        {
            return task.ContinueWith(t =>
            {
                if (!t.IsFaulted) return;
                t.Exception.Flatten().Log("Task failed:");
                action();
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// Starts the function on a background task whose result is the function's result; an
        /// exception is logged under the name and leaves the task failed.
        /// </summary>
        public static Task<T> StartService<T>(this TaskFactory factory, Func<T> service, string name = "")
        {
            return factory.StartNew(() =>
            {
                try
                {
                    return service();
                }
                catch (Exception ex)
                {
                    ex.Log("Service " + name + " failed:");
                    throw;
                }
            });
        }

        /// <summary>
        /// Starts the action on a thread of its own, for work that runs as long as the program
        /// does; an exception is logged and leaves the task failed.
        /// </summary>
        public static Task StartLongRunning(this TaskFactory factory, Action action, string name = "")
        {
            return factory.StartNew(() => Run(action, name), TaskCreationOptions.LongRunning);
        }
        #endregion

        #region Busy
        /// <summary>
        /// Shows the busy indicator (and the wait cursor) until the returned object is given to
        /// NotBusy or disposed.
        /// </summary>
        public static IDisposable Busy(bool waitCursor = false)
        {
            var token = new BusyToken(waitCursor);
            lock (locker)
            {
                busyCount++;
                if (waitCursor) waitCursorCount++;
            }
            if (HasUI())
            {
                BeginUpdate(ShowBusy);
            }
            return token;
        }

        /// <summary>
        /// Runs the action on a background task behind the busy indicator; the indicator goes when
        /// the action ends, failed or not.
        /// </summary>
        public static Task Busy(Action action, bool waitCursor = false)
        {
            var busy = Busy(waitCursor);
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Run(action, "Busy");
                }
                finally
                {
                    NotBusy(busy, waitCursor);
                }
            });
        }

        /// <summary>
        /// Ends a Busy; the indicator goes when the last open Busy has ended.
        /// </summary>
        public static void NotBusy(IDisposable busy, bool waitCursor = false)
        {
            busy?.Dispose();
        }

        private static void EndBusy(BusyToken token)
        {
            bool last;
            lock (locker)
            {
                busyCount = Math.Max(0, busyCount - 1);
                if (token.WaitCursor) waitCursorCount = Math.Max(0, waitCursorCount - 1);
                last = busyCount == 0;
            }
            if (HasUI())
            {
                BeginUpdate(() => HideBusy(last));
            }
        }

        private static void ShowBusy()
        {
            lock (locker)
            {
                if (busyCount == 0) return;
                if (waitCursorCount > 0) Mouse.OverrideCursor = Cursors.Wait;
                if (busyWindows.Count > 0) return;
            }
            var window = new BusyViewer { Owner = MainWindow(), WindowStartupLocation = WindowStartupLocation.CenterOwner };
            if (window.Owner == null) window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            lock (locker)
            {
                busyWindows.Add(window);
            }
            window.Show();
        }

        private static void HideBusy(bool last)
        {
            List<object> windows;
            lock (locker)
            {
                if (waitCursorCount == 0) Mouse.OverrideCursor = null;
                if (!last || busyCount > 0) return;
                windows = busyWindows.ToList();
                busyWindows.Clear();
            }
            // A loop, not a lambda: a lambda that captures nothing would be cached in a field of
            // the compiler's closure class shared by all of UI, and a WPF-typed field there stops
            // UI from loading under Mono.
            foreach (var window in windows.OfType<Window>())
            {
                window.Close();
            }
        }

        /// <summary>
        /// One open Busy; disposing it more than once ends it once.
        /// </summary>
        private class BusyToken : IDisposable
        {
            private int disposed;

            public BusyToken(bool waitCursor)
            {
                WaitCursor = waitCursor;
            }

            public bool WaitCursor { get; private set; }

            public void Dispose()
            {
                if (System.Threading.Interlocked.Exchange(ref disposed, 1) == 0)
                {
                    EndBusy(this);
                }
            }
        }
        #endregion

        #region Dialogs and windows
        /// <summary>
        /// Registers the window type that ShowDialog and GetWindow make for the dialog type I.
        /// </summary>
        public static void RegisterDialog<I, T>() where T : I
        {
            lock (locker)
            {
                dialogs[typeof(I)] = typeof(T);
            }
        }

        /// <summary>
        /// Whether a window type was registered for the dialog type I.
        /// </summary>
        public static bool IsRegistered<I>()
        {
            lock (locker)
            {
                return dialogs.ContainsKey(typeof(I));
            }
        }

        /// <summary>
        /// Shows the dialog registered for I (or I itself when it is a window type) modally, with
        /// the data context, and returns the window (its DialogResult holds the result). By
        /// default the call waits until the dialog closes; with showAndContinue the dialog is
        /// queued and the call returns at once. An owned dialog is owned by the main window.
        /// Without a UI nothing is shown and the result is null.
        /// </summary>
        public static object ShowDialog<I>(object dataContext = null, bool showAndContinue = false, bool ownedByMainWindow = true)
        {
            if (!HasUI())
            {
                Log.AtWarning("No UI to show " + typeof(I).Name);
                return null;
            }
            object shown = null;
            Update(() => shown = MakeDialog(typeof(I), dataContext, ownedByMainWindow), "ShowDialog " + typeof(I).Name);
            if (showAndContinue)
            {
                BeginUpdate(() => ShowModal(shown));
            }
            else
            {
                Update(() => ShowModal(shown), "ShowDialog " + typeof(I).Name);
            }
            return shown;
        }

        /// <summary>
        /// Closes every open window of type I (the registered window type or any window that
        /// implements I). With a result, a window shown as a dialog gets it as its DialogResult.
        /// </summary>
        public static void CloseDialog<I>(bool? result = null)
        {
            if (!HasUI()) return;
            Update(() =>
            {
                foreach (var window in Windows().Where(w => w is I || w.GetType() == RegisteredType(typeof(I))).ToList())
                {
                    CloseWindow(window, result);
                }
            }, "CloseDialog " + typeof(I).Name);
        }

        /// <summary>
        /// The open window of type T (or of the type registered for T), or a new one; the data
        /// context is set when one is given. Null when there is no UI.
        /// </summary>
        public static T GetWindow<T>(object dataContext = null) where T : class
        {
            if (!HasUI()) return null;
            T found = null;
            Update(() =>
            {
                var type = RegisteredType(typeof(T));
                var window = Windows().FirstOrDefault(w => w.GetType() == type) ?? MakeWindow(typeof(T), null);
                if (dataContext != null)
                {
                    window.DataContext = dataContext;
                }
                found = window as T;
            }, "GetWindow " + typeof(T).Name);
            return found;
        }

        /// <summary>
        /// Asks for a file to open. The filter and title are string-table keys or display strings.
        /// The chosen path, or an empty string when the user cancels or there is no UI.
        /// </summary>
        public static string ShowOpenDialog(string filter, string title, bool restoreDirectory = false)
        {
            if (!HasUI()) return string.Empty;
            var file = string.Empty;
            Update(() =>
            {
                var dialog = new Microsoft.Win32.OpenFileDialog
                {
                    Filter = FileFilter(filter),
                    Title = title.Translate(),
                    CheckFileExists = true,
                    RestoreDirectory = restoreDirectory
                };
                if (ShowFileDialog(dialog)) file = dialog.FileName;
            }, "ShowOpenDialog");
            return file;
        }

        /// <summary>
        /// Asks for a file to save to, proposing the file name. The title and filter are
        /// string-table keys or display strings. The chosen path, or an empty string when the user
        /// cancels or there is no UI.
        /// </summary>
        public static string ShowSaveDialog(string title, string filter, bool restoreDirectory = false, string fileName = "")
        {
            if (!HasUI()) return string.Empty;
            var file = string.Empty;
            Update(() =>
            {
                var dialog = new Microsoft.Win32.SaveFileDialog
                {
                    Filter = FileFilter(filter),
                    Title = title.Translate(),
                    FileName = fileName ?? string.Empty,
                    OverwritePrompt = true,
                    RestoreDirectory = restoreDirectory
                };
                if (ShowFileDialog(dialog)) file = dialog.FileName;
            }, "ShowSaveDialog");
            return file;
        }

        /// <summary>
        /// The file dialog's filter for a string-table key or display string: a translation in the
        /// "Description (*.ext)|*.ext" form as it is; a plain text (such as "License files must be
        /// .lic format.") as the description of the extensions that it names, or of all files.
        /// </summary>
        public static string FileFilter(string filter)
        {
            var text = filter.Translate();
            if (text.IsNullOrEmpty() || text.Contains("|")) return text;
            var extensions = System.Text.RegularExpressions.Regex.Matches(text, @"(?<![\w.])\.\w+");
            var patterns = new List<string>();
            foreach (System.Text.RegularExpressions.Match extension in extensions)
            {
                patterns.Add("*" + extension.Value);
            }
            return text + "|" + (patterns.Count > 0 ? string.Join(";", patterns) : "*.*");
        }

        /// <summary>
        /// Shows the message (a string-table key or display string) in a message box and waits for
        /// the user; without a UI it is logged.
        /// </summary>
        public static void ShowMessage(string message, MessageBoxImage image = MessageBoxImage.Information)
        {
            var text = message.Translate();
            Log.AtInfo("Message: " + text);
            if (!HasUI()) return;
            Update(() =>
            {
                var owner = MainWindow();
                var caption = owner != null ? owner.Title : string.Empty;
                if (owner != null && owner.IsLoaded)
                {
                    MessageBox.Show(owner, text, caption, MessageBoxButton.OK, image);
                }
                else
                {
                    MessageBox.Show(text, caption, MessageBoxButton.OK, image);
                }
            }, "ShowMessage");
        }

        /// <summary>
        /// Shows the message (a string-table key or display string) for the given milliseconds,
        /// without waiting.
        /// </summary>
        public static void ShowMessage(int milliseconds, string message)
        {
            ShowMessage(milliseconds, string.Empty, message);
        }

        /// <summary>
        /// Shows the titled message (string-table keys or display strings) for the given
        /// milliseconds, without waiting; without a UI it is logged.
        /// </summary>
        public static void ShowMessage(int milliseconds, string title, string message)
        {
            var text = message.Translate();
            var caption = title.IsNullOrEmpty() ? string.Empty : title.Translate();
            Log.AtInfo("Message: " + caption.AppendAfter(caption.IsNullOrEmpty() ? "" : " ") + text);
            if (!HasUI()) return;
            BeginUpdate(() => ShowTimedMessage(milliseconds, caption, text));
        }
        #endregion

        #region Commands
        /// <summary>
        /// Adds a handler for the command to every window that applies the command bindings. The
        /// handler gets the id returned here and the command's parameter.
        /// </summary>
        public static Guid AddApplicationCommandBinding(RoutedCommand command, Action<Guid, object> executed)
        {
            return AddApplicationCommandBinding(command, executed, null);
        }

        /// <summary>
        /// Adds a handler for the command, with a can-execute handler that sets CanExecute on the
        /// event arguments, to every window that applies the command bindings.
        /// </summary>
        public static Guid AddApplicationCommandBinding(RoutedCommand command, Action<Guid, object> executed, Action<Guid, object, CanExecuteRoutedEventArgs> canExecute)
        {
            var handler = new CommandHandler(command, executed, canExecute);
            List<Window> windows;
            lock (locker)
            {
                commandHandlers.Add(handler);
                windows = boundWindows.Select(w => w.Target).OfType<Window>().ToList();
            }
            if (windows.Count > 0)
            {
                BeginUpdate(() => windows.Each(w => w.CommandBindings.Add(handler.Binding())));
            }
            return handler.Id;
        }

        /// <summary>
        /// Gives the window the command bindings of every handler added so far and of those added
        /// later. Raises MainWindowLoaded the first time it is given the main window.
        /// </summary>
        public static void ApplyCommandBindings(Window window)
        {
            List<CommandHandler> handlers;
            lock (locker)
            {
                boundWindows.RemoveAll(w => !w.IsAlive);
                if (!boundWindows.Any(w => w.Target == window))
                {
                    boundWindows.Add(new WeakReference(window));
                }
                handlers = commandHandlers.Cast<CommandHandler>().ToList();
            }
            foreach (var handler in handlers)
            {
                window.CommandBindings.Add(handler.Binding());
            }
            bool raise = false;
            lock (locker)
            {
                if (!mainWindowLoaded && MainWindow() == window)
                {
                    mainWindowLoaded = true;
                    raise = true;
                }
            }
            if (raise)
            {
                MainWindowLoaded?.Invoke();
            }
        }

        /// <summary>
        /// Runs every handler added for the command, with the parameter.
        /// </summary>
        public static void RaiseCommandHandlers(RoutedCommand command, object parameter = null)
        {
            List<CommandHandler> handlers;
            lock (locker)
            {
                handlers = commandHandlers.Cast<CommandHandler>().Where(h => h.Command == command).ToList();
            }
            handlers.Each(h => h.Executed(h.Id, parameter));
        }

        /// <summary>
        /// Raises ApplicationViewChanged; the application calls it when it shows another view.
        /// </summary>
        public static void OnApplicationViewChanged(object selected)
        {
            ApplicationViewChanged?.Invoke(selected);
        }

        /// <summary>
        /// A command handler added through AddApplicationCommandBinding.
        /// </summary>
        private class CommandHandler
        {
            public CommandHandler(RoutedCommand command, Action<Guid, object> executed, Action<Guid, object, CanExecuteRoutedEventArgs> canExecute)
            {
                Id = Guid.NewGuid();
                Command = command;
                Executed = executed;
                CanExecute = canExecute;
            }

            public Guid Id { get; private set; }

            public RoutedCommand Command { get; private set; }

            public Action<Guid, object> Executed { get; private set; }

            public Action<Guid, object, CanExecuteRoutedEventArgs> CanExecute { get; private set; }

            public CommandBinding Binding()
            {
                var binding = new CommandBinding(Command, (s, e) => Executed(Id, e.Parameter));
                binding.CanExecute += (s, e) =>
                {
                    if (CanExecute != null)
                    {
                        CanExecute(Id, s, e);
                    }
                    else
                    {
                        e.CanExecute = true;
                    }
                };
                return binding;
            }
        }
        #endregion

        #region Processes
        /// <summary>
        /// Brings to front another running process of the name that was started with the same
        /// argument (when its command line can be read). True when there is one and it was brought
        /// to front, so that this process can leave it the work.
        /// </summary>
        public static bool BringToFront(string arg, string processName)
        {
            try
            {
                var current = Process.GetCurrentProcess();
                foreach (var process in Process.GetProcessesByName(processName).Where(p => p.Id != current.Id))
                {
                    var commandLine = CommandLine(process);
                    if (commandLine != null && arg.IsNotNullOrEmpty() && !StartedWith(commandLine, arg))
                    {
                        continue;
                    }
                    var handle = process.MainWindowHandle;
                    if (handle == IntPtr.Zero) continue;
                    if (NativeMethods.IsIconic(handle))
                    {
                        NativeMethods.ShowWindow(handle, NativeMethods.SW_RESTORE);
                    }
                    if (NativeMethods.SetForegroundWindow(handle))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log("BringToFront " + processName + " failed:");
            }
            return false;
        }

        /// <summary>
        /// Whether the command line (the program, then its arguments) names arg, regardless of
        /// case, as its first argument after the program: the application it was started as, not
        /// an option or value further on.
        /// </summary>
        public static bool StartedWith(string commandLine, string arg)
        {
            var blanks = new[] { ' ', '\t' };
            var line = commandLine.Trim();
            // A quoted program ends at its closing quote, any other at the first blank.
            var programEnd = line.StartsWith("\"", StringComparison.Ordinal) ? line.IndexOf('"', 1) + 1 : line.IndexOfAny(blanks);
            if (programEnd <= 0) return false;
            var first = line.Substring(programEnd).TrimStart().Split(blanks)[0].Trim('"');
            return string.Equals(first, arg, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The process's command line, or null when it cannot be read.
        /// </summary>
        private static string CommandLine(Process process)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
                {
                    foreach (ManagementObject item in searcher.Get())
                    {
                        return item["CommandLine"] as string;
                    }
                }
            }
            catch (Exception)
            {
                // No WMI here: the name alone decides.
            }
            return null;
        }

        private static class NativeMethods
        {
            public const int SW_RESTORE = 9;

            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            public static extern bool SetForegroundWindow(IntPtr hWnd);

            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

            [DllImport("user32.dll")]
            [return: MarshalAs(UnmanagedType.Bool)]
            public static extern bool IsIconic(IntPtr hWnd);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// True when a WPF application runs whose dispatcher takes work. WPF is looked at only
        /// once its assembly is loaded, and only from methods of their own, so that no WPF member
        /// is compiled where there is no WPF (under Mono, whose WindowsBase lacks most of it).
        /// </summary>
        private static bool HasUI()
        {
            return IsWpfLoaded && DispatcherRuns();
        }

        /// <summary>
        /// Whether WPF's assemblies are loaded in this program; only then may a WPF type be
        /// touched (never under Mono).
        /// </summary>
        public static bool IsWpfLoaded
        {
            get
            {
                if (!wpfLoaded)
                {
                    wpfLoaded = AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "PresentationFramework");
                }
                return wpfLoaded;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DispatcherRuns()
        {
            var dispatcher = ApplicationDispatcher();
            return dispatcher != null && !dispatcher.HasShutdownStarted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool OnUIThread()
        {
            return ApplicationDispatcher().CheckAccess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Invoke(Action action, DispatcherPriority priority)
        {
            ApplicationDispatcher().Invoke(action, priority);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BeginInvoke(Action action, DispatcherPriority priority)
        {
            ApplicationDispatcher().BeginInvoke(action, priority);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher ApplicationDispatcher()
        {
            var application = Application.Current;
            return application == null ? null : application.Dispatcher;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Window MainWindow()
        {
            var application = Application.Current;
            return application == null ? null : application.MainWindow;
        }

        private static IEnumerable<Window> Windows()
        {
            var application = Application.Current;
            return application == null ? Enumerable.Empty<Window>() : application.Windows.Cast<Window>().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object SelectedGridItem()
        {
            object item = null;
            Update(() =>
            {
                var grid = CurrentGrid;
                if (grid != null)
                {
                    item = grid.SelectedItem ?? grid.CurrentItem;
                    if (item == CollectionView.NewItemPlaceholder) item = null;
                }
            }, "CurrentGridItem");
            return item;
        }

        private static Type RegisteredType(Type type)
        {
            lock (locker)
            {
                Type registered;
                return dialogs.TryGetValue(type, out registered) ? registered : type;
            }
        }

        private static Window MakeWindow(Type type, object dataContext)
        {
            var windowType = RegisteredType(type);
            if (!typeof(Window).IsAssignableFrom(windowType) || windowType.IsAbstract)
            {
                throw new InvalidOperationException("No window is registered for " + type.FullName + ": call UI.RegisterDialog first.");
            }
            var window = (Window)Activator.CreateInstance(windowType);
            if (dataContext != null)
            {
                window.DataContext = dataContext;
            }
            return window;
        }

        private static object MakeDialog(Type type, object dataContext, bool ownedByMainWindow)
        {
            var window = MakeWindow(type, dataContext);
            if (ownedByMainWindow)
            {
                var owner = MainWindow();
                if (owner != null && owner != window && owner.IsLoaded)
                {
                    window.Owner = owner;
                }
            }
            return window;
        }

        private static void ShowModal(object window)
        {
            ((Window)window).ShowDialog();
        }

        private static void CloseWindow(Window window, bool? result)
        {
            if (result.HasValue)
            {
                try
                {
                    // Setting the result closes a window shown by ShowDialog.
                    window.DialogResult = result;
                    return;
                }
                catch (InvalidOperationException)
                {
                    // Shown without ShowDialog: it takes no result and is closed plainly.
                }
            }
            window.Close();
        }

        private static bool ShowFileDialog(Microsoft.Win32.CommonDialog dialog)
        {
            var owner = MainWindow();
            var shown = owner != null && owner.IsLoaded ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            return shown == true;
        }

        private static void ShowTimedMessage(int milliseconds, string caption, string text)
        {
            var owner = MainWindow();
            var window = new Window
            {
                Title = caption,
                Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(24), FontSize = 18 },
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStyle = caption.IsNullOrEmpty() ? WindowStyle.None : WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                Topmost = true,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            if (owner != null && owner.IsLoaded)
            {
                window.Owner = owner;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(Math.Max(0, milliseconds)) };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                window.Close();
            };
            window.Closed += (s, e) => timer.Stop();
            window.Show();
            timer.Start();
        }

        private static void Run(Action action, string name)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ex.Log("UI action " + name + " failed:");
                throw;
            }
        }

        private static void RunLogged(Action action, string name)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ex.Log("UI action " + name + " failed:");
            }
        }
        #endregion
    }
}
