// Stands for hang_khong_welvaza while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms.GD
{
    public partial class hang_khong_welvaza : Cthuvien.fnhap
    {
    }
}
