namespace Records
{
    /// <summary>
    /// Markers of the instrument records; the records order themselves against any IRecord.
    /// </summary>
    public interface IRecord { }

    public interface IInstrument { }

    public interface IPairedRecord { }

    public interface IKeyedRecord { }

    public interface ICategorizedRecord { }

    public interface IWeightedRecord { }

    public interface ISeparatedRecord { }

    public interface IDerivative { }

    /// <summary>
    /// How a derivative record was quoted.
    /// </summary>
    public enum QuoteMode { }

    /// <summary>
    /// The category a derivative record falls in.
    /// </summary>
    public enum QuoteCategory { }
}
