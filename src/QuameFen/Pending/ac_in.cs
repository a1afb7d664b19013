// Stands for ac_in while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen.Forms
{
    public partial class ac_in : Cthuvien.fnhap
    {
    }
}
