namespace QuameFen.Forms
{
    /// <summary>The route screen (4.Lộ trình) of the units other than 375: the same screen as lo_trinh_375.</summary>
    public partial class lo_trinh : lo_trinh_375
    {
        public lo_trinh()
        {
            Name = "lo_trinh";
        }
    }
}
