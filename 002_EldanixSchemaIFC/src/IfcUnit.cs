/*
 * Contract for unit objects: a numeric base, dimensional exponents, a check against another unit,
 * and a short text form.
 */
namespace Eldanix.Schema.IFC
{
   public interface IfcUnit
   {
      double GetUnitBase();

      IfcDimensionalExponents GetDimensionalExponents();

      bool IsDerivedFrom(IfcUnit ifcUnit);

      string ToShortString();
   }
}
