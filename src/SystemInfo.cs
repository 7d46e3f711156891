namespace Torretra.Core.Information
{
    using System;

    /// <summary>
    /// Information about the system the program runs on.
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// The information of this system.
        /// </summary>
        public static readonly SystemInfo CurrentInfo = new SystemInfo();

        /// <summary>
        /// The models opened by default: the GUIDs of the MODEL_LIST setting, separated by ';'.
        /// </summary>
        public Guid[] ModelList
        {
            get
            {
                string[] ids = (Environment.GetEnvironmentVariable("MODEL_LIST") ?? "").Split(new char[] { ';' },
                    StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                Guid[] res = new Guid[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    res[i] = new Guid(ids[i]);
                return res;
            }
        }
    }
}
