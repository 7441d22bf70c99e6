/*
 * IAddin extended with a single AddTools method and no other members.
 */
namespace IAddins {
    public interface ITools : IAddin
    {
        void AddTools();
    }
}
