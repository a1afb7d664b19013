// Stands for bke_di while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
    }
}
