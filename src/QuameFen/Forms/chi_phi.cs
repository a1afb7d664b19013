namespace QuameFen.Forms
{
    /// <summary>9.Chi phí > Nhóm chi phí: the cost groups.</summary>
    public class chi_phi : QuameFen.Forms.Ma.ma_chung
    {
        public chi_phi() : base("Nhóm chi phí", "CPN_NHOM_CP", "ma:Mã nhóm,ten:Tên nhóm") { }
    }
}
