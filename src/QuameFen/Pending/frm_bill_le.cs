// Stands for frm_bill_le while its own files are out of the build (QuameFen.csproj, NotYetBuilt); its part deletes this file.
namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
    }
}
