namespace QuameFen.Forms.GD
{
    /// <summary>The batch screen of unit 542: the batch screen of the other units.</summary>
    public partial class giao_dich_542 : giao_dich
    {
    }
}
