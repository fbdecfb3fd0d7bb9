/*
 * Checks the public-key trust between clients: the safety-key exchange shown when unknown clients
 * meet, the trusted network list with its confirmations, and the safety key itself. Trusted keys
 * are read back from each client's settings, so a rejection must leave them unchanged.
 */
using System.Reactive.Linq;
using Avalonia.Headless.XUnit;
using ByteSync.Business;
using ByteSync.Services.TrustedNetworks;
using ByteSync.ViewModels.TrustedNetworks;

namespace ByteSync.Tests;

public class TrustTests
{
    [AvaloniaFact]
    public async Task Key_check_runs_once_then_known_keys_join_straight_through_and_a_rejection_ends_the_join()
    {
        await TestServer.Shared();
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        var session = creator.SessionService.Session!;
        // TwoClientsInSession already validated both keys, so the joiner can leave and rejoin
        // without a new check.
        await joiner.SessionService.QuitAsync();
        var shownExchange = creator.MainWindowViewModel.Flyout.Content;

        // A null result means the join succeeded, and the creator's flyout still holds the earlier
        // exchange, so no new check was opened.
        Assert.Null(await joiner.SessionService.JoinAsync(session.SessionId, session.Password));
        Assert.Same(shownExchange, creator.MainWindowViewModel.Flyout.Content);

        var stranger = await TestServer.ConnectClient();
        var join = stranger.SessionService.JoinAsync(session.SessionId, session.Password);
        // The stranger's key is unknown, so a key check runs. The creator's side refuses it, which
        // ends the pending join.
        var (strangerSide, creatorSide) = await SessionTests.ValidateKeyCheck(stranger, creator, memberValidates: false);

        Assert.Equal("JoinCloudSession_TrustCheckFailed", await join);
        Assert.True(strangerSide.IsJoinerSide);
        Assert.False(creatorSide.IsJoinerSide);
        Assert.Equal(new TrustDataParameters(1, 2), strangerSide.TrustDataParameters);
        Assert.True(strangerSide.ShowError && creatorSide.ShowError);
        // Both sides must derive the same safety-key parts for the users to compare.
        Assert.Equal(strangerSide.SafetyKeyParts, creatorSide.SafetyKeyParts);
        // A refused check stores no key on either side.
        Assert.Empty(stranger.SettingsService.Settings.TrustedPublicKeys);
        Assert.DoesNotContain(creator.SettingsService.Settings.TrustedPublicKeys,
            k => k.ClientId == stranger.SettingsService.Settings.ClientId);
    }

    [AvaloniaFact]
    public async Task Trusted_network_lists_validated_clients_and_deletes_them_or_renews_the_key_after_asking()
    {
        await TestServer.Shared();
        var (creator, joiner) = await SessionTests.TwoClientsInSession();
        var network = new TrustedNetworkViewModel(creator.TrustService, creator.LocalizationService);
        var trusted = network.TrustedPublicKeys.TrustedPublicKeys.Single();
        Assert.Equal(joiner.SettingsService.Settings.ClientId, trusted.ClientId);
        Assert.Equal(TrustService.Display(joiner.SettingsService.Settings.PublicKey!), trusted.PublicKey);

        // Deleting only raises a confirmation question. Answering No clears the question and keeps
        // the key.
        network.DeleteTrustedPublicKeyCommand.Execute(trusted).Subscribe();
        Assert.Equal("TrustedPublicKeyView_DeleteTrustedPublicKey_Title", network.ConfirmationQuestion!.TitleKey);
        network.ConfirmationQuestion.AnyButtonCommand.Execute(MessageBoxResult.No).Subscribe();
        await TestServer.WaitUntil(() => network.ConfirmationQuestion == null);
        Assert.Single(network.TrustedPublicKeys.TrustedPublicKeys);
        network.DeleteTrustedPublicKeyCommand.Execute(trusted).Subscribe();
        network.ConfirmationQuestion!.AnyButtonCommand.Execute(MessageBoxResult.Yes).Subscribe();
        await TestServer.WaitUntil(() => network.TrustedPublicKeys.TrustedPublicKeys.Count == 0);

        var oldKey = network.MyPublicKey;
        network.RenewPublicKeyCommand.Execute().Subscribe();
        // Renewal asks first too, and No keeps the current key.
        network.ConfirmationQuestion!.AnyButtonCommand.Execute(MessageBoxResult.No).Subscribe();
        await TestServer.WaitUntil(() => network.ConfirmationQuestion == null);
        Assert.Equal(oldKey, network.MyPublicKey);

        // A second trusted entry shows that renewal clears the whole list, not just the keys of
        // session members.
        creator.TrustService.Trust("other", "key");
        network.RenewPublicKeyCommand.Execute().Subscribe();
        network.ConfirmationQuestion!.AnyButtonCommand.Execute(MessageBoxResult.Yes).Subscribe();
        await TestServer.WaitUntil(() => network.MyPublicKey != oldKey);
        Assert.Empty(network.TrustedPublicKeys.TrustedPublicKeys);
    }

    [Fact]
    public void Safety_key_is_the_same_on_both_sides_and_a_changed_key_is_not_trusted()
    {
        var parts = TrustService.SafetyKeyParts("keyA", "keyB");
        // Twelve parts per key pair. Swapping the two keys gives the same parts, and changing
        // either key gives different parts.
        Assert.Equal(12, parts.Length);
        Assert.Equal(parts, TrustService.SafetyKeyParts("keyB", "keyA"));
        Assert.NotEqual(parts, TrustService.SafetyKeyParts("keyA", "keyC"));
    }
}
