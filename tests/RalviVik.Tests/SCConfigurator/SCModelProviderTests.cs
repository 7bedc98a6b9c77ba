/*
 * Integration tests that drive the configurator's model provider against the shared settings
 * server fixture, using the static EventService aggregator to both trigger operations and observe
 * their results. Most steps call Next, which subscribes to an event, starts an operation and
 * blocks until that event arrives, so the provider's asynchronous service calls complete on pool
 * threads. The long test follows one configuration through every stage: login, loading of cabinets
 * and dialogs, a save with a user assignment, a lock held by a second session of the same user,
 * reload, unlock and duplication. The other tests cover kind validation, refusal of a duplicate
 * name, a save that cannot reach the service, and dialog field enrichment.
 */
namespace RalviVik.Tests.SCConfigurator
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using Microsoft.Practices.Prism.Events;
    using RalviVik.Silverlight.Common;
    using RalviVik.Silverlight.Localization;
    using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
    using RalviVik.Silverlight.SCConfigurator.Common.Events;
    using RalviVik.Silverlight.SCConfigurator.Model;
    using RalviVik.Silverlight.SCConfigurator.Resources;
    using RalviVik.Tests.WafSettings;
    using RalviVik.WAFServices;
    using RalviVik.WAFServices.Clients;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.Locks;
    using RalviVik.WAFServices.DataContracts.Relations;
    using RalviVik.WAFServices.DataContracts.SettingsService;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Xunit;

    public class SCModelProviderTests : IClassFixture<SettingsServerFixture>
    {
        /// <summary>
        /// Shared server for the whole class; NewClient gives a fresh client on each call and Url
        /// its endpoint.
        /// </summary>
        private readonly SettingsServerFixture fixture;

        public SCModelProviderTests(SettingsServerFixture fixture)
        {
            this.fixture = fixture;
            // With no synchronization context, the Completed events of the event-based async
            // client calls are raised on pool threads while the test thread blocks in its waits.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>The provider as the application builds it: with the language wrapper over the configurator's own resources.</summary>
        private static SCModelProvider NewProvider(SettingsServiceClient client)
        {
            // The provider gets the client passed in, so every service call it makes goes to that
            // client's endpoint; the tests below choose that endpoint.
            return new SCModelProvider(new LanguageWrapper(new LocalizationHandler(null, LanguageResources.ResourceManager, "RalviVik.Silverlight.SCConfigurator", "en-US")), client, CultureInfo.InvariantCulture);
        }

        /// <summary>Starts an operation and waits for the configurator event it ends with.</summary>
        private static TPayload Next<TEvent, TPayload>(Action start, Func<TPayload, bool> match = null)
            where TEvent : CompositePresentationEvent<TPayload>, new()
        {
            TPayload result = default(TPayload);
            var done = new ManualResetEvent(false);
            // Payloads that match rejects are ignored, so an earlier publish of the same event
            // type, such as one made before a flag is set, does not end the wait.
            Action<TPayload> handler = p => { if (match == null || match(p)) { result = p; done.Set(); } };
            // Subscribing before start matters because start may publish synchronously; an event
            // raised before the subscription would be missed and the wait would time out.
            EventService.Aggregator.GetEvent<TEvent>().Subscribe(handler);
            try
            {
                start();
                // After 30 seconds without a matching payload the test fails, naming the event
                // type.
                Assert.True(done.WaitOne(30000), typeof(TEvent).Name + " not published");
            }
            finally
            {
                // Removal in finally keeps a timeout or a throwing start from leaving the handler
                // on the static aggregator, where it would keep catching payloads in later tests.
                EventService.Aggregator.GetEvent<TEvent>().Unsubscribe(handler);
            }
            return result;
        }

        /// <summary>Tries the lock from another session (and gives it back when granted).</summary>
        private DWLockedResponse LockFromOtherSession(ClientServiceSession other, Guid guid)
        {
            // A separate client per probe keeps its LockSettingsCompleted handler from stacking on
            // another client's event.
            var client = fixture.NewClient();
            var item = new LockItem { SettingType = DWLockedSettings.SmartConnect, SettingID = guid };
            LockSettingsCompletedEventArgs result = null;
            var done = new ManualResetEvent(false);
            client.LockSettingsCompleted += (s, e) => { result = e; done.Set(); };
            client.LockSettingsAsync(other, new System.Collections.ObjectModel.ObservableCollection<LockItem> { item });
            Assert.True(done.WaitOne(30000), "no lock answer");
            Assert.Null(result.Error);
            // Single asserts the answer holds exactly one entry, one per item in the one-item
            // request.
            var response = result.Result.Single().Response;
            // A granted probe releases the lock again so the probe itself does not leave the
            // configuration locked; any other answer means some session still holds it.
            if (response == DWLockedResponse.Okay) client.ClearLockAsync(other, item);
            return response;
        }

        [Fact]
        public void LogsIn_LoadsCabinetsAndDialogs_SavesWithAssignedUsers_ClearsItsStaleLock_ReadsBackAndUnlocks()
        {
            var errors = new List<Exception>();
            // Collects communication errors raised anywhere during the flow; the list is checked
            // empty at the end.
            Action<CommunicationErrorEventArgs> communicationError = e => errors.Add(e.Error);
            EventService.Aggregator.GetEvent<CommunicationErrorOccured>().Subscribe(communicationError);
            var client = fixture.NewClient();
            var session = client.LoginWithAutoRelogin(new DWCredentials("admin", "secret", "Org"));
            // A second session with the same credentials acts as the other open session that takes
            // the lock below.
            var other = fixture.NewClient().LoginWithAutoRelogin(new DWCredentials("admin", "secret", "Org"));
            // A store dialog, given to the stand-in through its save operation (file cabinets cross the wire only
            // where WPF's PresentationCore is, which their header's colour methods name: not under Mono).
            var fcHeader = new FileCabinetHeader { Guid = Guid.NewGuid(), Name = "Archive" };
            // The dialog's FileCabinetGuid points at fcHeader; the dialog header is picked back
            // out of the loaded list by that guid.
            var dialog = new StoreDialog { Header = new StoreDialogHeader { Guid = Guid.NewGuid(), Name = "Store invoice", FileCabinetGuid = fcHeader.Guid },
                                           Fields = new List<DialogField> { new DialogField(Guid.NewGuid(), DWFieldType.Text, "INVOICE_NO") { Visible = true, IsUserDefinedField = true } } };
            // An Error of null means the service stored the dialog.
            Assert.Null(SettingsServiceClientTests.Await<AsyncCompletedEventArgs>(h => client.SaveStoreDialogCompleted += h, () => client.SaveStoreDialogAsync(session, dialog, SaveFlags.New)).Error);
            var provider = NewProvider(client);
            // Both rights the configurator asks for at login come back granted: the administrator configures and manages.
            Next<RightsChanged, RightsChangedEventArgs>(() => EventService.Aggregator.GetEvent<LoginFinished>().Publish(new LoginFinishedEventArgs { LoginInformation = new LoginInfo { Session = session } }),
                e => provider.CurrentUserHasRights && provider.CurrentUserCanManage);

            Assert.NotNull(Next<FileCabinetHeadersLoaded, FileCabinetHeadersLoadedEventArgs>(provider.StartLoadingFileCabinetHeaders).Headers);
            // Only the payload carrying store dialog headers ends the wait; Single then asserts
            // exactly one store dialog belongs to the cabinet.
            var dlgHeader = Next<DialogHeadersLoaded, DialogHeadersLoadedEventArgs>(() => provider.StartLoadingDialogHeaders(DialogTypes.StoreAndInfo), e => e.StoreDialogHeaders != null)
                .StoreDialogHeaders.Single(h => h.FileCabinetGuid == fcHeader.Guid);

            // The new configuration is available at once: its guid is read on the next line
            // without waiting for any event.
            provider.StartLoadingNewConfiguration(SmartConnectType.SmartIndexEnhancement);
            var guid = provider.CurrentConfiguration.Header.Guid;
            var picked = Next<DialogLoaded<StoreDialogHeader>, DialogLoadedArgs<StoreDialogHeader>>(() => provider.StartLoadingDialog(dlgHeader)).LoadedDialog;
            Assert.Equal("INVOICE_NO", picked.Fields.Single().DBName);
            // Passing the full dialog and its cabinet sets the configuration's target dialog guid
            // and type, as the asserts below check.
            provider.ChangeDialog(picked, fcHeader);
            Assert.Equal(dialog.Header.Guid, provider.CurrentConfiguration.Header.Target.DialogGuid);
            Assert.Equal(DWDialogTypes.Store, provider.CurrentConfiguration.Header.Target.DialogType);
            provider.CurrentConfiguration.Header.Name = "Invoices";
            // The users step assigns the configuration as 009's assignment panel does; the save writes the assignment.
            var assigned = new Relationship(guid, RelationSettingsType.Smartconnect, session.UserGuid, RelationSettingsType.User, RelationRight.Admin);
            provider.Relationships = new ObservableCollection<Relationship> { assigned };
            // The outer wait subscribes first, so an AlertConfigurationChanged published while the
            // save runs is caught; the inner wait ends only when the reloaded headers include the
            // new guid.
            Next<AlertConfigurationChanged, ConfigurationChangedEventArgs>(() =>
                Next<SmartConnectHeadersLoaded, SmartConnectHeadersLoadedEventArgs>(() => provider.SaveCurrentConfiguration(SaveFlags.New), e => e.Headers.Any(h => h.Guid == guid)));
            Assert.False(provider.IsCurrentConfigurationChanged);
            // A header with a fresh guid but the saved name "Invoices" is refused as
            // DuplicateName, and ResultObject is the stored header that holds the name.
            var refused = new SaveValidator(provider).ValidateOperation(SaveType.SaveAs, new PrivateHeader(new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Invoices" }));
            Assert.Equal(SaveResultType.DuplicateName, refused.ResultType);
            Assert.Equal(guid, ((SmartConnectHeader)refused.ResultObject).Guid);

            provider.CloseCurrentConfiguration(false);
            // A session the same user left open holds the lock: the configurator asks, and on yes clears it and loads.
            var otherClient = fixture.NewClient();
            var item = new LockItem { SettingType = DWLockedSettings.SmartConnect, SettingID = guid };
            // The other session takes the lock through its own client before the provider asks for
            // the configuration.
            SettingsServiceClientTests.Await<LockSettingsCompletedEventArgs>(h => otherClient.LockSettingsCompleted += h, () => otherClient.LockSettingsAsync(other, new ObservableCollection<LockItem> { item }));
            // Because the lock is held by another session, the load stops and publishes
            // AskForUnlock instead of loading.
            var asked = Next<AskForUnlock, AskForUnlockEventArgs>(() => provider.StartLoadingSmartConnectConfiguration(guid));
            SmartConnectLoadedEventArgs loaded = null;
            // Both waits subscribe before the answer is published. Sending the asked payload back
            // as ResponseForUnlock answers yes, and the provider then clears the lock and loads
            // both the configuration and its relationships.
            var relations = Next<RelationshipsLoaded, RelationshipsLoadedEventArgs>(() =>
                loaded = Next<SmartConnectLoaded, SmartConnectLoadedEventArgs>(() => EventService.Event<ResponseForUnlock>().Publish(asked)));
            Assert.Equal("Invoices", loaded.LoadedConfiguration.Header.Name);
            Assert.Equal(assigned, relations.Relationships.Single());
            Assert.Equal(guid, provider.CurrentConfiguration.Header.Guid);
            // After the load, the provider's own session holds the lock, so the other session is
            // refused.
            Assert.Equal(DWLockedResponse.LockedByOther, LockFromOtherSession(other, guid));

            provider.UnLockConfiguration(guid);
            // The unlock is not awaited. The loop probes every 100 ms for up to 30 seconds until
            // the other session is granted the lock; each probe that succeeds releases it again.
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (LockFromOtherSession(other, guid) != DWLockedResponse.Okay)
            {
                Assert.True(DateTime.UtcNow < deadline, "the configuration stayed locked");
                Thread.Sleep(100);
            }

            // Duplicating publishes SmartConnectLoaded with a copy under a new guid, and that copy
            // becomes the current configuration.
            var copy = Next<SmartConnectLoaded, SmartConnectLoadedEventArgs>(() => provider.DuplicateConfiguration(guid)).LoadedConfiguration;
            Assert.NotEqual(guid, copy.Header.Guid);
            Assert.Same(copy, provider.CurrentConfiguration);
            // The handler is removed before the final assert so a failure does not leave it
            // subscribed.
            EventService.Aggregator.GetEvent<CommunicationErrorOccured>().Unsubscribe(communicationError);
            Assert.Empty(errors);
        }

        /// <summary>Each kind the configurator starts is the kind 040's validator checks as such, with the process
        /// configuration of that kind (a smart index's is the one 045's runtime reads).</summary>
        [Fact]
        public void NewSmartSearchAndSmartIndex_AreTheKindsTheValidatorChecks()
        {
            var client = fixture.NewClient();
            var provider = NewProvider(client);
            provider.OnLoginCompleted(new LoginFinishedEventArgs { LoginInformation = new LoginInfo { Session = client.LoginWithAutoRelogin(new DWCredentials("admin", "secret", "Org")) } });
            // Runs the desktop validator on the current configuration and keeps only steps whose
            // names start with "ValidateSmart". From each message's single text it takes three
            // characters starting at index 5, giving codes such as "G01"; Text.Single also asserts
            // that each message has exactly one text.
            Func<string[]> kindCodes = () => new RalviVik.Desktop.SmartConnect.Common.Validator.DefaultValidatorFacade()
                .Validate(provider.CurrentConfiguration, RalviVik.Desktop.Plugins.SmartConnect.ApplicationHolder.ValidationMessagesProvider).Steps
                .Where(s => s.Name.StartsWith("ValidateSmart")).SelectMany(s => s.Messages).Select(m => m.Text.Single().Substring(5, 3)).ToArray();

            provider.StartLoadingNewConfiguration(SmartConnectType.SmartSearch);
            Assert.Equal(new[] { "G01" }, kindCodes()); // no hotkey or button; no G02: its process configuration is a search's
            provider.StartLoadingNewConfiguration(SmartConnectType.SmartIndexEnhancement);
            // Setting the hotkey changes which codes the index enhancement's check reports.
            provider.CurrentConfiguration.Header.Hotkey.Key = System.Windows.Input.Key.F2;
            Assert.Equal(new[] { "H01" }, kindCodes()); // the hotkey noted; no H03: its process configuration is an index's
        }

        [Fact]
        public void SaveValidator_RefusesSaveAsUnderAnotherConfigurationsName()
        {
            // No call reaches the service here: the validator works only on the Headers filled in
            // by hand below.
            var provider = NewProvider(new SettingsServiceClient(new BasicHttpBinding(), new EndpointAddress(fixture.Url)));
            var stored = new SmartConnectHeader { Guid = Guid.NewGuid(), Name = "Orders" };
            provider.Headers.Add(stored);
            provider.CurrentConfiguration = new SmartConnectConfiguration(SmartConnectType.SmartIndexEnhancement);
            provider.CurrentConfiguration.Header.Guid = Guid.NewGuid();
            provider.CurrentConfiguration.Header.Name = "Orders";
            var validator = new SaveValidator(provider);

            // The current configuration has another guid but the stored name "Orders", so it is
            // refused, and ResultObject is the very header instance added above.
            var refused = validator.ValidateOperation(SaveType.SaveAs);
            Assert.Equal(SaveResultType.DuplicateName, refused.ResultType);
            Assert.Same(stored, refused.ResultObject);

            provider.CurrentConfiguration.Header.Name = "Orders 2";
            // Once the name differs from every stored header, the same check returns OK.
            Assert.Equal(SaveResultType.OK, validator.ValidateOperation(SaveType.SaveAs).ResultType);
        }

        /// <summary>A save that does not reach the settings service leaves the configuration changed, so closing it
        /// still asks to save the edits.</summary>
        [Fact]
        public void FailedSave_LeavesTheConfigurationChanged()
        {
            // The session comes from the real fixture server, so only the provider's own calls
            // fail.
            var session = fixture.NewClient().LoginWithAutoRelogin(new DWCredentials("admin", "secret", "Org"));
            // The provider's client points at a free URL where nothing listens.
            var provider = NewProvider(new SettingsServiceClient(new BasicHttpBinding(), new EndpointAddress(ProgramRunner.FreeUrl("SettingsService"))));
            int failed = 0;
            try
            {
                // The two rights asked at login and the save all fail to reach the service.
                Next<CommunicationErrorOccured, CommunicationErrorEventArgs>(() =>
                {
                    provider.OnLoginCompleted(new LoginFinishedEventArgs { LoginInformation = new LoginInfo { Session = session } });
                    provider.StartLoadingNewConfiguration(SmartConnectType.SmartIndexEnhancement);
                    provider.CurrentConfiguration.Header.Name = "Invoices";
                    provider.SaveCurrentConfiguration(SaveFlags.New);
                }, e => Interlocked.Increment(ref failed) == 3);
                // The failed save leaves the changed flag set.
                Assert.True(provider.IsCurrentConfigurationChanged);
            }
            finally
            {
                // The provider's handlers are removed from the static aggregator so events
                // published by later tests no longer reach this provider.
                EventService.Aggregator.GetEvent<LoginFinished>().Unsubscribe(provider.OnLoginCompleted);
                EventService.Event<ResponseForUnlock>().Unsubscribe(provider.OnResponseForUnlock);
            }
        }

        [Fact]
        public void DialogChanger_TakesTheNewDialogsLockAndTheCabinetsFixedText()
        {
            var field = new RecognitionField { Locked = false, FixedEntry = "old" };
            var dialogField = new DialogField { Locked = true, FixedEntry = "from dialog" };
            var cabinetField = new Field { FixedEntry = FixedEntryTypes.FixedValue, FixedValue = "from cabinet" };

            // Locked comes from the dialog field, and the fixed text comes from the cabinet
            // field's FixedValue because its type is FixedValue. The type is stored as the enum's
            // name, and true reports a change.
            Assert.True(DialogChanger.EnrichRecognitionField(field, dialogField, cabinetField));
            Assert.True(field.Locked);
            Assert.Equal("from cabinet", field.FixedEntry);
            Assert.Equal("FixedValue", field.FCFixedEntryType);
            // A second call with the same inputs finds the values already equal and returns false.
            Assert.False(DialogChanger.EnrichRecognitionField(field, dialogField, cabinetField));
        }
    }
}
