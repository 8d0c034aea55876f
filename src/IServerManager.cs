/*
 * Operations a server administrator calls: the user count and user lists, optionally from a start
 * time; messages to one user or to all users; time spans; the maximum user count; the processed
 * image count; and a restart.
 */
using System;

namespace Interfaces
{
    /// <summary>
    /// 辑滚 包府磊啊 距愧拳.
    /// </summary>
    public interface IServerManager
    {
        int GetUserCount();
        User[] GetUserList();
        User[] GetUserList(DateTime start);
        void SendUserMessage(User user);
        void SendUserMessage();
        TimeSpan GetTotalTimeCount();
        TimeSpan GetThisTimeCount();
        int GetMaxUser();
        int GetProcessImageCount();
        bool RestartServer();
    }
}
