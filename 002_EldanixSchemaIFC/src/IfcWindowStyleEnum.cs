namespace Eldanix.Schema.IFC
{
}
