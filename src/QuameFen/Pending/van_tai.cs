// Stands for van_tai while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace transporter.Forms.GD
{
    public partial class van_tai : Cthuvien.fnhap
    {
    }
}
