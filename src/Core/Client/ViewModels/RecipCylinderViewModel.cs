using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The cylinders of the throw chosen on a recip screen (none until one is chosen).
    /// </summary>
    public class RecipCylinderViewModel : ViewModel<RecipCylinder>
    {
        private readonly ShownThrow shown;

        public RecipCylinderViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine)
            : this(name, store, showBusyOnLoad, engine, new ShownThrow())
        {
        }

        private RecipCylinderViewModel(string name, IStore store, bool showBusyOnLoad, IValidationEngine engine, ShownThrow shown)
            : base(name, store, showBusyOnLoad, engine, shown.Passes)
        {
            this.shown = shown;
        }

        /// <summary>
        /// Shows the cylinders of the throw (none for null), loading them again when shown.
        /// </summary>
        public void ShowThrow(RecipThrow recipThrow)
        {
            shown.ThrowId = recipThrow == null ? Guid.Empty : recipThrow.Id;
            Restart();
        }

        /// <summary>
        /// The throw whose cylinders pass.
        /// </summary>
        private class ShownThrow
        {
            public Guid ThrowId { get; set; }

            public bool Passes(RecipCylinder cylinder)
            {
                return ThrowId != Guid.Empty && cylinder.RecipThrowId == ThrowId;
            }
        }
    }
}
