/*
 * Defines a plain data model of a project schedule: a Project root owns lists of outline codes,
 * WBS masks, extended attributes, calendars, tasks, resources and assignments. Each item is a
 * class of public fields with no behaviour beyond construction. Assignments refer to their task
 * and resource only through the integer TaskUID and ResourceUID, so joining them to the Tasks and
 * Resources lists is left to whoever reads them. Resource and Assignment derive from Entity and
 * hand out their timephased rows through the GetTimephasedData override. System.Xml.Serialization
 * attributes on some lists shape how XmlSerializer writes them; that serializer works with the
 * public fields and parameterless constructors these classes provide.
 */
using System;
using System.Collections.Generic;

namespace Eldanix.Format.Custom.Microsoft.Project
{
    /// <summary>
    /// Root of the schedule. Its many settings are held as int codes rather than enums or bools,
    /// and several dates and times are strings, so no range or format is checked here.
    /// </summary>
    public class Project
    {
        public int SaveVersion;
        public string Name;
        public string Author;
        public DateTime CreationDate;
        public DateTime LastSaved;
        public int ScheduleFromStart;
        public DateTime StartDate;
        public DateTime FinishDate;
        public int FYStartDate;
        public int CriticalSlackLimit;
        public int CurrencyDigits;
        public string CurrencySymbol;
        public string CurrencyCode;
        public int CurrencySymbolPosition;
        public int CalendarUID;
        public string DefaultStartTime;
        public string DefaultFinishTime;
        public int MinutesPerDay;
        public int MinutesPerWeek;
        public int DaysPerMonth;
        public int DefaultTaskType;
        public int DefaultFixedCostAccrual;
        public decimal DefaultStandardRate;
        public decimal DefaultOvertimeRate;
        public int DurationFormat;
        public int WorkFormat;
        public int EditableActualCosts;
        public int HonorConstraints;
        public int InsertedProjectsLikeSummary;
        public int MultipleCriticalPaths;
        public int NewTasksEffortDriven;
        public int NewTasksEstimated;
        public int SplitsInProgressTasks;
        public int SpreadActualCost;
        public int SpreadPercentComplete;
        public int TaskUpdatesResource;
        public int FiscalYearStart;
        public int WeekStartDay;
        public int MoveCompletedEndsBack;
        public int MoveRemainingStartsBack;
        public int MoveRemainingStartsForward;
        public int MoveCompletedEndsForward;
        public int BaselineForEarnedValue;
        public int AutoAddNewResourcesAndTasks;
        public string CurrentDate;
        public string MicrosoftProjectServerURL;
        public int Autolink;
        public int NewTaskStartDate;
        public int DefaultTaskEVMethod;
        public int ProjectExternallyEdited;
        public DateTime ExtendedCreationDate;
        public int ActualsInSync;
        public int RemoveFileProperties;
        public int AdminProject;
        public List<OutlineCode> OutlineCodes;
        public List<WBSMask> WBSMasks;
        public List<ExtendedAttribute> ExtendedAttributes;
        public List<Calendar> Calendars;
        public List<Task> Tasks;
        public List<Resource> Resources;
        public List<Assignment> Assignments;
        /// <summary>
        /// Creates every child list empty, so code can add to or loop over them without null
        /// checks.
        /// </summary>
        public Project() {
            OutlineCodes = new List<OutlineCode>();
            WBSMasks = new List<WBSMask>();
            ExtendedAttributes = new List<ExtendedAttribute>();
            Calendars = new List<Calendar>();
            Tasks = new List<Task>();
            Resources = new List<Resource>();
            Assignments = new List<Assignment>();
        }
    }

    /// <summary>
    /// Its int fields such as LeafOnly are stored as plain numbers with no checks. Masks and Values
    /// start as empty lists.
    /// </summary>
    public class OutlineCode
    {
        public Guid Guid;
        public int Enterprise;
        public int ResourceSubstitutionEnabled;
        public int LeafOnly;
        public int AllLevelsRequired;
        public int OnlyTableValuesAllowed;
        public List<Mask> Masks;
        public List<OutlineValue> Values;
        public OutlineCode() {
            Masks = new List<Mask>();
            Values = new List<OutlineValue>();
        }
    }

    public class Calendar : Entity
    {
        public string Name;
        public int IsBaseCalendar;
        public int BaseCalendarUID;
        public List<WeekDay> WeekDays;
        public List<Exception> Exceptions;
        /// <summary>
        /// Unlike the other constructors, this one creates nothing, so WeekDays and Exceptions stay
        /// null until assigned, and callers must check them before use.
        /// </summary>
        public Calendar() {
        }
    }

