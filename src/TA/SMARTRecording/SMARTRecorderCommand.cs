using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Automation.Core.TaskModel.CommandModel;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;

namespace TA.SMARTRecording
{
    /// <summary>
    /// A SMART recorder command as its editor sees it: the values of one command of a task, read
    /// from its parameters by <see cref="LoadCommand"/> and written back by <see cref="SaveCommand"/>.
    /// </summary>
    public class SMARTRecorderCommand : SMARTRecorderBase
    {
        #region Fields
        private AAObjectNode objectNode;
        #endregion

        #region Constructor
        /// <summary>Wraps the command and reads its values.</summary>
        public SMARTRecorderCommand(ICommand command)
        {
            MyCommand = command;
            LoadCommand();
        }
        #endregion

        #region Properties
        /// <summary>The task's command that this object edits.</summary>
        public ICommand MyCommand { get; private set; }
        /// <summary>Where the object comes from.</summary>
        public CommandSourceType CommandSource { get; set; }
        /// <summary>How the command finds its target.</summary>
        public PlayMode PlayModeType { get; set; }
        /// <summary>The action the command performs.</summary>
        public AAOABObjectAction SelectedAction { get; set; }
        /// <summary>The captured object.</summary>
        public AAObjectNode AAObjNode
        {
            get { return objectNode; }
            set
            {
                objectNode = value;
                if (value != null && value.objNode != null)
                {
                    ObjectId = value.objNode.UniqueID;
                    ObjectType = Convert.ToString(value.objNode.Role);
                    PropertyInfoTable = GetPropertyDetails(value);
                }
            }
        }
        /// <summary>The captured object with its technology; its SmartObject is null while none is captured.</summary>
        public AASmartObject AASmartObject
        {
            get { return new AASmartObject { SmartObject = objectNode, Technology = Technology }; }
        }
        /// <summary>The technology of the object.</summary>
        public AAOABTechnologyType Technology { get; set; }
        /// <summary>The image of the object.</summary>
        public Bitmap ImageFile { get; set; }
        /// <summary>The image the object was found in.</summary>
        public Bitmap ImageIndicator { get; set; }
        /// <summary>The bounds of a captured image region.</summary>
        public int RectLeft { get; set; }
        /// <summary>The bounds of a captured image region.</summary>
        public int RectTop { get; set; }
        /// <summary>The bounds of a captured image region.</summary>
        public int RectWidth { get; set; }
        /// <summary>The bounds of a captured image region.</summary>
        public int RectHeight { get; set; }
        /// <summary>The title of the object's window.</summary>
        public string WindowTitle { get; set; }
        /// <summary>The avatar's window title id.</summary>
        public string WindowTitleID { get; set; }
        /// <summary>The window indicator.</summary>
        public string WndInd { get; set; }
        /// <summary>Seconds to wait for the object.</summary>
        public string Wait { get; set; }
        /// <summary>The avatar of an avatar source.</summary>
        public string AvatarId { get; set; }
        /// <summary>The avatar's unique id when the object was chosen.</summary>
        public string UpdateId { get; set; }
        /// <summary>The object's id.</summary>
        public string ObjectId { get; set; }
        /// <summary>The object's role.</summary>
        public string ObjectType { get; set; }
        /// <summary>The object's name.</summary>
        public string ObjectName { get; set; }
        /// <summary>The browser of a web object.</summary>
        public string BrowserUsed { get; set; }
        /// <summary>A click position relative to the window.</summary>
        public string MouseX { get; set; }
        /// <summary>A click position relative to the window.</summary>
        public string MouseY { get; set; }
        /// <summary>The image match percentage.</summary>
        public string Percentage { get; set; }
        /// <summary>The variable that receives the action's result.</summary>
        public string AssignToVariable { get; set; }
        /// <summary>Action input.</summary>
        public string Row { get; set; }
        /// <summary>Action input.</summary>
        public string Column { get; set; }
        /// <summary>Action input.</summary>
        public string TextValue { get; set; }
        /// <summary>Action input.</summary>
        public string Delay { get; set; }
        /// <summary>Action input.</summary>
        public string Index { get; set; }
        /// <summary>Action input.</summary>
        public string CsvPath { get; set; }
        /// <summary>Action input.</summary>
        public string PropertyName { get; set; }
        /// <summary>Action input.</summary>
        public string PropertyValue { get; set; }
        /// <summary>Action input.</summary>
        public string FindText { get; set; }
        /// <summary>Action input.</summary>
        public string FromDate { get; set; }
        /// <summary>Action input.</summary>
        public string ToDate { get; set; }
        /// <summary>The state a check box or radio action tests.</summary>
        public CheckBoxStatus StatusToSet { get; set; }
        #endregion

