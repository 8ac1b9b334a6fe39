/*
 * Drives one shared details window from application commands. The constructor binds each command
 * to a handler. The handler picks a context (a slot's diagnostics channel, a channel, a relay
 * display, a BNC assignment or a measurement), points CurrentContext, MeasurementDisplay and the
 * child view models at it, picks a DataTemplate resource and shows the window. The More and Less
 * commands step DetailsTemplate between basic and expanded templates and set WindowState, which
 * also re-notifies WindowStateText. The window and every template are fetched on first use and
 * cached, so the template comparisons are between the same instances. The lastContext field tracks
 * which item carries the ActiveItem flag, so the highlight follows the context and is dropped when
 * the window is hidden.
 */
using Normevex.Client.Windows;
using Normevex.Core.CommunicationDevice;
using Normevex.Core.Client;
using Normevex.Core.Client.Display;
using Normevex.Core.Client.Helpers;

using Normevex.Core.Domain;

using Normevex.Core.TimeZone;
using System;

using System.Linq;

using System.Windows;



using Normevex.Core.Extensions;

namespace Normevex.Client.ViewModels
{
  /// <summary>
  /// TinyViewModel for the DetailsScreen
  /// </summary>
  public class DetailsScreenViewModel : ViewModel
  {
    /// <summary>
    /// The item last given ActiveItem = true. ActiveItemChanged clears its flag when the context
    /// moves to another item, and DetailsWindowIsVisibleChanged clears it when the window is
    /// hidden.
    /// </summary>
    private IActiveItem  lastContext;
    /// <summary>
    /// Handed to the HD and SD data start and end displays in ActiveItemChanged.
    /// </summary>
    private readonly ITimeZoneService timeZoneService;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="timeZoneService">Time Zone Service</param>
    public DetailsScreenViewModel(ITimeZoneService timeZoneService)
    {
      this.timeZoneService = timeZoneService;

      // Either branch routes the command parameter to ActiveItemChanged, so the FrontPanel flag
      // selects between identical bindings here.
      if (Device.FrontPanel)
      {
        UI.AddApplicationCommandBinding(NormevexCommands.ActiveItemChanged, (g, r) =>
        {
          ActiveItemChanged(r);
        });
      }
      else
      {
        UI.AddApplicationCommandBinding(NormevexCommands.ActiveItemChanged, (g, r) =>
        {
          ActiveItemChanged(r);
        });
      }

      // In every binding, r is the command parameter and becomes the handler's context; g is not
      // used.
      UI.AddApplicationCommandBinding(NormevexCommands.MeasurementItemChanged, (g, r) =>
      {
        MeasurementItemChanged(r);
      });

      UI.AddApplicationCommandBinding(NormevexCommands.MeasurementItemOpened, (g, r) =>
      {
        MeasurementItemOpened(r);
      });

      UI.AddApplicationCommandBinding(NormevexCommands.DetailsViewChangedMore, (g, r) =>
      {
        DetailsViewChangedMore(r);
      });

      UI.AddApplicationCommandBinding(NormevexCommands.DetailsViewChangedLess, (g, r) =>
      {
        DetailsViewChangedLess(r);
      });

      UI.AddApplicationCommandBinding(NormevexCommands.DetailsClosed, (g, r) =>
      {
        DetailsScreenClosed(r);
      });

      UI.AddApplicationCommandBinding(NormevexCommands.ResetHeldValues, (g, r) =>
      {
          ResetHeldValues(r);
      });
    }

      /// <summary>
      /// Expects a DetailsScreenViewModel whose CurrentContext is a ChannelDisplay. It wraps a
      /// ChannelReference to the display's parent channel, with a fresh Guid as its Id, in a
      /// one-record stream. It then sends the stream under Resource.ResetHeldValues to the slot
      /// number of the parent module on the active device. Any exception in this path is logged and
      /// not rethrown.
      /// </summary>
      public void ResetHeldValues(object context)
      {
          try
          {
              if(context is DetailsScreenViewModel && (context as DetailsScreenViewModel).CurrentContext.IsNotNull())
              {
                  var channelDisplay = (context as DetailsScreenViewModel).CurrentContext as ChannelDisplay;
                  var channelReference = new ChannelReference()
                  {
                      ChannelId = channelDisplay.Parent.Id,
                      Id = Guid.NewGuid()
                  };

                  // The record list holds exactly one item, the new ChannelReference, before it is
                  // turned into a stream.
                  var stream = new System.Collections.Generic.List<Normevex.Core.Model.Record>() { channelReference }.ToStream();
                  // Wait blocks the calling thread until the device call finishes, and a failed
                  // task surfaces here as an exception caught below.
                  DeviceSelector.Selector.ActiveDevice.SetStream(Resource.ResetHeldValues, stream, channelDisplay.Parent.Module.SlotNumber).Wait();
              }
          }
          catch (Exception ex)
          {
              ex.Log("Attemped Resource.ResetHeldValues failed.");
          }
      }
      public void DetailsScreenClosed(object context)
      {
          this.DetailsTemplate = this.ChannelsDetailsTemplate;
          this.WindowState = WindowState.Normal;
          this.DetailsWindow.Visibility = Visibility.Hidden;
          this.DetailsWindow.Hide();
          this.DetailsWindow.IsVisibleChanged -= this.DetailsWindowIsVisibleChanged;
      }