    /// <summary>
    /// Many quantities, such as Work, MaxUnits, AvailableFrom and OvertimeRate, are kept as raw
    /// strings, while StandardRate, Cost and CostPerUse are decimals. Parsing or converting between
    /// the two is left to callers.
    /// </summary>
    public class Resource : Entity
    {
        public int ID;
        public string Name;
        public ResourceTypeEnum Type;
        public int IsNull;
        public string Initials;
        public string NTAccount;
        public string MaterialLabel;
        public string Code;
        public string Group;
        public ResourceWorkGroup WorkGroup;
        public string EmailAddress;
        public string Hyperlink;
        public string HyperlinkAddress;
        public string HyperlinkSubAddress;
        public string MaxUnits;
        public string PeakUnits;
        public int OverAllocated;
        public string AvailableFrom;
        public string AvailableTo;
        public string Start;
        public string Finish;
        public int CanLevel;
        public ResourceAccrueAt AccrueAt;
        public string Work;
        public string RegularWork;
        public string OvertimeWork;
        public string ActualWork;
        public string RemainingWork;
        public string ActualOvertimeWork;
        public string RemainingOvertimeWork;
        public double PercentWorkComplete;
        public decimal StandardRate;
        public ResourceRateFormat StandardRateFormat;
        public decimal Cost;
        public string OvertimeRate;
        public ResourceRateFormat OvertimeRateFormat;
        public string OvertimeCost;
        public decimal CostPerUse;
        public decimal ActualCost;
        public string ActualOvertimeCost;
        public decimal RemainingCost;
        public string RemainingOvertimeCost;
        public string WorkVariance;
        public double CostVariance;
        public string SV;
        public string CV;
        public string ACWP;
        public int CalendarUID;
        public string Notes;
        public string BCWS;
        public string BCWP;
        public int IsGeneric;
        public int IsInactive;
        public int IsEnterprise;
        public ResourceBookingTypeEnum BookingType;
        public string ActualWorkProtected;
        public string ActualOvertimeWorkProtected;
        public string ActiveDirectoryGUID;
        public DateTime CreationDate;
        public int IsCostResource;
        public int IsBudget;
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each item as a repeated Baseline element
        /// directly inside the resource, with no wrapper. Rates and AvailabilityPeriods lack this
        /// attribute, so they are written inside a wrapper element named after the field.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Baseline", typeof(Baseline))]
        public List<Baseline> Baseline;
        public List<Rate> Rates;
        [System.Xml.Serialization.XmlElement("TimephasedData", typeof(TimephasedData))]
        public List<TimephasedData> TimephasedData;
        [System.Xml.Serialization.XmlElement("ExtendedAttribute", typeof(ExtendedAttribute))]
        public List<ExtendedAttribute> ExtendedAttribute;
        public List<AvailabilityPeriod> AvailabilityPeriods;
        /// <summary>
        /// Returns the field itself rather than a copy, so anything the caller adds or removes
        /// changes this resource's data.
        /// </summary>
        public override List<TimephasedData> GetTimephasedData() {
            return TimephasedData;
        }
        /// <summary>
        /// Only TimephasedData and ExtendedAttribute are created here. Baseline, Rates and
        /// AvailabilityPeriods stay null until set.
        /// </summary>
        public Resource() {
            TimephasedData = new List<TimephasedData>();
            ExtendedAttribute = new List<ExtendedAttribute>();
        }
    }

    /// <summary>
    /// Links one task to one resource by TaskUID and ResourceUID. Nothing here checks that those
    /// IDs exist in the Project's lists, and the same pair may appear more than once.
    /// </summary>
    public class Assignment : Entity
    {
        public int TaskUID;
        public int ResourceUID;
        public double PercentWorkComplete;
        public decimal ActualCost;
        public string ActualOvertimeCost;
        public string ActualOvertimeWork;
        public string ActualStart;
        public string ActualWork;
        public string ACWP;
        public int Confirmed;
        public decimal Cost;
        public int CostRateTable;
        public double CostVariance;
        public string CV;
        public int Delay;
        public string Finish;
        public double FinishVariance;
        public string WorkVariance;
        public int HasFixedRateUnits;
        public int FixedMaterial;
        public int LevelingDelay;
        /// <summary>
        /// LevelingDelayFormat reuses the task duration format enum to say how the LevelingDelay
        /// number should be read.
        /// </summary>
        public TaskDurationFormat LevelingDelayFormat;
        public int LinkedFields;
        public int Milestone;
        public int Overallocated;
        public string OvertimeCost;
        public string OvertimeWork;
        public string RegularWork;
        public decimal RemainingCost;
        public string RemainingOvertimeCost;
        public string RemainingOvertimeWork;
        public string RemainingWork;
        public int ResponsePending;
        public string Start;
        public string Stop;
        public string Resume;
        public double StartVariance;
        public double Units;
        public int UpdateNeeded;
        public string VAC;
        public string Work;
        public WorkContourEnum WorkContour;
        public string BCWS;
        public string BCWP;
        public ResourceBookingTypeEnum BookingType;
        public DateTime CreationDate;
        /// <summary>
        /// Same unwrapped layout as on Resource: each Baseline and TimephasedData entry becomes its
        /// own element directly under the assignment.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Baseline", typeof(Baseline))]
        public List<Baseline> Baseline;
        [System.Xml.Serialization.XmlElement("TimephasedData", typeof(TimephasedData))]
        public List<TimephasedData> TimephasedData;
        /// <summary>
        /// Like the Resource override, this returns the live list, so callers' edits change this
        /// assignment.
        /// </summary>
        public override List<TimephasedData> GetTimephasedData() {
            return TimephasedData;
        }
        /// <summary>
        /// Only TimephasedData starts as an empty list. Baseline remains null.
        /// </summary>
        public Assignment() {
            TimephasedData = new List<TimephasedData>();
        }
    }
}
