// Named by PurchaseInvoiceList's usings; nothing in it is used.
namespace ISCMS.Master.Control
{
}
