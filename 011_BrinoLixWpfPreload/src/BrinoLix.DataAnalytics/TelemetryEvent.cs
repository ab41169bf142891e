namespace BrinoLix.DataAnalytics
{
    /// <summary>
    /// A usage event: what happened, of which kind, and its value.
    /// </summary>
    public class TelemetryEvent
    {
        private TelemetryEvent(string name, string kind, double value)
        {
            Name = name;
            Kind = kind;
            Value = value;
        }

        public string Name { get; }

        public string Kind { get; }

        public double Value { get; }

        public static TelemetryEvent Create(string name, string kind, double value)
        {
            return new TelemetryEvent(name, kind, value);
        }
    }
}
