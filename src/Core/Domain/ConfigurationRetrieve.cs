using System;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// The ids that tell the kinds of module in a rack configuration apart: each module type's
    /// TypeId and the TemplateId of the module template that makes it.
    /// </summary>
    public static class ConfigurationRetrieve
    {
        /// <summary>
        /// The safety alarm module, the functional safety module of a rack.
        /// </summary>
        public static readonly Guid SAM_TYPE_ID = new Guid("5a3e0c41-7d1b-4c6e-9a0f-2b8d6e1f4a01");

        /// <summary>
        /// The temperature measurement module.
        /// </summary>
        public static readonly Guid TMM_TYPE_ID = new Guid("5a3e0c41-7d1b-4c6e-9a0f-2b8d6e1f4a02");

        /// <summary>
        /// The universal measurement module.
        /// </summary>
        public static readonly Guid UMM_TYPE_ID = new Guid("5a3e0c41-7d1b-4c6e-9a0f-2b8d6e1f4a03");

        /// <summary>
        /// The rack communication module.
        /// </summary>
        public static readonly Guid RCM_TYPE_ID = new Guid("5a3e0c41-7d1b-4c6e-9a0f-2b8d6e1f4a04");

        /// <summary>
        /// An empty slot.
        /// </summary>
        public static readonly Guid EMPTY_TYPE_ID = new Guid("5a3e0c41-7d1b-4c6e-9a0f-2b8d6e1f4a05");

        public static readonly Guid SAM_MODULE_TEMPLATE_ID = new Guid("9c47b2d8-0e5a-4f13-8b6c-71d3a5e2c011");

        public static readonly Guid TMM_MODULE_TEMPLATE_ID = new Guid("9c47b2d8-0e5a-4f13-8b6c-71d3a5e2c012");

        public static readonly Guid UMM_MODULE_TEMPLATE_ID = new Guid("9c47b2d8-0e5a-4f13-8b6c-71d3a5e2c013");

        public static readonly Guid EMPTY_MODULE_TEMPLATE_ID = new Guid("9c47b2d8-0e5a-4f13-8b6c-71d3a5e2c015");

        /// <summary>
        /// True for the type of a functional safety module (the SAM), whose configuration is sent
        /// only through the safe send.
        /// </summary>
        public static bool IsFunctionalSafetyModule(Guid typeId)
        {
            return typeId == SAM_TYPE_ID;
        }

        /// <summary>
        /// True for the type of a temperature measurement module.
        /// </summary>
        public static bool IsModuleOfTypeTMM(Guid typeId)
        {
            return typeId == TMM_TYPE_ID;
        }
    }
}
