/*
 * Shapes for XmlSerializer reading and writing a project schedule: unmarked public fields become
 * child elements of the same name, and List fields marked XmlElement become repeated elements with
 * no wrapping element. Entity gives each entry a UID and a way to ask for its timephased data.
 * Task is the entry shown here that keeps its own timephased data. Dates, durations and work stay
 * as strings.
 */
using System.Collections.Generic;

namespace Eldanix.Format.Custom.Microsoft.Project
{
    // The schedule entries and leaf elements of a project document that OutlineCode.cs names.

    /// <summary>
    /// A numbered entry of the schedule: calendar, task, resource or assignment.
    /// </summary>
    public abstract class Entity
    {
        public int UID;

        /// <summary>
        /// The work or cost the entry spreads over time; none unless the entry keeps some.
        /// </summary>
        public virtual List<TimephasedData> GetTimephasedData() {
            // A new empty list on each call, so anything added to it is not kept with the entry.
            return new List<TimephasedData>();
        }
    }

    public class Task : Entity
    {
        public int ID;
        public string Name;
        public string WBS;
        public int OutlineLevel;
        public string Start;
        public string Finish;
        public string Duration;
        public int Milestone;
        /// <summary>
        /// Each item is a Baseline element placed directly inside the task's element, as are the
        /// timephased data and extended attributes below.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Baseline", typeof(Baseline))]
        public List<Baseline> Baseline;
        [System.Xml.Serialization.XmlElement("TimephasedData", typeof(TimephasedData))]
        public List<TimephasedData> TimephasedData;
        [System.Xml.Serialization.XmlElement("ExtendedAttribute", typeof(ExtendedAttribute))]
        public List<ExtendedAttribute> ExtendedAttribute;
        /// <summary>
        /// Returns the task's own list, so a caller that adds to it changes the task.
        /// </summary>
        public override List<TimephasedData> GetTimephasedData() {
            return TimephasedData;
        }
        public Task() {
            // Only these two lists are made here; Baseline stays null until something sets it.
            TimephasedData = new List<TimephasedData>();
            ExtendedAttribute = new List<ExtendedAttribute>();
        }
    }

    public class Baseline
    {
        public int Number;
        public string Start;
        public string Finish;
        public string Duration;
        public string Work;
        public decimal Cost;
    }

    public class TimephasedData
    {
        public int Type;
        /// <summary>
        /// A field of its own, not Entity's UID; TimephasedData does not derive from Entity.
        /// </summary>
        public int UID;
        public string Start;
        public string Finish;
        public int Unit;
        public string Value;
    }

    public class ExtendedAttribute
    {
        public string FieldID;
        public string FieldName;
        public string Alias;
        public string Value;
    }

    public class WBSMask
    {
        /// <summary>
        /// WBSMask and Mask hold the same four fields but are separate types, so neither can be
        /// passed where the other is asked for.
        /// </summary>
        public int Level;
        public MaskType Type;
        public int Length;
        public string Separator;
    }

    public class Mask
    {
        public int Level;
        public MaskType Type;
        public int Length;
        public string Separator;
    }

    public class OutlineValue
    {
        public int ValueID;
        public int ParentValueID;
        public string Value;
        public string Description;
    }

    public class WeekDay
    {
        public DayTypeEnum DayType;
        public int DayWorking;
    }

    /// <summary>
    /// A calendar exception: days that work, or don't, unlike the calendar's week.
    /// </summary>
    public class Exception
    {
        /// <summary>
        /// Inside this namespace the name Exception means this class, not System.Exception, unless
        /// it is qualified.
        /// </summary>
        public int Occurrences;
        public string Name;
        public ExceptionType Type;
        public int DayWorking;
    }

    public class Rate
    {
        public string RatesFrom;
        public string RatesTo;
        public RateTableEnum RateTable;
        public decimal StandardRate;
        public ResourceRateFormat StandardRateFormat;
    }

    public class AvailabilityPeriod
    {
        public string AvailableFrom;
        public string AvailableTo;
        public double AvailableUnits;
    }

    public enum WorkContourEnum {
        /// <summary>
        /// XmlEnumAttribute ties each member to a digit, so the element text is the number: text 6
        /// reads as Bell, while the text Bell, or a digit outside 0 to 8, makes XmlSerializer fail
        /// on reading.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Flat = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        BackLoaded = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        FrontLoaded = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        DoublePeak = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        EarlyPeak = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        LatePeak = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Bell = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Turtle = 7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Contoured = 8,
    }
}
