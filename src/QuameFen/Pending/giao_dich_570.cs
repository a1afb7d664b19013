// Stands for giao_dich_570 while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_570 : Cthuvien.fnhap
    {
    }
}
