/*
 * Lists the operations a chat client exposes: plain, group and private messages, plus notices when
 * a group is created or a user joins or leaves one.
 */
namespace Solletra.IncuCyte.Models.Example
{
    public interface IChatClient
    {
        void SendMessage(string user, string message);
        void SendGroupMessage(string user, string groupName, string message);
        void SendPrivateMessage(string fromUser, string toUser, string message);
        void NotifyGroupCreated(string user, string groupName);
        void NotifyUserJoinedGroup(string user, string groupName);
        void NotifyUserLeftGroup(string user, string groupName);
    }
}
