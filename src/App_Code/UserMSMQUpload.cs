using System.Messaging;
using FT.EndUserDetails;
using FT.GenericBL;

namespace FT.UserBL
{
    public static class UserMSMQUpload
    {
        public static void SendUserDataToODIN(User user)
        {
            using (MessageQueue queue = new MessageQueue(GenericConfigManager.ODIN_QUEUE_PATH))
            {
                queue.Send(user);
            }
        }
    }
}
