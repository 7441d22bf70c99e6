/*
 * IAddin extended with two integer queries, MaxRecordTime and SampleMax.
 */
namespace IAddins
{
    public interface IMAudio1 : IAddin
    {
        int MaxRecordTime();
        int SampleMax();
    }
}