        #region Load and save
        /// <summary>Reads the values from the command's parameters.</summary>
        public void LoadCommand()
        {
            CommandSource = ReadEnum<CommandSourceType>("CommandSource");
            PlayModeType = ReadEnum<PlayMode>("PlayModeType");
            SelectedAction = ReadEnum<AAOABObjectAction>("SelectedAction");
            Technology = ReadEnum<AAOABTechnologyType>("Technology");
            StatusToSet = ReadEnum<CheckBoxStatus>("StatusToSet");
            WindowTitle = Read("WindowTitle");
            WindowTitleID = Read("WindowTitleID");
            WndInd = Read("WndInd");
            Wait = Read("Wait");
            AvatarId = Read("AvatarId");
            UpdateId = Read("UpdateId");
            ObjectId = Read("ObjectId");
            ObjectType = Read("ObjectType");
            ObjectName = Read("ObjectName");
            BrowserUsed = Read("BrowserUsed");
            MouseX = Read("MouseX");
            MouseY = Read("MouseY");
            Percentage = Read("Percentage");
            AssignToVariable = Read("AssignToVariable");
            Row = Read("Row");
            Column = Read("Column");
            TextValue = Read("TextValue");
            Delay = Read("Delay");
            Index = Read("Index");
            CsvPath = Read("CsvPath");
            PropertyName = Read("PropertyName");
            PropertyValue = Read("PropertyValue");
            FindText = Read("FindText");
            FromDate = Read("FromDate");
            ToDate = Read("ToDate");
            int value;
            RectLeft = int.TryParse(Read("RectLeft"), out value) ? value : 0;
            RectTop = int.TryParse(Read("RectTop"), out value) ? value : 0;
            RectWidth = int.TryParse(Read("RectWidth"), out value) ? value : 0;
            RectHeight = int.TryParse(Read("RectHeight"), out value) ? value : 0;
            ImageFile = ReadImage("ImageFile");
            ImageIndicator = ReadImage("ImageIndicator");
            string table = Read("PropertyInfoTable");
            PropertyInfoTable = CreatePropertyTable();
            objectNode = null;
            if (table.Length > 0)
            {
                PropertyInfoTable = new DataTable();
                PropertyInfoTable.ReadXml(new StringReader(table));
                objectNode = ReadObjectNode();
            }
        }

        /// <summary>The command's object as its property table describes it.</summary>
        private AAObjectNode ReadObjectNode()
        {
            AAObjectNode node = new AAObjectNode();
            node.objNode.UniqueID = ObjectId;
            node.objNode.WindowTitle = WindowTitle;
            foreach (DataRow row in PropertyInfoTable.Rows)
            {
                string name = Convert.ToString(row[(int)TableColumn.Property]);
                string value = Convert.ToString(row[(int)TableColumn.Value]);
                node.objNode.Properties.Add(new AAOABObjectProperty(name, value));
                if (name == AAOABObjectPropertyName.Name.ToString())
                {
                    node.objNode.Name = value;
                }
                if (Convert.ToBoolean(row[(int)TableColumn.CheckedStatus]))
                {
                    node.SearchCriteria.Add(name);
                }
            }
            return node;
        }

        /// <summary>Writes the values into the command's parameters.</summary>
        public void SaveCommand()
        {
            Write("CommandSource", CommandSource.ToString());
            Write("PlayModeType", PlayModeType.ToString());
            Write("SelectedAction", SelectedAction.ToString());
            Write("Technology", Technology.ToString());
            Write("StatusToSet", StatusToSet.ToString());
            Write("WindowTitle", WindowTitle);
            Write("WindowTitleID", WindowTitleID);
            Write("WndInd", WndInd);
            Write("Wait", Wait);
            Write("AvatarId", AvatarId);
            Write("UpdateId", UpdateId);
            Write("ObjectId", ObjectId);
            Write("ObjectType", ObjectType);
            Write("ObjectName", ObjectName);
            Write("BrowserUsed", BrowserUsed);
            Write("MouseX", MouseX);
            Write("MouseY", MouseY);
            Write("Percentage", Percentage);
            Write("AssignToVariable", AssignToVariable);
            Write("Row", Row);
            Write("Column", Column);
            Write("TextValue", TextValue);
            Write("Delay", Delay);
            Write("Index", Index);
            Write("CsvPath", CsvPath);
            Write("PropertyName", PropertyName);
            Write("PropertyValue", PropertyValue);
            Write("FindText", FindText);
            Write("FromDate", FromDate);
            Write("ToDate", ToDate);
            Write("RectLeft", RectLeft.ToString());
            Write("RectTop", RectTop.ToString());
            Write("RectWidth", RectWidth.ToString());
            Write("RectHeight", RectHeight.ToString());
            Write("ImageFile", ToBase64(ImageFile));
            Write("ImageIndicator", ToBase64(ImageIndicator));
            string table = string.Empty;
            if (PropertyInfoTable != null && PropertyInfoTable.Rows.Count > 0)
            {
                StringWriter writer = new StringWriter();
                PropertyInfoTable.TableName = "Property";
                PropertyInfoTable.WriteXml(writer, XmlWriteMode.WriteSchema);
                table = writer.ToString();
            }
            Write("PropertyInfoTable", table);
        }

        private string Read(string name)
        {
            return Convert.ToString(MyCommand.GetParameter(name)) ?? string.Empty;
        }

        private void Write(string name, string value)
        {
            MyCommand.SetParameter(name, value ?? string.Empty);
        }

        private T ReadEnum<T>(string name) where T : struct
        {
            T value;
            return Enum.TryParse(Read(name), out value) ? value : default(T);
        }

        private Bitmap ReadImage(string name)
        {
            string text = Read(name);
            if (text.Length == 0)
            {
                return null;
            }
            return new Bitmap(new MemoryStream(Convert.FromBase64String(text)));
        }

        private static string ToBase64(Image image)
        {
            if (image == null)
            {
                return string.Empty;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
        #endregion
    }
}
