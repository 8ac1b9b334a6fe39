/*
 * Keeps a module's settings in step with the template chosen for it in the simulator setup grid. A
 * change handler, registered at construction, reacts only to edits of TemplateId. It removes from
 * the simulator store the module in the same slot, together with its branch. It then sets the
 * module's TypeId and BNC support to match the new template.
 */
using System.ComponentModel;
using System.Linq;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.Modules
{
	public class ModuleInfoSetupModel : ViewModel<ModuleInformation>
	{
		/// <summary>
		/// The base receives a predicate that admits only records whose Number is above zero.
		/// </summary>
		public ModuleInfoSetupModel(string name, IStore simulatorStore) 
			: base (name, simulatorStore, false, null, r => r.Number > 0)
		{
			RegisterChangeHandler(typeof(ModuleInformation), UpdateRackModuleOnTemplateIdChange);
		}

		private bool UpdateRackModuleOnTemplateIdChange(Record record, PropertyChangedEventArgs args)
		{
			if (args.PropertyName == "TemplateId")
			{
				var info = record as ModuleInformation;

				// Delete module and measurements from simulator store
				var module = store.All(new Module()).Where(r => r.SlotNumber == info.Number).FirstOrDefault();
				if (module.IsNotNull())
				{
					var branch = store.RetrieveBranch(module);
					store.DeleteMany(branch);

					// Each Measurement in the deleted branch also has a SimulatorMeasurement with
					// the same Id, and that record is deleted too.
					store.DeleteMany(branch.Where(r => r is Measurement).Select(r => new SimulatorMeasurement { Id = r.Id }).ToList());
				}				

				// The empty template sets only TypeId and leaves BNCSupported as it was; a
				// template that matches none of these four leaves both unchanged.
				if (info.TemplateId == ConfigurationRetrieve.UMM_MODULE_TEMPLATE_ID)
				{
					info.TypeId = ConfigurationRetrieve.UMM_TYPE_ID;
					info.BNCSupported = true;
				}
				else if (info.TemplateId == ConfigurationRetrieve.TMM_MODULE_TEMPLATE_ID)
				{
					info.TypeId = ConfigurationRetrieve.TMM_TYPE_ID;
					info.BNCSupported = false;
				}
				else if (info.TemplateId == ConfigurationRetrieve.EMPTY_MODULE_TEMPLATE_ID)
				{
					info.TypeId = ConfigurationRetrieve.EMPTY_TYPE_ID;
				}
				else if (info.TemplateId == ConfigurationRetrieve.SAM_MODULE_TEMPLATE_ID)
				{
					info.TypeId = ConfigurationRetrieve.SAM_TYPE_ID;
					info.BNCSupported = false;
				}
			}

			return false;
		}
	}
}
