using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;

namespace DevOperate
{
    /// <summary>
    /// The device the program talks to.
    /// </summary>
    public static class CSysMess
    {
        /// <summary>Columns guid (string), mess (DevMess), defdt (DataTable of defaults).</summary>
        public static DataRow CurDevRow;

        /// <summary>
        /// Loads the defaults file, builds the device row and its frame queue, and makes it current.
        /// </summary>
        public static DataRow CreateDevRow(string defaultsPath)
        {
            DataTable defdt = LoadDefaults(defaultsPath);
            DataTable devs = new DataTable("Dev");
            devs.Columns.Add("guid", typeof(string));
            devs.Columns.Add("mess", typeof(DevMess));
            devs.Columns.Add("defdt", typeof(DataTable));
            string guid = Guid.NewGuid().ToString();
            devs.Rows.Add(guid, new DevMess(defdt), defdt);
            DataSend.DevFrameList[guid] = new ConcurrentQueue<DataFrame>();
            CurDevRow = devs.Rows[0];
            return CurDevRow;
        }

        /// <summary>
        /// Reads the tab-separated defaults: a header line naming the columns, then one row a line.
        /// </summary>
        private static DataTable LoadDefaults(string path)
        {
            string[] lines = File.ReadAllLines(path);
            DataTable dt = new DataTable("defdt");
            foreach (string name in lines[0].Split('\t'))
                dt.Columns.Add(name, typeof(string)).DefaultValue = "";
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    dt.Rows.Add(lines[i].Split('\t'));
            }
            return dt;
        }

        /// <summary>
        /// The filter type names (part 0) or their hex codes (part 1) from HPF/Out/Type fixedval.
        /// </summary>
        internal static string[] FilterTypes(DataTable dt, int part)
        {
            DataRow[] rows = dt.Select("module='HPF' and chntype='Out' and parmname='Type'");
            return rows[0]["fixedval"].ToString().Replace("\n", "").Split('|')[part].Split(',');
        }
    }
}
