using Normevex.Core.Model;

namespace Normevex.Core.Domain.CMS
{
    /// <summary>
    /// An asset of a hydro unit.
    /// </summary>
    public class HydroAsset : Record
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }
    }
}
