using System.Windows.Input;
using System.Runtime.Serialization;
using System;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A logic operator of a relay equation.
    /// </summary>
    public class OperatorBlock : Record, ILocatable
    {
        private Guid moduleId;
        private BlockOperator blockOperator;
        private double x;
        private double y;

        /// <summary>
        /// The module whose relay logic holds the block.
        /// </summary>
        public Guid ModuleId
        {
            get { return moduleId; }
            set { Set(ref moduleId, value); }
        }

        /// <summary>
        /// The operation of the block.
        /// </summary>
        public BlockOperator Operator
        {
            get { return blockOperator; }
            set { Set(ref blockOperator, value); }
        }

        /// <summary>
        /// The position of the block in the logic diagram.
        /// </summary>
        public double X
        {
            get { return x; }
            set { Set(ref x, value); }
        }

        /// <summary>
        /// The position of the block in the logic diagram.
        /// </summary>
        public double Y
        {
            get { return y; }
            set { Set(ref y, value); }
        }

        /// <summary>
        /// Opens the truth table of the block; set by the relays screen, not stored.
        /// </summary>
        [IgnoreDataMember]
        public ICommand OpenBlockHelp { get; set; }
    }
}
