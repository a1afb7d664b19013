// Stands for lo_trinh_375 while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms
{
    public partial class lo_trinh_375 : Cthuvien.fnhap
    {
    }
}
