/*
 * Stores seven doubles fixed at construction and exposes each through a virtual read-only property
 * marked Parameter. Nothing after the constructor writes them.
 */
using Markers;
using Annotations;

namespace Readings;

public class ReadingSetTwo : IIdentified, IReadingSet, IValueSet, BindingContext, IDescribable
{
    /// <summary>
    /// Readonly: assigned once in the constructor, like every field below.
    /// </summary>
    private readonly double _firstValue;

    private readonly double _secondValue;

    private readonly double _thirdValue;

    private readonly double _fourthValue;

    private readonly double _fifthValue;

    private readonly double _sixthValue;

    private readonly double _seventhValue;

    /// <summary>
    /// Virtual, so a subclass override can return a value other than the stored field.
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

    [Parameter]
    public virtual double SixthValue => _sixthValue;

    [Parameter]
    public virtual double SeventhValue => _seventhValue;

    /// <summary>
    /// Copies arguments by position without checks. NaN or infinity is stored as given, and swapped
    /// doubles still compile.
    /// </summary>
    public ReadingSetTwo(double firstValue, double secondValue, double thirdValue, double fourthValue, double fifthValue, double sixthValue, double seventhValue)
    {
        _firstValue = firstValue;
        _secondValue = secondValue;
        _thirdValue = thirdValue;
        _fourthValue = fourthValue;
        _fifthValue = fifthValue;
        _sixthValue = sixthValue;
        _seventhValue = seventhValue;
    }
}
