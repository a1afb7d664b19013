// Stands for bke_kh_temp_141 while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace transporter.Forms.KT
{
    public partial class bke_kh_temp_141 : Cthuvien.fnhap
    {
    }
}
