/*
 * Declares settable agreement data: agreement kind, identifier, version and version date, property
 * name, commencement and termination dates, duration, and free-text options, conditions and
 * restrictions.
 */
#pragma warning disable 1591
using System;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PropertyAgreement
/// </summary>
public interface Pset_PropertyAgreement {

  PEnum_PropertyAgreementType AgreementType { get; set; }
  IfcIdentifier Identifier { get; set; }
  IfcLabel Version { get; set; }
  IfcCalendarDate VersionDate { get; set; }  
  IfcLabel PropertyName { get; set; }
  IfcCalendarDate CommencementDate { get; set; }
  IfcCalendarDate TerminationDate { get; set; }
  /// <summary>
  /// Duration is a separate IfcTimeMeasure, and nothing here ties it to the difference between the
  /// two dates.
  /// </summary>
  IfcTimeMeasure Duration { get; set; }  
  IfcText Options { get; set; }
  IfcText ConditionCommencement { get; set; }
  IfcText Restrictions { get; set; }
  IfcText ConditionTermination { get; set; }
}

}
