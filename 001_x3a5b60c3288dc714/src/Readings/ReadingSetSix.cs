/*
 * Stores five doubles fixed at construction, each read back through a virtual property marked
 * Parameter.
 */
using Markers;
using Annotations;

namespace Readings;

public class ReadingSetSix : IIdentified, IReadingSet, IValueSet, BindingContext, IDescribable
{
    /// <summary>
    /// Readonly: set once in the constructor, like every field below.
    /// </summary>
    private readonly double _firstValue;

    private readonly double _secondValue;

    private readonly double _thirdValue;

    private readonly double _fourthValue;

    private readonly double _fifthValue;

    /// <summary>
    /// Virtual, so a subclass override can return something other than the stored field.
    /// </summary>
    [Parameter]
    public virtual double FirstValue => _firstValue;

    [Parameter]
    public virtual double SecondValue => _secondValue;

    [Parameter]
    public virtual double ThirdValue => _thirdValue;

    [Parameter]
    public virtual double FourthValue => _fourthValue;

    [Parameter]
    public virtual double FifthValue => _fifthValue;

    /// <summary>
    /// Copies arguments by position without checks, so NaN or infinity is kept as given.
    /// </summary>
    public ReadingSetSix(double firstValue, double secondValue, double thirdValue, double fourthValue, double fifthValue)
    {
        _firstValue = firstValue;
        _secondValue = secondValue;
        _thirdValue = thirdValue;
        _fourthValue = fourthValue;
        _fifthValue = fifthValue;
    }
}
