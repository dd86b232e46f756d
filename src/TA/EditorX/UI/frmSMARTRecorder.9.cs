/*
 * Helpers and types for the recorder form: static accessors read the StepDetails and FN cells of a
 * data row and a grid row's index, enums name a command's origin, a play mode and a command kind,
 * an attribute gives enum fields a description looked up by number, and two delegates carry work
 * onto a control's thread.
 */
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
using Automation.Common;
using Automation.ObjectModel;
using Automation.ObjectAccessibility;
using TA.CustomControls;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace TA.EditorX.UI
{
    public partial class frmSMARTRecorder : Form
    {
        private static string GetFieldText(DataRow r1)
        {
            // A DBNull cell comes back as null, and a table without this column throws.
            return r1.Field<string>("StepDetails");
        }
        private static int GetRowIndex(DataGridViewRow r)
        {
            // A shared grid row reports -1 here.
            return r.Index;
        }
        private static string GetNameField(DataRow r1)
        {
            return r1.Field<string>("FN");
        }

        public enum CommandFrom
        {
            IfLoopCheckPoint = 0,
            SMARTRecorder = 1,
            BulkEdit = 2,
            Undefined = 3,
            Editor = 4,
            IntellipFileEditor = 5,
        }

        /// <summary>
        /// Only Window, LocalAvatar and GlobalAvatar carry a HiddenDescription, so only these three
        /// yield a description through DescriptionAttribute.
        /// </summary>
        private enum PlayMode
        {
            Object = 0,
            Coordinate = 1,
            Image = 2,
            [HiddenDescription(570464)]
            Window = 3,
            [HiddenDescription(570492)]
            LocalAvatar = 4,
            [HiddenDescription(570520)]
            GlobalAvatar = 5,
            Test = 6,
            Avatar = 7,
        }

        /// <summary>
        /// The description of a source kind: the hidden name that the source radios give it.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        private sealed class HiddenDescriptionAttribute : System.ComponentModel.DescriptionAttribute
        {
            /// <summary>
            /// The id is resolved by DecryptStringResource each time reflection builds the
            /// attribute, not when the enum is loaded.
            /// </summary>
            public HiddenDescriptionAttribute(int id)
                : base(ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(id))
            {
            }
        }

        /// <summary>Runs a step of the avatar list on the form's thread.</summary>
        private delegate void delegagteSetMainImageProperties();

        /// <summary>Adds an avatar thumbnail to a panel on the panel's thread.</summary>
        public delegate void AddAvatarThumbHandler(ref FlowLayoutPanel flwPanel, AvatarControl objAvatarCnt);

        private enum TypeOfCommad
        {
            Window = 0,
            Avatar = 1,
        }
    }
}
