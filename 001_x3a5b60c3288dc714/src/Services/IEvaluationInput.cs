namespace Services
{
    /// <summary>
    /// The input a service registry evaluates.
    /// </summary>
    public interface IEvaluationInput
    {
    }
}