    /// <summary>
    /// Holds the last computed label; the getter returns it unchanged when WindowState is neither
    /// Maximized nor Normal, and it starts empty.
    /// </summary>
    private string windowStateText = string.Empty;
    private WindowState windowState;

    public WindowState WindowState
    {
      get
      {
        return this.windowState;
      }
      set
      {
        // WindowStateText is derived from this value, so it is notified by name after every
        // assignment.
        this.Set(ref this.windowState, value, () => WindowState);

        this.Notify("WindowStateText");
      }
    }
    /// <summary>
    /// Always maximizes, then steps the template one level up. Channels go to MultiVariable, and
    /// MultiVariable goes to MeasurementDetails only when CurrentContext is a MeasurementDisplay.
    /// MeasurementDetails goes back to MultiVariable. CMS, HD and SD go to their More templates,
    /// and the relay template stays as it is. The context argument is not read.
    /// </summary>
    public void DetailsViewChangedMore(object context)
    {
      this.WindowState = WindowState.Maximized;

      // Operator == on object compares references, which matches only because every template
      // getter returns its cached instance.
      if(DetailsTemplate == MultiVariableTemplate)
      {
        if ((CurrentContext.IsNotNull()) && (CurrentContext is MeasurementDisplay))
        {
            DetailsTemplate = MeasurementDetailsTemplate;
        }
      }
      else if (DetailsTemplate == ChannelsDetailsTemplate)
      {
        DetailsTemplate = MultiVariableTemplate;
      }
      else if (DetailsTemplate == MeasurementDetailsTemplate)
      {
        DetailsTemplate = MultiVariableTemplate;
      }
      else if (DetailsTemplate == CMSDetailsTemplate)
      {
        DetailsTemplate = CMSDetailsMoreTemplate;
      }
      else if (DetailsTemplate == HDDiskDetailsTemplate)
      {
        DetailsTemplate = DiskDetailsMoreTemplateHD;
      }
      else if (DetailsTemplate == SDDiskDetailsTemplate)
      {
        DetailsTemplate = DiskDetailsMoreTemplateSD;
      }
      else if (DetailsTemplate == RelaysTemplate)
      { }
      
    }

    /// <summary>
    /// Steps the template one level down and resets the window to Normal. Leaving
    /// MeasurementDetails is the exception: it goes to MultiVariable and stays Maximized. Example:
    /// MeasurementDetails, then Less gives MultiVariable (Maximized), then Less again gives
    /// ChannelDetails (Normal).
    /// </summary>
    public void DetailsViewChangedLess(object context)
    {
      var windowState = WindowState.Normal;

      if (DetailsTemplate == MeasurementDetailsTemplate)
      {
        windowState = WindowState.Maximized;
        DetailsTemplate = MultiVariableTemplate;
      }
      else if (DetailsTemplate == MultiVariableTemplate)
      {
        DetailsTemplate = ChannelsDetailsTemplate;
      }
      else if (DetailsTemplate == CMSDetailsMoreTemplate)
      {
        DetailsTemplate = CMSDetailsTemplate;
      }
      else if (DetailsTemplate == DiskDetailsMoreTemplateHD)
      {
        DetailsTemplate = HDDiskDetailsTemplate;
      }
      else if (DetailsTemplate == DiskDetailsMoreTemplateSD)
      {
        DetailsTemplate = SDDiskDetailsTemplate;
      }
      else if (DetailsTemplate == HDDiskDetailsTemplate)
      {
        // Assigning the same HD template is a no-op in the DetailsTemplate setter, so only the
        // window state changes.
        DetailsTemplate = HDDiskDetailsTemplate;
      }

      // Assigned last so both the template and the chosen state are in place for each path.
      WindowState = windowState;
    }

    /// <summary>
    /// Translated label for the full-screen toggle, keyed on WindowState: Maximized gives the
    /// disable text and Normal gives the enable text.
    /// </summary>
    public string WindowStateText
    {
      get
      {
        if (WindowState == WindowState.Maximized)
        {
          windowStateText = "DisableFullScreenViewState".Translate();
        }
        else if (WindowState == WindowState.Normal)
        {
          windowStateText = "EnableFullScreenViewState".Translate();
        }

        return windowStateText;
      }
    }

