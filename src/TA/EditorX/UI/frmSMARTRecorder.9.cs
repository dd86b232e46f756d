using Accessibility;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using TA.BaseLogging;
using TA.EditorX.Properties;
using TA.DataTierLibrary;
using TA.PluginBaseLibrary;
using TA.PluginData;
using TA.RepoSynchronizationLib;
using TA.Utility;
using TA.Utility.Constants;
using Automation.Common;
using Automation.Common.ObjectIdentification;
using Automation.Common.Recorder;
using Automation.ObjectModel;
using TA.Plugin.Utility.IDUtility;
using TA.Plugin.Utility.ESUtility;
using Automation.ObjectAccessibility;
using TA.CustomControls;
using TA.CaptureX;
using TA.MiscUtility;
using System.Diagnostics.CodeAnalysis;
using TA.DataLib;
using System.Drawing.Printing;
using TA.PluginAccessibility;
using TA.ImageProvider;
using TA.Utility.Analyzers;
using TA.Utility.Serialization;

namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        private static string GetFieldText(DataRow r1)
        {
            // Field<string> returns null when the cell holds DBNull, and throws if the row has no
            // StepDetails column.
            return r1.Field<string>("StepDetails");
        }
        private static int GetRowIndex(DataGridViewRow r)
        {
            // Index is -1 for a row that is shared or not yet in a grid.
            return r.Index;
        }
        private static string GetNameField(DataRow r1)
        {
            // Returns null for a DBNull cell, like the StepDetails read.
            return r1.Field<string>("FN");
        }

        /// <summary>
        /// The values are explicit, so any int cast to or from these members depends on them
        /// staying fixed.
        /// </summary>
        public enum CommandFrom
        {
            IfLoopCheckPoint = 0,
            SMARTRecorder = 1,
            BulkEdit = 2,
        }

        private enum PlayMode
        {
            Object = 0,
            Coordinate = 1,
            Image = 2,
        }

        private enum TypeOfCommad
        {
            Window = 0,
            Avatar = 1,
        }
    }
}
