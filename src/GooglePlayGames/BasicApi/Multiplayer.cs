/*
 * Callback for a received multiplayer invitation, with a shouldAutoAccept flag.
 */
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
