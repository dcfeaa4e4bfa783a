using System;
using System.Collections.Generic;

namespace Sdk
{
    /// <summary>
    /// Keeps the clean-up of each initialised SDK; Release runs them once, at program exit.
    /// </summary>
    public class SDKManager
    {
        public static SDKManager Instance { get; } = new SDKManager();

        private readonly Dictionary<string, Action> _releases = new Dictionary<string, Action>();

        private SDKManager()
        {
        }

        public void RegisterSDK(string name, Action release)
        {
            lock (this._releases)
            {
                // A second registration under the same name replaces the first, so only the latest
                // clean-up runs.
                this._releases[name] = release;
            }
        }

        public void Release()
        {
            Action[] releases;
            lock (this._releases)
            {
                // Actions are copied and the table cleared under the lock, so a second Release
                // runs nothing. A clean-up that throws is logged and the rest still run.
                releases = new Action[this._releases.Count];
                this._releases.Values.CopyTo(releases, 0);
                this._releases.Clear();
            }
            foreach (Action release in releases)
            {
                try
                {
                    release();
                }
                catch (Exception ex)
                {
                    Alvimex.Comm.LogHelper.Error("释放SDK出错:" + ex.Message);
                }
            }
        }
    }
}
