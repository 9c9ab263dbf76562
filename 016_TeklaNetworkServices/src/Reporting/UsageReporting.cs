/*
 * Turns application, project and model lifecycle notifications into report entries and hands each
 * one to the Arrowhead Online reporting client through PostReportEntry. Each public method builds
 * one or two entry objects from its arguments and posts them one after another, and no state is
 * kept between calls. Posting goes through the base class's CallOneWay, so error observers still
 * see failures. PostReportEntry then catches and logs them, so a failure while posting does not
 * reach the caller.
 */
using System;
using Tekla.ArrowheadOnline.Client.ReportEntry;
using Tekla.ArrowheadOnline.Client;
using System.ComponentModel.Composition;
using Tenduke.Diagnostics;

namespace Tekla.Network.Services.Reporting
{
    /// <summary>
    /// Network service for reporting usage information.
    /// </summary>
    [Export(typeof(IUsageReporting))]
    internal sealed class UsageReporting : NetworkService, IUsageReporting
    {
        /// <summary>
        /// Report app session started
        /// </summary>
        public void ReportAppSessionStarted()
        {
            PostReportEntry(new ClientSessionEvent()
            {
                EventType = ClientSessionEventType.SessionStart
            });
        }

        /// <summary>
        /// Report app session closed
        /// </summary>
        public void ReportAppSessionClosed()
        {
            PostReportEntry(new ClientSessionEvent()
            {
                EventType = ClientSessionEventType.SessionEnd
            });
        }


        /// <summary>
        /// Report model added
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportModelAdded(ModelReport report)
        {
            // Adding a model is reported twice: first as a project event carrying only the project
            // ID, then as a model event with the object count and special flag. Each post catches
            // its own failure, so the model event is still attempted if the project event fails.
            // The report must be non-null, because its fields are read before anything is posted.
            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ModelAdded,
                ProjectId = report.ProjectId,
            });
            
            PostReportEntry(new ModelEvent()
            {
                EventType = ModelEventType.ModelAdded,
                NumberOfObjects = report.NumberOfObjects,
                SpecialModel = report.IsSpecial,
                ProjectId = report.ProjectId,                
            });
        }


        /// <summary>
        /// Report model removed
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportModelRemoved(ModelReport report)
        {
            // Mirrors ReportModelAdded with the Removed event types: a project-level entry first,
            // then the model-level entry with the same project ID.
            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ModelRemoved,
                ProjectId = report.ProjectId,
            });

            PostReportEntry(new ModelEvent()
            {
                EventType = ModelEventType.ModelRemoved,
                NumberOfObjects = report.NumberOfObjects,
                SpecialModel = report.IsSpecial,
                ProjectId = report.ProjectId,                
            });
        }


        /// <summary>
        /// Report model opened
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportModelOpened(ModelReport report)
        {
            // Opening and closing a model produce only a model event, with no accompanying project
            // event.
            PostReportEntry(new ModelEvent()
            {
                EventType = ModelEventType.ModelOpened,
                NumberOfObjects = report.NumberOfObjects,
                SpecialModel = report.IsSpecial,
                ProjectId = report.ProjectId,
            });
        }


        /// <summary>
        /// Report model closed
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportModelClosed(ModelReport report)
        {
            PostReportEntry(new ModelEvent()
            {
                EventType = ModelEventType.ModelClosed,
                NumberOfObjects = report.NumberOfObjects,
                SpecialModel = report.IsSpecial,
                ProjectId = report.ProjectId,
            });
        }


        /// <summary>
        /// Report project created
        /// </summary>
        /// <param name="projectId">The project ID.</param>
        public void ReportProjectCreated(string projectId)
        {
            // Empty IDs are rejected as well as null ones, both with ArgumentNullException, before
            // any entry is built.
            if(String.IsNullOrEmpty(projectId))
            {
                throw new ArgumentNullException("projectId");
            }

            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ProjectCreated,
                ProjectId = projectId
            });            
        }
        

        /// <summary>
        /// Report project removed
        /// </summary>
        /// <param name="projectId">The project ID.</param>
        public void ReportProjectRemoved(string projectId)
        {
            if (String.IsNullOrEmpty(projectId))
            {
                throw new ArgumentNullException("projectId");
            }

            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ProjectRemoved,
                ProjectId = projectId
            });  
        }


        /// <summary>
        /// Report project open
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportProjectOpened(ProjectReport report)
        {
            // Opening a project reports the model count from the report; the closed case below
            // posts the same fields with ProjectClosed.
            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ProjectOpened,
                NumberOfModels = report.NumberOfModels,
                ProjectId = report.ProjectId,
            });
        }


        /// <summary>
        /// Report project closed
        /// </summary>
        /// <param name="report">The report.</param>
        public void ReportProjectClosed(ProjectReport report)
        {
            PostReportEntry(new ProjectEvent()
            {
                EventType = ProjectEventType.ProjectClosed,
                NumberOfModels = report.NumberOfModels,
                ProjectId = report.ProjectId,
            });
        }



        /// <summary>
        /// Post the report entry
        /// </summary>
        /// <param name="reportEntry">The report entry instance.</param>
        private void PostReportEntry (AbstractReportEntry reportEntry)
        {
             // A null entry throws here, outside the try block, so it propagates to the caller
             // instead of being logged and swallowed.
             if(reportEntry == null)
             {
                 throw new ArgumentNullException("reportEntry");
             }

             try
            {
                // CallOneWay runs the lambda, notifies every imported error observer of an
                // exception, writes it to debug output and rethrows; the catch below then stops
                // the rethrown exception.
                CallOneWay(() => Tekla.ArrowheadOnline.Client.Reporting.QueueReportEntry(reportEntry));
            }
            catch(Exception e)
            {
                // Usage reporting is best effort: the failure is only written to debug output and
                // the calling operation continues.
                DebugOutput.WriteLine(this, "Failed to send usage report: {0}", e.Message);
            }
            
        }
    }
}