    /// <summary>
    /// Acts only on Measurement contexts. Assigning MeasurementDisplay clears MeasurementSelected
    /// on the previous display through the property setter.
    /// </summary>
    private void MeasurementItemChanged(object context)
    {
      if (context is Measurement)
      {
        this.MeasurementDisplay = (context as Measurement).MeasurementDisplay;
        this.MeasurementDisplay.MeasurementSelected = true;
      }
    }

    /// <summary>
    /// Acts only on Measurement contexts and otherwise does nothing.
    /// </summary>
    private void MeasurementItemOpened(object context)
    {
      if (context is Measurement)
      {
        this.SetMeasurementFullScreen(context);
      }
    }

    /// <summary>
    /// Points MeasurementDisplay, the channel details' MeasurementContext and CurrentContext at the
    /// measurement's display, then makes this view model the window's DataContext if it has none.
    /// It neither changes DetailsTemplate nor shows the window.
    /// </summary>
    private void SetMeasurementFullScreen(object context)
    {
      this.MeasurementDisplay = (context as Measurement).MeasurementDisplay;
      this.MeasurementDisplay.MeasurementSelected = true;

      this.ChannelDetailsViewModel.MeasurementContext =  context as Measurement;
      this.MeasurementDisplay = (context as Measurement).MeasurementDisplay;
      this.CurrentContext = (context as Measurement).MeasurementDisplay;

      SetDetailsContext(this);
    }

    /// <summary>
    /// Dispatches on the shape of the context. An object[] whose first item is a Slot and last is a
    /// string opens a diagnostics screen keyed by that string. A Channel, RelayDisplay or
    /// BNCAssignment opens its own template. Any other value only reaches the ActiveItem step.
    /// Every failure, such as a missing measurement index, is logged, and the rest of the handler
    /// is skipped.
    /// </summary>
    private void ActiveItemChanged(object context)
    {
      try
      {
        // An empty array makes First throw, which lands in the catch block. A one-element array
        // fails the check because its last item is the Slot, not a string.
        if (context is object[] &&
          (context as object[]).First() is Slot &&
          (context as object[]).Last() is string)
        {
          var slotContext = (context as object[]).First() as Slot;
          var screenType = (context as object[]).Last() as string;

          this.SlotViewModel = slotContext;
          // Sets CurrentContext and the channel details context as a side effect. When the slot
          // has no diagnostics channel, nothing else in this branch runs.
          var diagnosticsChannel = this.SetDiagnosticsChannelView(slotContext);

          if (diagnosticsChannel.IsNotNull())
          {
            // Screen types other than the three keys below skip configuration but still set the
            // DataContext and show the window with the current template.
            if (screenType == "CMS_INDICATOR")
            {
              this.DetailsTemplate = this.CMSDetailsTemplate;
              // The CMS average level becomes the primary measurement with a 0 to 100 scale.
              var primaryMeasurement = SetPrimaryMeasurement(diagnosticsChannel,
                DiagnosticsDataType.CMSAverageLevel, 0f, 100f, "0.##");

              // Called after SetPrimaryMeasurement because it deactivates every measurement not
              // flagged IsPrimary, so the new primary must already carry the flag to stay active.
              SetMoreScreenMeasurements(diagnosticsChannel, screenType);

              // First throws if the channel has no measurement with this index, aborting the
              // branch.
              var cmsAlarmStatusMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.CMSAlarmStatus);
              // The CMS alarm-status display is attached to the primary display as its
              // MaximumMeasurement and formatted the same way.
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement = cmsAlarmStatusMeasurement.MeasurementDisplay;
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
              primaryMeasurement.MeasurementDisplay.DisplayStringFormat = "0.##";
              primaryMeasurement.MeasurementDisplay.UseActiveRecord = true;
              this.MeasurementDisplay = primaryMeasurement.MeasurementDisplay;
            }
            else if (screenType == "HD_INDICATOR")
            {
              // HD usage becomes the primary measurement with a 0 to 1000 scale. The alarm status
              // attached to it comes from the shared disk alarm index.
              this.DetailsTemplate = this.HDDiskDetailsTemplate;
              var primaryMeasurement = SetPrimaryMeasurement(diagnosticsChannel,
                DiagnosticsDataType.HDUsage, 0f, 1000f, "0.##");

              var hdAlarmStatusMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.DiskAlarmStatus);
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement = hdAlarmStatusMeasurement.MeasurementDisplay;
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
              primaryMeasurement.MeasurementDisplay.UseActiveRecord = true;

              SetMoreScreenMeasurements(diagnosticsChannel, screenType);
              this.MeasurementDisplay = primaryMeasurement.MeasurementDisplay;
              // measurementDisplay is the same object as the primary display just assigned, so
              // writing the field needs no further notification.
              this.measurementDisplay.DisplayStringFormat = "0.##";

              // The data start and end displays both receive the time zone service. The end
              // display becomes DiskDataRange and the start display becomes ArchiveRange.
              var hdDataStartMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.HDDataStart);
              hdDataStartMeasurement.MeasurementDisplay.TimeZoneService = this.timeZoneService;

              var hdDataEndMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.HDDataEnd);
              hdDataEndMeasurement.MeasurementDisplay.TimeZoneService = this.timeZoneService;

              var hdCapacity = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.HDCapacity);
              // Capacity is shown in gigabytes with two optional decimals and is read through the
              // active record.
              hdCapacity.MeasurementDisplay.DisplayUnit = CoreConfigurationHelper.GetUnit(Unit.GigabytesId);
              hdCapacity.MeasurementDisplay.UseActiveRecord = true;
              hdCapacity.MeasurementDisplay.DisplayStringFormat ="0.##";

