namespace QuameFen
{
    /// <summary>6.Tiện ích > Tìm kiếm of unit 530: the same screen.</summary>
    public class Timkiem_530 : Timkiem
    {
    }
}
