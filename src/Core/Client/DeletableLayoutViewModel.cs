namespace Normevex.Core.Client
{
    /// <summary>
    /// A layout whose records the user may delete: it and each of its layouts have deletes
    /// enabled while it is active.
    /// </summary>
    public class DeletableLayoutViewModel : LayoutViewModel
    {
        public DeletableLayoutViewModel()
            : base(false)
        {
            EnableDeletes = true;
        }

        protected override void LoadData()
        {
            foreach (var layout in Layouts)
            {
                layout.EnableDeletes = true;
            }
            base.LoadData();
        }
    }
}
