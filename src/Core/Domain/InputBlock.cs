using System.Windows.Input;
using System.Runtime.Serialization;
using System;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// An input of a relay equation.
    /// </summary>
    public class InputBlock : Record, ILocatable
    {
        private Guid moduleId;
        private BlockInput inputType;
        private int number;
        private int slotNumber;
        private Guid source;
        private InputOperator operation;
        private bool dependent;
        private Severity severity;
        private bool notOKVotesTrue;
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
        /// Where the block reads its states from.
        /// </summary>
        public BlockInput InputType
        {
            get { return inputType; }
            set { Set(ref inputType, value); }
        }

        /// <summary>
        /// The channel number, for a channel input.
        /// </summary>
        public int Number
        {
            get { return number; }
            set { Set(ref number, value); }
        }

        /// <summary>
        /// The slot of the channel, for a channel input.
        /// </summary>
        public int SlotNumber
        {
            get { return slotNumber; }
            set { Set(ref slotNumber, value); }
        }

        /// <summary>
        /// The tag whose channels a source input reads (Tag.TheRack for the whole rack).
        /// </summary>
        public Guid Source
        {
            get { return source; }
            set { Set(ref source, value); }
        }

        /// <summary>
        /// How the states of the channels are combined.
        /// </summary>
        public InputOperator Operation
        {
            get { return operation; }
            set { Set(ref operation, value); }
        }

        /// <summary>
        /// Whether an X-Y pair input votes the pair as one.
        /// </summary>
        public bool Dependent
        {
            get { return dependent; }
            set { Set(ref dependent, value); }
        }

        /// <summary>
        /// The alarm level the block reacts to.
        /// </summary>
        public Severity Severity
        {
            get { return severity; }
            set { Set(ref severity, value); }
        }

        /// <summary>
        /// Whether a channel that is not OK votes true in a dependent pair.
        /// </summary>
        public bool NotOKVotesTrue
        {
            get { return notOKVotesTrue; }
            set { Set(ref notOKVotesTrue, value); }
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
