/*
 * Builds a table of the shell verbs registered under the machine-wide Explorer CommandStore\shell
 * registry key and keeps it for later use. The first read of CommandStore scans the registry once
 * and caches the result. Each verb subkey becomes one row with a display name, tooltip, icon and
 * icon path. The raw MUIVerb and Description values are stored next to their ExtractString
 * results, and a fixed shell32.dll icon is used when no icon can be loaded. AddCommandToDataStore
 * builds a row with the same columns from values the caller supplies.
 */
namespace ContextMenuTuner
{
    using Microsoft.Win32;
    using System;
    using System.Data;
    using System.Drawing;
    using WinaeroControls.API;

    internal static class CommandStorage
    {
        /// <summary>
        /// Stays null until CommandStore is first read, then holds the same table for the life of
        /// the process.
        /// </summary>
        private static DataTable _CommandStore;

        /// <summary>
        /// Only the first access scans the registry, so registry changes made after that are not
        /// reflected in the returned table.
        /// </summary>
        public static DataTable CommandStore
        {
            get
            {
                if (_CommandStore == null)
                {
                    _CommandStore = GetCommandStore();
                }
                return _CommandStore;
            }
        }

        private static DataTable GetCommandStore()
        {
            // These column names are the keys used by every row assignment below; dcCheck is typed
            // bool and dcIcon is typed Icon.
            DataTable dtCommandStore = new DataTable("MyDataTable");

            DataColumn column = new DataColumn("dcCheck");
            column.DataType = typeof(bool);
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcIcon");
            column.DataType = typeof(Icon);
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcName");
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcToolTip");
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcCommand");
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcIconPath");
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcNameID");
            dtCommandStore.Columns.Add(column);

            column = new DataColumn("dcToolTipID");
            dtCommandStore.Columns.Add(column);

            // The key is opened read-only. If it does not exist, the table is returned with its
            // columns but no rows.
            RegistryKey rwkStore = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell");
            if (rwkStore != null)
            {
                foreach (string subKeyName in rwkStore.GetSubKeyNames())
                {
                    RegistryKey subKey = rwkStore.OpenSubKey(subKeyName);

                    string name = subKey.GetValue("MUIVerb", "").ToString();
                    // The raw registry value is kept as nameID. Missing values default to an empty
                    // string, and ExtractString is only applied to non-empty text.
                    string nameID = name;
                    if (name.Length > 0)
                    {
                        name = name.ExtractString();
                    }

                    string toolTip = subKey.GetValue("Description", "").ToString();
                    string toolTipID = toolTip;
                    if (toolTip.Length > 0)
                    {
                        toolTip = toolTip.ExtractString();
                    }

                    Icon icon = null;
                    string iconPath = subKey.GetValue("Icon", "").ToString();
                    if (iconPath.Length > 0)
                    {
                        icon = iconPath.ExtractIcon(false);
                    }
                    // This runs both when there is no Icon value and when extraction returns null.
                    // The unexpanded path is stored, while the expanded form is used for
                    // extraction.
                    if (icon == null)
                    {
                        iconPath = "%windir%\\system32\\shell32.dll,3";
                        icon = Environment.ExpandEnvironmentVariables("%windir%\\system32\\shell32.dll,3").ExtractIcon(true);
                    }

                    subKey.Close();

                    DataRow dr = dtCommandStore.NewRow();
                    dr["dcCheck"] = false;
                    dr["dcCommand"] = subKeyName;
                    // A verb without MUIVerb text is shown by its key name. For example, a subkey
                    // "Windows.Copy" with no MUIVerb appears as "Windows.Copy".
                    dr["dcName"] = ((name.Length > 0) ? name : subKeyName);
                    dr["dcNameID"] = nameID;
                    dr["dcToolTip"] = toolTip;
                    dr["dcToolTipID"] = toolTipID;
                    dr["dcIcon"] = icon;
                    dr["dcIconPath"] = iconPath;

                    dtCommandStore.Rows.Add(dr);
                }
                rwkStore.Close();
            }

            // Only DefaultView is sorted; Rows keep the registry enumeration order.
            dtCommandStore.DefaultView.Sort = "dcName ASC";

            return dtCommandStore;
        }

        /// <summary>
        /// Returns a new row without adding it to dt. dcNameID and dcToolTipID are left unset, and
        /// ExtractString runs even when Name or ToolTip is empty.
        /// </summary>
        private static DataRow AddCommandToDataStore(DataTable dt, string command, string Name, string ToolTip, string IconPath)
        {
            Name = Name.ExtractString();
            ToolTip = ToolTip.ExtractString();

            Icon icon = null;
            if (IconPath.Length > 0)
            {
                icon = IconPath.ExtractIcon(false);
            }
            if (icon == null)
            {
                IconPath = "%windir%\\system32\\shell32.dll,3";
                icon = Environment.ExpandEnvironmentVariables("%windir%\\system32\\shell32.dll,3").ExtractIcon(true);
            }

            DataRow dr = dt.NewRow();
            dr["dcCheck"] = false;
            dr["dcCommand"] = command;
            dr["dcName"] = Name;
            dr["dcToolTip"] = ToolTip;
            dr["dcIcon"] = icon;
            dr["dcIconPath"] = IconPath;

            return dr;
        }
    }
}
