namespace QuameFen.Forms.GD
{
    /// <summary>The batch screen of unit 360: the screen of its sibling unit 361, whose Excel list is BKE_CT_360.</summary>
    public partial class giao_dich_360 : giao_dich_361
    {
    }
}
