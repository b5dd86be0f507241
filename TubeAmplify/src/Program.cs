using System;
using System.Configuration;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    static class Program
    {
        /// <summary>
        /// Loads the account (the channel AccountChannelId of the config, fetched and stored as the
        /// Self channel when new) and its regions, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string channelId = ConfigurationManager.AppSettings["AccountChannelId"];
            int id = ChannelManager.GetChannelIDFromDatabase(channelId);
            if (id == 0)
            {
                // Fetched channels carry Owner Self, the default, so it is stored as the account.
                ChannelManager.InsertOrUpdateChannel(ChannelManager.GetChannel(channelId), false);
                id = ChannelManager.GetChannelIDFromDatabase(channelId);
            }
            AppGlobals.Account = new AppGlobals.UserAccount { Id = id, Channel = ChannelManager.GetChannelById(id) };
            AppGlobals.dctregion = RegionManager.GetRegionCollectionByAccount(id);
            AppGlobals.Main = new Main();
            Application.Run(AppGlobals.Main);
        }
    }
}
