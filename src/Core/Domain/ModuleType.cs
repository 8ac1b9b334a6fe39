using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The template of a module.
    /// </summary>
    public class ModuleType : Record
    {

        /// <summary>
        /// True for a functional safety module (a SAM), whose administrator password guards the
        /// rack's safety configuration.
        /// </summary>
        public static bool IsFunctionalSafetyModule(Module module)
        {
            return module != null && ConfigurationRetrieve.IsFunctionalSafetyModule(module.TypeId);
        }
    }
}
