namespace Eldanix.Format.Custom.Microsoft.Project {
    using System.Xml.Serialization;

    public enum CalculationTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        None = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Rollup = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Calculation = 2,
    }

    public enum DayTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Exception = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Sunday = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Monday = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Tuesday = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Wednesday = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Thursday = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Friday = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Saturday = 7,
    }

    [System.Flags]
    public enum DaysOfWeekEnum {
        None = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Sunday = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Monday = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Tuesday = 4,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Wednesday = 8,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Thursday = 16,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Friday = 32,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Saturday = 64,
    }

    public enum ExceptionType {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Daily = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        YearlyByDayOfMonth = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        YearlyByPosition = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        MonthlyByDayOfMonth = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        MonthlyByPosition = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Weekly = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        ByDayCount = 7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        ByWeekdayCount = 8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        NoExceptionType = 9,
    }

    public enum MaskType {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Numbers = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        UpperCaseLetters = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        LowerCaseLetters = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Characters = 3,
    }

    public enum MonthItemEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Day = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Weekday = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        WeekendDay = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Sunday = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Monday = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Tuesday = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Wednesday = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Thursday = 7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Friday = 8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Saturday = 9,
    }

    public enum MonthPositionEnum {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Last = 4,
    }

    public enum PredecessorLinkTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        FF = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        FS = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        SF = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        SS = 3,
    }

    public enum RateTableEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        A = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        B = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        C = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        D = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        E = 4,
    }

    public enum ResourceAccrueAt {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Start = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        End = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Prorated = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Invalid = 4,
    }

    public enum ResourceBookingTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Unknown = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Commited = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Proposed = 2,
    }

    public enum ResourceRateFormat {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        m = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        h = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        d = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        w = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        mo = 5,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        y = 7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        material = 8,
    }

    public enum ResourceTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Material = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Work = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Cost = 2,
    }

    public enum ResourceWorkGroup {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Default = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        None = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Email = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Web = 3,
    }

    public enum RollupTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Maximum = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Minimum = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        CountAll = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Sum = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Average = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        AverageFirstSubLevel = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        CountFirstSubLevel = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        CountNonSummaries = 7,
    }

    public enum SortOrderEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Descending = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Ascending = 1,
    }

    public enum TaskConstraintTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        AsSoonAsPossible = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        AsLateAsPossible = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        MustStartOn = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        MustFinishOn = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        StartNoEarlierThan = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        StartNoLaterThan = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        FinishNoEarlierThan = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        FinishNoLaterThan = 7,
    }

    public enum TaskDependencyTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        None = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Deliverable = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Dependency = 2,
    }

    public enum TaskDurationFormat {
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        m = 3,
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        em = 4,
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        h = 5,
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        eh = 6,
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        d = 7,
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        ed = 8,
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        w = 9,
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        ew = 10,
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        mo = 11,
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        emo = 12,
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        p = 19,
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        ep = 20,
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        n = 21,
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        mq = 35,
        [System.Xml.Serialization.XmlEnumAttribute("36")]
        emq = 36,
        [System.Xml.Serialization.XmlEnumAttribute("37")]
        hq = 37,
        [System.Xml.Serialization.XmlEnumAttribute("38")]
        ehq = 38,
        [System.Xml.Serialization.XmlEnumAttribute("39")]
        dq = 39,
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        edq = 40,
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        wq = 41,
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        ewq = 42,
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        moq = 43,
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        emoq = 44,
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        pq = 51,
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        epq = 52,
        [System.Xml.Serialization.XmlEnumAttribute("53")]
        nq = 53,
    }

    public enum TaskEnum {
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        FixedUnits = 0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        FixedDuration = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        FixedWork = 2,
    }

    public enum TaskFixedCostAccrual {
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Start = 1,
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Prorated = 2,
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        End = 3,
    }
}