              this.DiskDataRange = hdDataEndMeasurement.MeasurementDisplay;
              this.ArchiveRange = hdDataStartMeasurement.MeasurementDisplay;
              this.DiskCapacity = hdCapacity.MeasurementDisplay;
              this.DiskCapacity.UseActiveRecord = true;
            }
            else if (screenType == "SD_INDICATOR")
            {
              // Same pattern as HD with SD indexes, but only the data end display is set.
              // ArchiveRange is left with whatever value it already holds.
              this.DetailsTemplate = this.SDDiskDetailsTemplate;
              var primaryMeasurement = SetPrimaryMeasurement(diagnosticsChannel,
                DiagnosticsDataType.SDUsage, 0f, 1000f, "0.##");

              var sdAlarmStatusMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.DiskAlarmStatus);
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement = sdAlarmStatusMeasurement.MeasurementDisplay;
              primaryMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
              primaryMeasurement.MeasurementDisplay.UseActiveRecord = true;

              SetMoreScreenMeasurements(diagnosticsChannel, screenType);
              this.MeasurementDisplay = primaryMeasurement.MeasurementDisplay;

              var sdDataEndMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.SDDataEnd);
              sdDataEndMeasurement.MeasurementDisplay.TimeZoneService = this.timeZoneService;
              this.DiskDataRange = sdDataEndMeasurement.MeasurementDisplay;

              var sdCapacity = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.SDCapacity);
              sdCapacity.MeasurementDisplay.DisplayUnit = CoreConfigurationHelper.GetUnit(Unit.GigabytesId);
              sdCapacity.MeasurementDisplay.DisplayStringFormat = "0.##";
              sdCapacity.MeasurementDisplay.UseActiveRecord = true;
              this.DiskCapacity = sdCapacity.MeasurementDisplay;
            }

            // Makes this view model the DataContext only if the window has none yet, then shows
            // the window or, if it is already visible, resets it to Normal.
            this.SetDetailsContext(this);
            this.ShowDetailsWindow();
          }
        }
        else if (context is Channel)
        {
          // The channel's primary measurement display becomes MeasurementDisplay, and the
          // channel's own display becomes CurrentContext.
          this.ChannelDetailsViewModel.ChannelContext = context as Channel;
          this.MeasurementDisplay = this.ChannelDetailsViewModel.ChannelContext.PrimaryMeasurement.MeasurementDisplay;
          this.CurrentContext = (context as Channel).ChannelDisplay;
          
          DetailsTemplate = ChannelsDetailsTemplate;
          this.SetDetailsContext(this);
          this.ShowDetailsWindow();
        }
        else if (context is RelayDisplay)
        {
          // The relay display serves both as the relay details context and as CurrentContext.
          this.RelayDetailsViewModel.RelaysContext = context as RelayDisplay;
          this.CurrentContext = context as RelayDisplay;
          
          DetailsTemplate = RelaysTemplate;
          this.SetDetailsContext(this);
          this.ShowDetailsWindow();
        }
        else if (context is BNCAssignment)
        {
          // The assignment's channel feeds the channel details view, while the assignment itself
          // is the active item.
          this.ChannelDetailsViewModel.ChannelContext = (context as BNCAssignment).Assignment;
          this.CurrentContext = context as BNCAssignment;

          DetailsTemplate = BNCTemplate;
          this.SetDetailsContext(this);
          this.ShowDetailsWindow();
        }

        // Moves the ActiveItem flag when the context changed. Example: after channel A, opening
        // relay R sets R.ActiveItem true and A.ActiveItem false, and lastContext becomes R.
        if (this.lastContext != this.CurrentContext)
        {
          this.CurrentContext.IsNotNull().If(() => this.CurrentContext.ActiveItem = true);
          this.lastContext.IsNotNull().If(() => this.lastContext.ActiveItem = false);
          this.lastContext = this.CurrentContext;
        }
      }
      catch (Exception ex)
      {
        ex.Log("DetailsScreenViewModel::ActiveItemChanged");
      }
    }

    /// <summary>
    /// Returns the first channel in the slot whose Name contains the diagnostics name id, or null
    /// if none matches. On a match it makes the channel current, hands it to the channel details
    /// view model and clears the channel's PrimaryMeasurement on the shared model object.
    /// </summary>
    private Channel SetDiagnosticsChannelView(Slot slotContext)
    {
      var diagnosticsChannel = slotContext.Channels.Values.FirstOrDefault(channel => channel.Name.Contains(Channel.DiagnosticsChannelNameId));

      if (diagnosticsChannel.IsNotNull())
      {
        this.CurrentContext = diagnosticsChannel.ChannelDisplay;
        this.ChannelDetailsViewModel.ChannelContext = diagnosticsChannel;
        this.ChannelDetailsViewModel.ChannelContext.PrimaryMeasurement = null;
      }

      return diagnosticsChannel;
    }

    /// <summary>
    /// Deactivates every measurement not flagged IsPrimary, then activates and formats the
    /// secondary set for the screen type. HD and SD get free space and allocation, and CMS gets its
    /// percent measurement. An unknown screen type only deactivates.
    /// </summary>
    private static void SetMoreScreenMeasurements(Channel diagnosticsChannel, string screenType)
    {
      foreach (var item in diagnosticsChannel.Measurements.Where(diagMeas => !diagMeas.IsPrimary))
      {
        item.IsActive = false;
      }

      switch (screenType)
      {
        case "HD_INDICATOR":
          // Both scale bounds are passed as 0, so Minimum and Maximum of the free-space
          // measurement become 0. The total-space display becomes its MaximumMeasurement, shown in
          // gigabytes.
          var hdFreeSpaceMeasurement = SetMoreScreenMeasurement(diagnosticsChannel, DiagnosticsDataType.HDFree,
            0f, 0f, CoreConfigurationHelper.GetUnit(Unit.GigabytesId), "0.##");

          var hdCapacityMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.HDTotalSpace);
          hdFreeSpaceMeasurement.MeasurementDisplay.MaximumMeasurement = hdCapacityMeasurement.MeasurementDisplay;
          hdFreeSpaceMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayUnit = CoreConfigurationHelper.GetUnit(Unit.GigabytesId);
          hdFreeSpaceMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
          hdFreeSpaceMeasurement.MeasurementDisplay.UseActiveRecord = true;
          hdFreeSpaceMeasurement.MeasurementDisplay.DisplayStringFormat = "0.##";

          // Allocation gets a 0 to 100 scale. A null unit leaves its display unit unchanged, and
          // its alarm status is attached as MaximumMeasurement.
          var hdAllocationSpaceMeasurement = SetMoreScreenMeasurement(diagnosticsChannel, DiagnosticsDataType.HDAllocation,
            0f, 100f, null, "0.##");

          var hdAlarmStatus = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.HDAlarmStatus);
          hdAllocationSpaceMeasurement.MeasurementDisplay.MaximumMeasurement = hdAlarmStatus.MeasurementDisplay;
          hdAllocationSpaceMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
          hdAllocationSpaceMeasurement.MeasurementDisplay.UseActiveRecord = true;

          break;

        case "SD_INDICATOR":
          // Mirrors the HD case with SD indexes.
          var sdMeasurement = SetMoreScreenMeasurement(diagnosticsChannel, DiagnosticsDataType.SDFree,
           0f, 0f, CoreConfigurationHelper.GetUnit(Unit.GigabytesId), "0.##");

          var sdCapacity = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.SDTotalSpace);
          sdMeasurement.MeasurementDisplay.MaximumMeasurement = sdCapacity.MeasurementDisplay;
          sdMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayUnit = CoreConfigurationHelper.GetUnit(Unit.GigabytesId);
          sdMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
          sdMeasurement.MeasurementDisplay.UseActiveRecord = true;
          sdMeasurement.MeasurementDisplay.DisplayStringFormat = "0.##";

          var sdAllocationSpaceMeasurement = SetMoreScreenMeasurement(diagnosticsChannel, DiagnosticsDataType.SDAllocation,
            0f, 100f, null, "0.##");

          var sdAlarmStatus = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.SDAlarmStatus);
          sdAllocationSpaceMeasurement.MeasurementDisplay.MaximumMeasurement = sdAlarmStatus.MeasurementDisplay;
          sdAllocationSpaceMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
          sdAllocationSpaceMeasurement.MeasurementDisplay.UseActiveRecord = true;
          sdAllocationSpaceMeasurement.MeasurementDisplay.DisplayStringFormat ="0.##";

          break;

        case "CMS_INDICATOR":
          // The CMS percent measurement gets a 0 to 100 scale, with its alarm-status display
          // attached as MaximumMeasurement.
          var cmsPercentLoggerMeasurement = SetMoreScreenMeasurement(diagnosticsChannel, DiagnosticsDataType.CMSPercent,
              0f, 100f, null, "0.##");

          var cmsMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)DiagnosticsDataType.CMSPercentAlarmStatus);
          cmsPercentLoggerMeasurement.MeasurementDisplay.MaximumMeasurement = cmsMeasurement.MeasurementDisplay;
          cmsPercentLoggerMeasurement.MeasurementDisplay.MaximumMeasurement.DisplayStringFormat = "0.##";
          cmsPercentLoggerMeasurement.MeasurementDisplay.UseActiveRecord = true;
          cmsPercentLoggerMeasurement.MeasurementDisplay.DisplayStringFormat = "0.##";
          break;
      }
    }

    /// <summary>
    /// Finds the measurement whose Index equals the enum value cast to int, throwing if there is
    /// none. It clears IsPrimary on every measurement, then marks this one primary and active. It
    /// applies only the scale bounds that were supplied, sets a linear sub-unit and display format,
    /// and reads through the active record. Example: HDUsage with 0 and 1000 sets Minimum 0 and
    /// Maximum 1000.
    /// </summary>
    private static Measurement SetPrimaryMeasurement(Channel diagnosticsChannel,
                                                   DiagnosticsDataType primaryMeasurementId,
                                                   float? scaleMinimum = null,
                                                   float? scaleMaximum = null,
                                                   string displayStringFormat = "0.##")
    {
      var primaryMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)primaryMeasurementId);

      diagnosticsChannel.Measurements.Each(item => item.IsPrimary = false);
      primaryMeasurement.IsPrimary = true;
      primaryMeasurement.IsActive = true;

      // A null bound leaves the measurement's existing value in place.
      if (scaleMaximum.IsNotNull())
      {
        primaryMeasurement.Maximum = (float)scaleMaximum;
      }

      if (scaleMinimum.IsNotNull())
      {
        primaryMeasurement.Minimum = (float)scaleMinimum;
      }

      primaryMeasurement.SubUnit = SubUnits.Linear;

      primaryMeasurement.MeasurementDisplay.DisplayStringFormat = displayStringFormat;
      primaryMeasurement.MeasurementDisplay.UseActiveRecord = true;

      return primaryMeasurement;
    }

    /// <summary>
    /// Like SetPrimaryMeasurement but leaves IsPrimary and UseActiveRecord to the caller. A null
    /// display unit keeps the current unit.
    /// </summary>
    private static Measurement SetMoreScreenMeasurement(Channel diagnosticsChannel,
                                                     DiagnosticsDataType secondaryMeasurementId,
                                                     float? scaleMinimum = null,
                                                     float? scaleMaximum = null,
                                                     Unit displayUnit = null,
                                                     string dynamicStringFormat = "0.##")
    {
      var secondaryMeasurement = diagnosticsChannel.Measurements.First(item => item.Index == (int)secondaryMeasurementId);
      secondaryMeasurement.IsActive = true;

      if (displayUnit.IsNotNull())
      {
        secondaryMeasurement.MeasurementDisplay.DisplayUnit = displayUnit;
      }

      if (scaleMaximum.IsNotNull())
      {
        secondaryMeasurement.Maximum = (float)scaleMaximum;
      }

      if (scaleMinimum.IsNotNull())
      {
        secondaryMeasurement.Minimum = (float)scaleMinimum;
      }

      secondaryMeasurement.SubUnit = SubUnits.Linear;
      secondaryMeasurement.MeasurementDisplay.DisplayStringFormat = dynamicStringFormat;

      return secondaryMeasurement;
    }

    private IActiveItem currentContext;

    /// <summary>
    /// Notifies on every assignment, even of the same item.
    /// </summary>
    public IActiveItem CurrentContext
    {
      get
      {
        return this.currentContext;
      }

      set
      {
        this.currentContext = value;
        this.Notify("CurrentContext");
      }
    }

    private MeasurementDisplay measurementDisplay;

    /// <summary>
    /// The setter moves the MeasurementSelected flag from the previous display to the new one
    /// before notifying.
    /// </summary>
    public MeasurementDisplay MeasurementDisplay
    {
      get
      {
        return this.measurementDisplay;
      }

      set
      {
        this.measurementDisplay.IsNotNull().If(() => this.measurementDisplay.MeasurementSelected = false);
        this.measurementDisplay = value;
        this.measurementDisplay.MeasurementSelected = true;
        this.Notify("MeasurementDisplay");
      }
    }
    private Slot slot;

    /// <summary>
    /// Set from the Slot of a diagnostics request in ActiveItemChanged.
    /// </summary>
    public Slot SlotViewModel
    {
      get
      {
        return this.slot;
      }

      set
      {
        this.slot = value;
        this.Notify("SlotViewModel");
      }
    }

    private MeasurementDisplay archiveRange;

    /// <summary>
    /// Holds the HD data start display; only the HD branch assigns it.
    /// </summary>
    public MeasurementDisplay ArchiveRange
    {
      get
      {
        return this.archiveRange;
      }

      set
      {
        this.archiveRange = value;
        this.Notify("ArchiveRange");
      }
    }

    private MeasurementDisplay diskCapacity;

    /// <summary>
    /// Capacity display of the disk shown by the last HD or SD request.
    /// </summary>
    public MeasurementDisplay DiskCapacity
    {
      get
      {
        return this.diskCapacity;
      }

      set
      {
        this.diskCapacity = value;
        this.Notify("DiskCapacity");
      }
    }

    private MeasurementDisplay diskDataRange;

    /// <summary>
    /// Data end display of the disk shown by the last HD or SD request.
    /// </summary>
    public MeasurementDisplay DiskDataRange
    {
      get
      {
        return this.diskDataRange;
      }

      set
      {
        this.diskDataRange = value;
        this.Notify("DiskDataRange");
      }
    }

    private Range<DateTime> sdDataRange;    
    public Range<DateTime> SDDataRange
    {
      get
      {
        return this.sdDataRange;
      }

      set
      {
        this.sdDataRange = value;
        this.Notify("SDDataRange");
      }
    }

    private ChannelDetailsViewModel channelDetailsViewModel;

    /// <summary>
    /// Created on first read if absent. That creation raises no notification; only the setter
    /// notifies.
    /// </summary>
    public ChannelDetailsViewModel ChannelDetailsViewModel
    {
      get
      {
        if (this.channelDetailsViewModel.IsNull())
        {
          this.channelDetailsViewModel = new ChannelDetailsViewModel();
        }

        return this.channelDetailsViewModel;
      }

      set
      {
        this.channelDetailsViewModel = value;
        this.Notify("ChannelDetailsViewModel");
      }
    }

    private RelayDetailsViewModel relayDetailsViewModel;

    /// <summary>
    /// Created on first read if absent, like ChannelDetailsViewModel, and filled with the relay
    /// context by ActiveItemChanged.
    /// </summary>
    public RelayDetailsViewModel RelayDetailsViewModel
    {
      get
      {
        if (this.relayDetailsViewModel.IsNull())
        {
          this.relayDetailsViewModel = new RelayDetailsViewModel();
        }

        return this.relayDetailsViewModel;
      }

      set
      {
        this.relayDetailsViewModel = value;
        this.Notify("RelayDetailsViewModel");
      }
    }

    private object detailsTemplate;

    /// <summary>
    /// Gets or sets the DataTemplate
    /// </summary>
    public Object DetailsTemplate
    {
      get
      {
        return this.detailsTemplate;
      }

      set
      {
        // Assigning a template equal to the current one raises no notification. The first
        // assignment always goes through because the field starts null.
        if (this.detailsTemplate.IsNull() || !value.Equals(this.detailsTemplate))
        {
          this.detailsTemplate = value;

          this.Notify("DetailsTemplate");
        }
      }
    }

    /// <summary>
    /// Only the first call takes effect, since later calls find a DataContext already set. Every
    /// caller passes this view model.
    /// </summary>
    private void SetDetailsContext(Object context)
    {
      this.DetailsWindow.DataContext.IsNull().If(() => this.DetailsWindow.DataContext = context);
    }
    private void ShowDetailsWindow()
    {
      // The handler is attached once, however often the window is shown, and closing detaches it.
      this.DetailsWindow.IsVisibleChanged -= this.DetailsWindowIsVisibleChanged;
      this.DetailsWindow.IsVisibleChanged += this.DetailsWindowIsVisibleChanged;

      // If the window is already visible, it is not shown again and only drops back to Normal
      // size.
      if (this.DetailsWindow.Visibility == Visibility.Hidden || this.DetailsWindow.Visibility == Visibility.Collapsed)
      {
        this.DetailsWindow.Show();
        this.DetailsWindow.Visibility = Visibility.Visible;
      }
      else
      {
        this.WindowState = WindowState.Normal;
      }
    }

    /// <summary>
    /// Clears ActiveItem on lastContext when the window becomes invisible through
    /// Visibility.Hidden, which is how DetailsScreenClosed hides it.
    /// </summary>
    private void DetailsWindowIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      if (e.NewValue.Equals(false) && this.DetailsWindow.Visibility == Visibility.Hidden)
      {
        this.lastContext.IsNotNull().If(() => this.lastContext.ActiveItem = false);
      }
    }

    private DetailsScreen window;

    /// <summary>
    /// Fetches the DetailsScreen window from UI on first use and caches it, so every template
    /// lookup and show/hide acts on one instance.
    /// </summary>
    private Window DetailsWindow
    {
      get
      {
        this.window.IsNull().If(() => this.window = UI.GetWindow<DetailsScreen>());

        return this.window;
      }
    }

    private object bncTemplate;

    /// <summary>
    /// Each template getter looks up its resource key in the window's resources once and caches the
    /// result. FindResource throws if the key is absent.
    /// </summary>
    private object BNCTemplate
    {
      get
      {
        this.bncTemplate.IsNull().If(() => this.bncTemplate = this.DetailsWindow.FindResource("BNCDetails"));

        return this.bncTemplate;
      }
    }

    private object relaysTemplate;

    /// <summary>
    /// Template for RelayDisplay contexts.
    /// </summary>
    private object RelaysTemplate
    {
      get
      {
        this.relaysTemplate.IsNull().If(() => this.relaysTemplate = this.DetailsWindow.FindResource("RelayDetails"));

        return this.relaysTemplate;
      }
    }

    private object channelsTemplate;

    /// <summary>
    /// Basic channel template, also the reset target of DetailsScreenClosed.
    /// </summary>
    private object ChannelsDetailsTemplate
    {
      get
      {
        this.channelsTemplate.IsNull().If(() => this.channelsTemplate = this.DetailsWindow.FindResource("ChannelDetails"));

        return this.channelsTemplate;
      }
    }

    private object cMSDetailsTemplate;

    /// <summary>
    /// Basic CMS diagnostics template; More switches it to CMSDetailsMore.
    /// </summary>
    private object CMSDetailsTemplate
    {
      get
      {
        this.cMSDetailsTemplate.IsNull().If(() => this.cMSDetailsTemplate = this.DetailsWindow.FindResource("CMSDetails"));

        return this.cMSDetailsTemplate;
      }
    }

    private object diskDetailsTemplateHD;

    /// <summary>
    /// Basic HD diagnostics template; More switches it to DiskDetailsMoreHD.
    /// </summary>
    private object HDDiskDetailsTemplate
    {
      get
      {
        this.diskDetailsTemplateHD.IsNull().If(() => this.diskDetailsTemplateHD = this.DetailsWindow.FindResource("HDDiskDetails"));

        return this.diskDetailsTemplateHD;
      }
    }

    private object diskDetailsTemplateSD;

    /// <summary>
    /// Basic SD diagnostics template; More switches it to DiskDetailsMoreSD.
    /// </summary>
    private object SDDiskDetailsTemplate
    {
      get
      {
        this.diskDetailsTemplateSD.IsNull().If(() => this.diskDetailsTemplateSD = this.DetailsWindow.FindResource("SDDiskDetails"));

        return this.diskDetailsTemplateSD;
      }
    }

    private object measurementTemplate;

    /// <summary>
    /// Top level of the channel chain, reached only from MultiVariable while a MeasurementDisplay
    /// is current.
    /// </summary>
    private object MeasurementDetailsTemplate
    {
      get
      {
        this.measurementTemplate.IsNull().If(() => this.measurementTemplate = this.DetailsWindow.FindResource("MeasurementDetails"));

        return this.measurementTemplate;
      }
    }

    private object cmsDetailsMore;

    /// <summary>
    /// Expanded CMS template; Less returns to CMSDetails.
    /// </summary>
    private object CMSDetailsMoreTemplate
    {
      get
      {
        this.cmsDetailsMore.IsNull().If(() => this.cmsDetailsMore = this.DetailsWindow.FindResource("CMSDetailsMore"));

        return this.cmsDetailsMore;
      }
    }

    private object diskDetailsMoreHD;

    /// <summary>
    /// Expanded HD template; Less returns to HDDiskDetails.
    /// </summary>
    private object DiskDetailsMoreTemplateHD
    {
      get
      {
        this.diskDetailsMoreHD.IsNull().If(() => this.diskDetailsMoreHD = this.DetailsWindow.FindResource("DiskDetailsMoreHD"));

        return this.diskDetailsMoreHD;
      }
    }

    private object diskDetailsMoreSD;

    /// <summary>
    /// Expanded SD template; Less returns to SDDiskDetails.
    /// </summary>
    private object DiskDetailsMoreTemplateSD
    {
      get
      {
        this.diskDetailsMoreSD.IsNull().If(() => this.diskDetailsMoreSD = this.DetailsWindow.FindResource("DiskDetailsMoreSD"));

        return this.diskDetailsMoreSD;
      }
    }

    private object multiVariableTemplate;

    /// <summary>
    /// Middle level of the channel chain, between ChannelDetails and MeasurementDetails.
    /// </summary>
    private object MultiVariableTemplate
    {
      get
      {
        this.multiVariableTemplate.IsNull().If(() => this.multiVariableTemplate = this.DetailsWindow.FindResource("MultiVariableDetails"));

        return this.multiVariableTemplate;
      }
    }

    /// <summary>
    /// Nothing is loaded up front; all state is built by the command handlers.
    /// </summary>
    protected override void LoadData()
    {      
    }

    /// <summary>
    /// Nothing is cleared here; the cached window, templates and contexts persist across uses.
    /// </summary>
    protected override void ClearData()
    {
    }
  }
}
