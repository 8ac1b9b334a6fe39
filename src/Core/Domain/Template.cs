using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A template that new records are made from.
    /// </summary>
    public class Template : Record
    {
        private string name;
        private TemplateCategory category;

        public string Name
        {
            get { return name; }
            set { Set(ref name, value); }
        }

        public TemplateCategory Category
        {
            get { return category; }
            set { Set(ref category, value); }
        }
    }
}
