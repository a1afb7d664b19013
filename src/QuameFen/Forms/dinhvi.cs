namespace QuameFen.Forms
{
    /// <summary>6.Tiện ích > Định vị: the route screen (lo_trinh_375, whose caption it bears).</summary>
    public class dinhvi : lo_trinh_375
    {
        public dinhvi()
        {
            Name = "dinhvi";
        }
    }
}
