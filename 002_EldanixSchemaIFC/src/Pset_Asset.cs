/*
 * Read-write contract for an asset's accounting, tax and insurance classifications, each of which
 * can be set.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_Asset {
        PEnum_AssetAccountingType AssetAccountingType { get; set; }
        PEnum_AssetTaxType AssetTaxType { get; set; }
        PEnum_AssetInsuranceType AssetInsuranceType { get; set; }
    }

}
