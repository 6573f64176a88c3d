/*
 * Four-member enum: three meteor kinds and Debris, valued 0 to 3.
 */
namespace GameTest.GameObject.Objects.RandomObjects
{
    public enum GType
    {
          StoneMeteor,
          IronMeteor,
          CrystalMeteor, 
          Debris, 
    }
}
