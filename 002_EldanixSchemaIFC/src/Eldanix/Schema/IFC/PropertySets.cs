using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// A template of a property or quantity set: its name, its description and a GlobalId that
    /// stays the same for the same template in every model.
    /// </summary>
    public abstract class IfcPropertySetTemplate
    {
        private const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";
        private const string Definitions = "Eldanix.Schema.IFC.PropertySetDefinitions.txt";

        public string Name;
        public string Description;
        public IfcGloballyUniqueId GlobalId;

        /// <summary>
        /// The GlobalId of template number <paramref name="template"/>, in the 22-character form of
        /// the schema: the same number always gives the same id.
        /// </summary>
        protected static string NewGuid(int template)
        {
            string hex = new Guid("1f1b6a2c-4c3e-4d0a-8b7e-" + template.ToString("x12")).ToString("N");
            byte[] b = new byte[16];
            for (int i = 0; i < 16; i++)
                b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            StringBuilder id = new StringBuilder();
            id.Append(Digits[b[0] >> 6]).Append(Digits[b[0] & 63]);
            for (int i = 1; i < 16; i += 3)
            {
                int n = b[i] << 16 | b[i + 1] << 8 | b[i + 2];
                for (int shift = 18; shift >= 0; shift -= 6)
                    id.Append(Digits[(n >> shift) & 63]);
            }
            return id.ToString();
        }

        /// <summary>
        /// Takes the name, GlobalId and description from the shipped definition of the set this
        /// class is named after, and gives the definition's set line and member lines (name, type,
        /// description); none when the set is not defined there.
        /// </summary>
        protected List<string[]> ReadDefinition(out string[] set)
        {
            set = null;
            List<string[]> members = new List<string[]>();
            using (Stream stream = typeof(IfcPropertySetTemplate).Assembly.GetManifestResourceStream(Definitions))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0 || line[0] == '#')
                        continue;
                    string[] fields = line.Split('\t');
                    if (line[0] != '\t')
                    {
                        if (set != null)
                            break;
                        if (fields[0] == GetType().Name)
                            set = fields;
                    }
                    else if (set != null)
                        members.Add(new string[] { fields[1], fields[2], fields[3] });
                }
            }
            if (set != null)
            {
                Name = set[0];
                GlobalId = new IfcGloballyUniqueId(NewGuid(int.Parse(set[1])));
                Description = set[2];
            }
            return members;
        }

        protected static Type MeasureType(string name)
        {
            return typeof(IfcPropertySetTemplate).Assembly.GetType(typeof(IfcPropertySetTemplate).Namespace + "." + name, true);
        }
    }

    /// <summary>
    /// A property set template: the properties a set of its name holds.
    /// </summary>
    public class Pset : IfcPropertySetTemplate
    {
        public List<HasProperty> HasProperties = new List<HasProperty>();

        public void FillDefinitions()
        {
            string[] set;
            foreach (string[] p in ReadDefinition(out set))
            {
                HasProperty property;
                if (p[1] == typeof(IfcEnumeratedValues).Name)
                    property = new HasPropertyEnumeratedValue(p[0], typeof(IfcEnumeratedValues));
                else
                    property = new HasPropertySingleValue(p[0], MeasureType(p[1]));
                property.Description = p[2];
                HasProperties.Add(property);
            }
        }
    }

    /// <summary>
    /// A quantity set template: the quantities a set of its name holds and how they are measured.
    /// </summary>
    public class Qset : IfcPropertySetTemplate
    {
        public string MethodOfMeasurement;
        public List<HasQuantity> HasQuantities = new List<HasQuantity>();

        public void FillDefinitions()
        {
            string[] set;
            foreach (string[] q in ReadDefinition(out set))
            {
                HasQuantity quantity;
                if (q[1] == "IfcQuantityWeight")
                    quantity = new HasQuantityWeight(q[0], IfcDimensionalExponents.MASSDIM);
                else
                    quantity = new HasQuantityLength(q[0], IfcDimensionalExponents.LENGTHDIM);
                quantity.Description = q[2];
                HasQuantities.Add(quantity);
            }
            if (set != null && set.Length > 3)
                MethodOfMeasurement = set[3];
        }
    }

    public class Pset_Material : Pset
    {
        public Pset_Material() : base() { }
    }

    /// <summary>
    /// A property of a set template, with the type its value takes.
    /// </summary>
    public abstract class HasProperty
    {
        public string Name;
        public string Description;
        public Type PrimaryMeasureType;

        protected HasProperty(string name, Type primaryMeasureType)
        {
            Name = name;
            PrimaryMeasureType = primaryMeasureType;
        }
    }

    public class HasPropertySingleValue : HasProperty
    {
        public HasPropertySingleValue(string name, Type primaryMeasureType) : base(name, primaryMeasureType) { }
    }

    public class HasPropertyEnumeratedValue : HasProperty
    {
        public HasPropertyEnumeratedValue(string name, Type primaryMeasureType) : base(name, primaryMeasureType) { }
    }

    /// <summary>
    /// A quantity of a set template, with the dimensions of its unit.
    /// </summary>
    public abstract class HasQuantity
    {
        public string Name;
        public string Description;
        public IfcDimensionalExponents Dimensions;

        protected HasQuantity(string name, IfcDimensionalExponents dimensions)
        {
            Name = name;
            Dimensions = dimensions;
        }
    }

    public class HasQuantityLength : HasQuantity
    {
        public HasQuantityLength(string name, IfcDimensionalExponents dimensions) : base(name, dimensions) { }
    }

    public class HasQuantityWeight : HasQuantity
    {
        public HasQuantityWeight(string name, IfcDimensionalExponents dimensions) : base(name, dimensions) { }
    }

    /// <summary>
    /// The exponents of the base quantities a unit is made of.
    /// </summary>
    public class IfcDimensionalExponents
    {
        public static readonly IfcDimensionalExponents LENGTHDIM = new IfcDimensionalExponents(1, 0, 0, 0, 0, 0, 0);
        public static readonly IfcDimensionalExponents MASSDIM = new IfcDimensionalExponents(0, 1, 0, 0, 0, 0, 0);

        public readonly int LengthExponent;
        public readonly int MassExponent;
        public readonly int TimeExponent;
        public readonly int ElectricCurrentExponent;
        public readonly int ThermodynamicTemperatureExponent;
        public readonly int AmountOfSubstanceExponent;
        public readonly int LuminousIntensityExponent;

        public IfcDimensionalExponents(int length, int mass, int time, int electricCurrent, int temperature, int amountOfSubstance, int luminousIntensity)
        {
            LengthExponent = length;
            MassExponent = mass;
            TimeExponent = time;
            ElectricCurrentExponent = electricCurrent;
            ThermodynamicTemperatureExponent = temperature;
            AmountOfSubstanceExponent = amountOfSubstance;
            LuminousIntensityExponent = luminousIntensity;
        }
    }

    // Property value kinds the set interfaces declare: a bounded range, a series over time, a table of
    // paired values, a list of values.
    public class PBound<T> { }
    public class PTimeSeries<T> : IfcTimeSeries { }
    public class PTable<TDefining, TDefined> { }
    public class IfcPropertyListValue<T> { }

    // Complex properties grouping several quantities.
    public class CP_RebarQuantity { }
    public class CP_AccessoryQuantity { }
    public class CP_FormSurface { }
    public class CP_ExternalSurface { }
}
