/*
 * Checks the generated IFC schema classes through their public shape and metadata. Property and
 * quantity set templates report their name, a GlobalId and their ordered properties with measure
 * types. The GlobalId is the same for every instance of one class and differs between classes.
 * Occurrence and type classes point at each other through attributes and share their property
 * sets, and an entity and a header record survive a DataContractSerializer round trip. Each test
 * builds fresh objects, so no state is shared and the tests can run in any order.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Xunit;

namespace Tekla.Reviewer.Tests.EldanixSchemaIFC
{
    public class SchemaTests
    {
        [Fact]
        public void PropertySetTemplateHasItsNameStableGlobalIdAndProperties()
        {
            var common = new Pset_ElectricApplianceTypeCommon();
            Assert.Equal("Pset_ElectricApplianceTypeCommon", common.Name);
            // 22 characters is the length of an IFC compressed GUID; the next line compares two
            // fresh instances to show the id comes from the class, not from the instance.
            Assert.Equal(22, common.GlobalId.Value.Length);
            Assert.Equal(common.GlobalId.Value, new Pset_ElectricApplianceTypeCommon().GlobalId.Value);
            Assert.NotEqual(common.GlobalId.Value, new Pset_ElectricApplianceTypeDishwasher().GlobalId.Value);
            // Assert.Equal on sequences compares element by element, so this also fixes the order
            // of the properties, not just their names.
            Assert.Equal(new[] { "CardiologyUnitRequirement", "NominalWidth", "NominalDepth", "NominalPowerConsumption", "EnergyEfficiencyClass" },
                common.HasProperties.Select(p => p.Name));
            // Index 1 is NominalWidth, a length, so its measure type is the positive length
            // measure.
            Assert.Equal(typeof(IfcPositiveLengthMeasure), common.HasProperties[1].PrimaryMeasureType);
            // HasProperties holds more than one property kind: the dishwasher set's first entry is
            // the enumerated-value kind.
            Assert.IsType<HasPropertyEnumeratedValue>(new Pset_ElectricApplianceTypeDishwasher().HasProperties[0]);

            var quantities = new Qto_ElectricApplianceBaseQuantities();
            Assert.Equal("For the definition of base quantities", quantities.MethodOfMeasurement);
            Assert.Equal(new[] { "NominalHeight", "Length", "Width", "Depth" }, quantities.HasQuantities.Select(q => q.Name));
            // All four quantities are lengths, so each has a length exponent of 1 in its
            // dimensions.
            Assert.All(quantities.HasQuantities, q => Assert.Equal(1, q.Dimensions.LengthExponent));
        }

        [Fact]
        public void FillDefinitionsFillsASetFromTheShippedDefinitions()
        {
            // The same checks on another set: an identifier property at index 0 and an enumerated
            // Status at index 1.
            var pset = new Pset_CableFittingTypeCommon();
            Assert.Equal("Pset_CableFittingTypeCommon", pset.Name);
            Assert.Equal(pset.GlobalId.Value, new Pset_CableFittingTypeCommon().GlobalId.Value);
            Assert.NotEqual(pset.GlobalId.Value, new Pset_CommunicationsApplianceTypeCommon().GlobalId.Value);
            Assert.Equal(new[] { "Reference", "Status" }, pset.HasProperties.Select(p => p.Name));
            Assert.Equal(typeof(IfcIdentifier), pset.HasProperties[0].PrimaryMeasureType);
            Assert.IsType<HasPropertyEnumeratedValue>(pset.HasProperties[1]);
            // A history set's first property is measured in time.
            Assert.Equal(typeof(IfcTimeMeasure), new Pset_CommunicationsAppliancePHistory().HasProperties[0].PrimaryMeasureType);

            var qto = new Qto_CommunicationsApplianceBaseQuantities();
            Assert.Equal("Qto_CommunicationsApplianceBaseQuantities", qto.Name);
            // Only non-null is required here, unlike the electric appliance quantities, whose text
            // is checked exactly.
            Assert.NotNull(qto.MethodOfMeasurement);
            Assert.Equal(new[] { "GrossWeight", "NetWeight" }, qto.HasQuantities.Select(q => q.Name));
            // Both quantities are weights, so each has a mass exponent of 1.
            Assert.All(qto.HasQuantities, q => Assert.Equal(1, q.Dimensions.MassExponent));
            Assert.Equal(2, new Qto_CableFittingBaseQuantities().HasQuantities.Count);
        }

        [Fact]
        public void OccurrenceAndTypeClassesNameEachOtherInTheirMetadata()
        {
#pragma warning disable 612
            Type occurrence = typeof(IfcReinforcingBar);
#pragma warning restore 612
            // TypeUseAttribute leads from the occurrence class to its type class, and
            // OccurrenceAttribute on that type leads back; the round trip must land on the same
            // Type.
            var typeUse = (TypeUseAttribute)Attribute.GetCustomAttribute(occurrence, typeof(TypeUseAttribute));
            var back = (OccurrenceAttribute)Attribute.GetCustomAttribute(typeUse.Type, typeof(OccurrenceAttribute));
            Assert.Equal(occurrence, back.Type);
            Assert.Equal(Division.IfcStructuralElementsDomain, ((DomainSchemaAttribute)Attribute.GetCustomAttribute(occurrence, typeof(DomainSchemaAttribute))).Division);
            Assert.Equal("PredefinedType", ((SpecializationAttribute)Attribute.GetCustomAttribute(occurrence, typeof(SpecializationAttribute))).PredefinedField);
            // PropertyUseAttribute can appear several times on a class; the sets are ordered by
            // name because reflection does not guarantee attribute order, so the two lists can be
            // compared.
            Func<Type, Type[]> psets = t => t.GetCustomAttributes(typeof(PropertyUseAttribute), false).Cast<PropertyUseAttribute>().Select(a => a.PropertySet).OrderBy(p => p.Name).ToArray();
            Assert.Equal(4, psets(occurrence).Length);
            // The occurrence and its type must list the same four property sets.
            Assert.Equal(psets(occurrence), psets(typeUse.Type));

            var version = (VersionAttribute)Attribute.GetCustomAttribute(typeof(IfcSweptDiskSolidPolygonal), typeof(VersionAttribute));
            // Added names the platform release that introduced this entity.
            Assert.Equal(Platform.IFC2x4, version.Added);
            var representation = (RepresentationAttribute)Attribute.GetCustomAttribute(typeof(IfcFlowTerminalType), typeof(RepresentationAttribute));
            Assert.Equal(typeof(IfcSolidModel), representation.ItemType);
        }

        [Fact]
        public void EntityIsSavedAndReadBackWithDataContractSerializer()
        {
            var symbol = new IfcTerminatorSymbol { AnnotatedCurve = new IfcAnnotationCurveOccurrence() };
            // The serializer is built for the concrete type; reading back must restore
            // AnnotatedCurve as its own class, so the runtime type is checked, not just non-null.
            var serializer = new DataContractSerializer(typeof(IfcTerminatorSymbol));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, symbol);
            // WriteObject leaves the stream at its end, so without rewinding ReadObject would find
            // nothing to read.
            stream.Position = 0;
            var read = (IfcTerminatorSymbol)serializer.ReadObject(stream);
            Assert.IsType<IfcAnnotationCurveOccurrence>(read.AnnotatedCurve);
        }

        [Fact]
        public void SchemaHeaderRecordIsWrittenWithTheAssemblySchema()
        {
            var serializer = new DataContractSerializer(typeof(FILE_SCHEMA));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new FILE_SCHEMA());
            stream.Position = 0;
            // A freshly constructed FILE_SCHEMA carries exactly one schema name,
            // SRecord.ASSEMBLY_SCHEMA, and that list survives the round trip.
            Assert.Equal(new[] { SRecord.ASSEMBLY_SCHEMA }, ((FILE_SCHEMA)serializer.ReadObject(stream)).schema);
        }
    }
}
