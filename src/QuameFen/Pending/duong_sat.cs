// Stands for duong_sat while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms.GD
{
    public partial class duong_sat : Cthuvien.fnhap
    {
    }
}
