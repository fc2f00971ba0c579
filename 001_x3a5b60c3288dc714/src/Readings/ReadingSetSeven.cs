/*
 * Stores eight doubles fixed at construction and exposes each through a virtual read-only property
 * marked Parameter. The constructor is the only writer, so the object never changes once built.
 */
using Markers;
using Annotations;

namespace Readings;

public class ReadingSetSeven : IIdentified, IReadingSet, IValueSet, BindingContext, IDescribable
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

    private readonly double _eighthValue;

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

    [Parameter]
    public virtual double SixthValue => _sixthValue;

    [Parameter]
    public virtual double SeventhValue => _seventhValue;

    [Parameter]
    public virtual double EighthValue => _eighthValue;

    /// <summary>
    /// Copies arguments by position without checks. NaN or infinity is kept as given, and swapped
    /// doubles still compile.
    /// </summary>
    public ReadingSetSeven(double firstValue, double secondValue, double thirdValue, double fourthValue, double fifthValue, double sixthValue, double seventhValue, double eighthValue)
    {
        _firstValue = firstValue;
        _secondValue = secondValue;
        _thirdValue = thirdValue;
        _fourthValue = fourthValue;
        _fifthValue = fifthValue;
        _sixthValue = sixthValue;
        _seventhValue = seventhValue;
        _eighthValue = eighthValue;
    }
}
