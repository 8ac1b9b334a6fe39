namespace Normevex.Core.Domain
{
    /// <summary>
    /// The sub-units (scalings) a measurement's value can be shown in.
    /// </summary>
    public static class SubUnits
    {
        public const string Linear = "Linear";
    }
}
