// Own type missing from the first commit: the kinds of chart series, written from this program's calls.
namespace BriteNo
{
    public enum SeriesType
    {
        Line,
        Splines,
        StepLine,
        SmoothLine,
        Bar,
        Point
    }
}
