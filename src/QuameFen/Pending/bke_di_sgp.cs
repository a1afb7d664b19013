// Stands for bke_di_sgp while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace transporter.Forms.KT
{
    public partial class bke_di_sgp : Cthuvien.fnhap
    {
    }
}
