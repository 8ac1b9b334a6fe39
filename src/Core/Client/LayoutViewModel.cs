using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Extensions;

namespace Normevex.Core.Client
{
    /// <summary>
    /// A screen made of several view models (its Layouts), such as the tabs of a setup page. Made
    /// active, it activates its Selected layout (the first when none is selected), or every layout
    /// when it was made to activate them all; made inactive, it deactivates them.
    /// </summary>
    public class LayoutViewModel : ViewModel
    {
        private readonly bool activateAll;
        private List<ViewModel> layouts = new List<ViewModel>();
        private ViewModel selected;
        private bool defaultView;
        private bool isSafeSendViewModel;

        /// <summary>
        /// With activateAll, every layout is active while the layout is; otherwise only the
        /// selected one.
        /// </summary>
        public LayoutViewModel(bool activateAll)
        {
            this.activateAll = activateAll;
        }

        /// <summary>
        /// The view models of the screen, in the order they are shown.
        /// </summary>
        public List<ViewModel> Layouts
        {
            get { return layouts; }
            set { Set(ref layouts, value ?? new List<ViewModel>(), () => Layouts); }
        }

        /// <summary>
        /// The layout shown. Selecting another while active deactivates the one shown before and
        /// activates the new one.
        /// </summary>
        public ViewModel Selected
        {
            get { return selected; }
            set
            {
                var previous = selected;
                if (previous == value) return;
                Set(ref selected, value, () => Selected);
                if (Active && !activateAll)
                {
                    if (previous != null) previous.Active = false;
                    if (value != null) value.Active = true;
                }
            }
        }

        /// <summary>
        /// Whether this screen is the one the application shows first.
        /// </summary>
        public bool DefaultView
        {
            get { return defaultView; }
            set { Set(ref defaultView, value, () => DefaultView); }
        }

        /// <summary>
        /// Whether this (hidden) screen lists what a safe send takes: its layouts leave out the
        /// functional safety modules.
        /// </summary>
        public bool IsSafeSendViewModel
        {
            get { return isSafeSendViewModel; }
            set { Set(ref isSafeSendViewModel, value, () => IsSafeSendViewModel); }
        }

        /// <summary>
        /// Whether every layout is active while the layout is.
        /// </summary>
        public bool ActivateAll
        {
            get { return activateAll; }
        }

        protected override void LoadData()
        {
            if (activateAll)
            {
                Layouts.Each(l => l.Active = true);
                return;
            }
            if (selected == null)
            {
                Selected = Layouts.FirstOrDefault();
            }
            if (selected != null)
            {
                selected.Active = true;
            }
        }

        protected override void ClearData()
        {
            Layouts.Each(l => l.Active = false);
        }
    }
}
