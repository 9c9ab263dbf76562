/*
 * Tests of the network services that the program composes with MEF from the assembly of
 * `NetworkService`. They run against the `OnlineServer` that the base class starts for each test.
 * Each `Compose` call stands for one start of the program. The static `User` state links the
 * starts: `StoredProfile` survives between them, and `SignOut` clears only `LoggedInProfile`.
 * Server-side effects are checked with SQL queries through `_server.Select`, and some tests call
 * `StopServer` part way through to exercise offline behaviour and availability reporting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using ArrowheadOnline.Server;
using Microsoft.Win32;
using Tekla.ArrowheadOnline.Client;
using Tekla.Network.Services;
using Tekla.Network.Services.Reporting;
using Tenduke.Client.Client;
using Xunit;

namespace Tekla.Reviewer.Tests.NetworkServices
{
    /// <summary>
    /// Each test has the server stand-in on a free loopback port, a registry key of its own, and the services
    /// composed as the program composes them, over the assembly of NetworkService.
    /// </summary>
    [Collection(OnlineServerCollection.Name)]
    public sealed class NetworkServicesTests : OnlineServerTest
    {
        /// <summary>
        /// These credentials must exist in the server's seed data; the tests expect the first name
        /// "Anna" for them.
        /// </summary>
        private const string Anna = "anna@example.com", AnnaPassword = "anna-secret";

        /// <summary>The services of one start of the program.</summary>
        private CompositionContainer Compose()
        {
            // A fresh container creates every export anew, as a new start of the program does. The
            // container is added to the base class's list, which disposes it at the end of the
            // test.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(NetworkService).Assembly));
            _containers.Add(container);
            return container;
        }

        [Fact]
        public void BeginSession_signs_in_and_stores_the_profile()
        {
            // Besides returning the profile, `BeginSession` leaves it in `User.StoredProfile`,
            // which later starts read.
            var profile = Compose().GetExportedValue<IAuthentication>().BeginSession(Anna, AnnaPassword);
            Assert.Equal("Anna", profile.FirstName);
            Assert.Equal(Anna, User.StoredProfile.Email);
        }

        [Fact]
        public void A_refused_sign_in_throws_the_servers_result_code()
        {
            // The server's result code appears as `StatusCode`. Nobody was signed in beforehand,
            // because the base constructor signed out, and after the refusal `LoggedInProfile` is
            // still null.
            var error = Assert.Throws<NetworkServiceException>(() => Compose().GetExportedValue<IAuthentication>().BeginSession(Anna, "wrong"));
            Assert.Equal("InvalidCredentials", error.StatusCode);
            Assert.Null(User.LoggedInProfile);
        }

        [Fact]
        public void ContinueSession_signs_in_again_with_the_stored_credential()
        {
            Compose().GetExportedValue<IAuthentication>().BeginSession(Anna, AnnaPassword);
            // `SignOut` keeps the stored credential, so the second container, the next start, can
            // sign in without a password.
            SignOut();
            var profile = Compose().GetExportedValue<IAuthentication>().ContinueSession();
            Assert.Equal(Anna, profile.Email);
            // The returned profile is the very instance that becomes `LoggedInProfile`.
            Assert.Same(profile, User.LoggedInProfile);
        }

        [Fact]
        public void ContinueSession_with_the_server_down_falls_back_to_the_stored_profile()
        {
            Compose().GetExportedValue<IAuthentication>().BeginSession(Anna, AnnaPassword);
            SignOut();
            // `_server` is null from here on; the base class's `Dispose` uses `?.` for that
            // reason.
            StopServer();
            Assert.Equal(Anna, Compose().GetExportedValue<IAuthentication>().ContinueSession().Email);
            // Offline, the stored profile is returned, but no one counts as signed in.
            Assert.Null(User.LoggedInProfile);
        }

        [Fact]
        public void SwitchUser_signs_in_as_the_other_user()
        {
            var authentication = Compose().GetExportedValue<IAuthentication>();
            authentication.BeginSession(Anna, AnnaPassword, false);
            // The same authentication object that signed Anna in is used to switch, so it also
            // replaces the logged-in profile.
            Assert.Equal("Ben", authentication.SwitchUser("ben@example.com", "ben-secret", false).FirstName);
            Assert.Equal("ben@example.com", User.LoggedInProfile.Email);
        }

        [Fact]
        public void RegisterUser_makes_an_account_to_sign_in_with()
        {
            var container = Compose();
            // The country comes from the same container's reference data, so it is one of the
            // values the server lists.
            container.GetExportedValue<IUserProfileManagement>().RegisterUser(new RegistrationInfo
            {
                Email = "cleo@example.com", Password = "cleo-secret", FirstName = "Cleo", LastName = "Example",
                Country = container.GetExportedValue<IReferenceData>().Countries.Single(country => country.TwoLetterName == "FI"),
            });
            Assert.Equal("Cleo", container.GetExportedValue<IAuthentication>().BeginSession("cleo@example.com", "cleo-secret").FirstName);
            // `Select` returns rows of columns, so `[0]` is the `country` column; the server
            // stores the two-letter code.
            Assert.Equal("FI", _server.Select("SELECT country FROM Account WHERE email = ?", "cleo@example.com").Single()[0].Value);
        }

        [Fact]
        public void ChangePassword_replaces_the_password()
        {
            var container = Compose();
            var authentication = container.GetExportedValue<IAuthentication>();
            authentication.BeginSession(Anna, AnnaPassword);
            container.GetExportedValue<IUserProfileManagement>().ChangePassword(AnnaPassword, "new-secret");
            // After the change, signing in with the old password through `SwitchUser` must fail.
            Assert.Throws<NetworkServiceException>(() => authentication.SwitchUser(Anna, AnnaPassword));
            Assert.Equal(Anna, authentication.SwitchUser(Anna, "new-secret").Email);
        }

        [Fact]
        public void ResetPassword_has_the_server_send_a_message()
        {
            Compose().GetExportedValue<IUserProfileManagement>().ResetPassword("ben@example.com");
            // Exactly one `PasswordChangeRequest` row must exist for the address.
            Assert.Single(_server.Select("SELECT token FROM PasswordChangeRequest WHERE email = ?", "ben@example.com"));
        }

        [Fact]
        public void CheckForUpdate_returns_the_latest_version()
        {
            // The expected version is the latest one in the server's seed data.
            Assert.Equal("2.10.0", Compose().GetExportedValue<IApplicationDeployment>().CheckForUpdate());
        }

        [Fact]
        public void Reference_data_lists_countries_modelling_software_and_business_types()
        {
            var data = Compose().GetExportedValue<IReferenceData>();
            var names = data.Countries.Select(country => country.Name).ToList();
            // Comparing the list with an invariant-culture sorted copy of itself checks that the
            // server returns countries already sorted.
            Assert.Equal(names.OrderBy(name => name, StringComparer.InvariantCulture), names);
            Assert.Equal("Finland", data.Countries.Single(country => country.TwoLetterName == "FI").Name);
            Assert.Equal("-", data.ModelingSoftware.First());
            Assert.Contains("Fabrication", data.BusinessTypes);
        }

        [Fact]
        public void GetCompanies_by_prefix_returns_the_matching_companies_in_full()
        {
            // The prefix "tecton" matches both "Tecton…" and "Tectonic…". The test sorts the
            // joined texts itself, so the server's order does not matter, and the country filled
            // in shows that full details came back.
            var companies = Compose().GetExportedValue<IReferenceData>().GetCompanies(false, "tecton");
            Assert.Equal(new[] { "Tecton Fabrication GmbH DE", "Tectonic Builders Pty Ltd AU" },
                companies.Select(company => company.CompanyName + " " + company.Country).OrderBy(text => text));
        }

        [Fact]
        public void GetCompanies_lists_the_names_of_all_companies()
        {
            var companies = Compose().GetExportedValue<IReferenceData>().GetCompanies().ToList();
            // Called without arguments, it returns all eight seed companies with names only, so
            // every `Country` is null.
            Assert.Equal(8, companies.Count);
            Assert.All(companies, company => Assert.Null(company.Country));
            Assert.Contains(companies, company => company.CompanyName == "Urban Concrete SA");
        }

        [Fact]
        public void ServerStatus_turns_unavailable_when_a_call_finds_the_server_gone()
        {
            var container = Compose();
            var status = container.GetExportedValue<IServerStatus>();
            // The context is cleared before subscribing; the event is then observed through the
            // wait handle rather than through a context.
            status.SynchronizationContext = null;
            var gone = new ManualResetEventSlim();
            status.ServerAvailabilityChanged += (sender, e) => { if (!e.IsAvailable) gone.Set(); };
            // Availability becomes known asynchronously. `SpinUntil` gives up after 10 s and
            // returns false, which fails the test.
            Assert.True(SpinWait.SpinUntil(() => status.IsServerAvailable, 10000));
            StopServer();
            // `ThrowsAny` also accepts types derived from `CommunicationException`. This failing
            // call is what has to turn the status to unavailable.
            Assert.ThrowsAny<CommunicationException>(() => container.GetExportedValue<IReferenceData>().GetCompanies());
            Assert.True(gone.Wait(10000));
            Assert.False(status.IsServerAvailable);
        }

        [Fact]
        public void Usage_reports_reach_the_server_as_report_entries()
        {
            var reporting = Compose().GetExportedValue<IUsageReporting>();
            // The arguments are expected back in a report entry as `numberOfObjects` 120,
            // `specialModel` True and `projectId` P1.
            var model = new ModelReport(120, true, "P1");
            var project = new ProjectReport(3, "P1");
            reporting.ReportAppSessionStarted();
            reporting.ReportModelAdded(model);
            reporting.ReportModelRemoved(model);
            reporting.ReportModelOpened(model);
            reporting.ReportModelClosed(model);
            reporting.ReportProjectCreated("P1");
            reporting.ReportProjectRemoved("P1");
            reporting.ReportProjectOpened(project);
            reporting.ReportProjectClosed(project);
            reporting.ReportAppSessionClosed();
            // A model added or removed gives two entries, `ProjectEvent` then `ModelEvent`; every
            // other report gives one. Ten calls therefore give twelve entries.
            var expected = new[]
            {
                "ClientSessionEvent SessionStart", "ProjectEvent ModelAdded", "ModelEvent ModelAdded", "ProjectEvent ModelRemoved",
                "ModelEvent ModelRemoved", "ModelEvent ModelOpened", "ModelEvent ModelClosed", "ProjectEvent ProjectCreated",
                "ProjectEvent ProjectRemoved", "ProjectEvent ProjectOpened", "ProjectEvent ProjectClosed", "ClientSessionEvent SessionEnd",
            };
            // The lambda queries the server again on each call, because reports arrive
            // asynchronously; `rowid` order is insertion order.
            Func<List<XElement>> entries = () => _server.Select("SELECT content FROM ReportEntry ORDER BY rowid").Select(row => XElement.Parse(row[0].Value)).ToList();
            Assert.True(SpinWait.SpinUntil(() => entries().Count == expected.Length, 10000));
            Assert.Equal(expected, entries().Select(entry => entry.Attribute("type").Value + " " + entry.Element("eventType").Value));
            // Entry 2 is the `ModelEvent ModelAdded` entry, the first one carrying the model
            // report's fields.
            Assert.Equal("120 True P1", string.Join(" ", new[] { "numberOfObjects", "specialModel", "projectId" }.Select(name => entries()[2].Element(name).Value)));
        }

        [Fact]
        public void Activation_is_refused_while_the_evaluation_counts_down_to_expiry_across_start_ups()
        {
            IApplicationLicense license = null;
            // Each pass composes a new container, one start of the program. The count of starts is
            // kept in the test's own registry key, so it carries over between passes.
            for (int startUp = 1; startUp <= EvaluationStatus.AllowedStartUps + 1; startUp++)
            {
                license = Compose().GetExportedValue<IApplicationLicense>();
                // With N allowed starts: start 1 leaves N-1, start N leaves 0, and start N+1 would
                // give -1, which `Math.Max` clamps to 0 while `HasEvaluationExpired` turns true.
                Assert.Equal(Math.Max(0, EvaluationStatus.AllowedStartUps - startUp), license.EvaluationStartUpsLeft);
                Assert.Equal(startUp > EvaluationStatus.AllowedStartUps, license.HasEvaluationExpired);
            }
            // `license` is the object from the last, expired start; its activation is refused with
            // the code "ActivationRefused".
            Assert.Equal("ActivationRefused", Assert.Throws<NetworkServiceException>(() => license.Activate()).StatusCode);
            Assert.False(license.IsActivated);
            // A key the licence server did not sign does not activate either.
            Registry.CurrentUser.CreateSubKey(_registryKey).SetValue("ActivationKey", "c2lnbmVk");
            // The same licence object is checked again after the value has been written into its
            // registry key.
            Assert.False(license.IsActivated);
        }
    }
}
