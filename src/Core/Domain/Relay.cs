using System;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A relay output driven by a logic equation.
    /// </summary>
    public class Relay : Record
    {
        private Guid moduleId;
        private string name;
        private int number;

        /// <summary>
        /// The module that drives the relay.
        /// </summary>
        public Guid ModuleId
        {
            get { return moduleId; }
            set { Set(ref moduleId, value); }
        }

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        /// <summary>
        /// The relay's number on its module.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }
    }
}
