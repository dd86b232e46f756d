using ProcessMemory;

namespace TA.SMARTRecording
{
    /// <summary>The recorder's source kinds and its avatar messages.</summary>
    public static class StaticStrings
    {
        /// <summary>The window source, as the source radios name it.</summary>
        public static readonly string Window = ProcessMemoryPatcher.DecryptStringResource(570464);
        /// <summary>The local avatar source, as the source radios name it.</summary>
        public static readonly string Control = ProcessMemoryPatcher.DecryptStringResource(570492);
        /// <summary>The global avatar source, as the source radios name it.</summary>
        public static readonly string Browser = ProcessMemoryPatcher.DecryptStringResource(570520);
        /// <summary>Shown while the avatar list loads.</summary>
        public const string TreeCreationMsg = "Loading avatars, please wait...";
        /// <summary>Start of the question asked before pending avatar images are saved.</summary>
        public const string AvatarChangeMsg = "Avatar images were recaptured. Save them to the ";
        /// <summary>End of the question asked before pending avatar images are saved.</summary>
        public const string Avtr_DoYouWanttoContinue = " avatar repository? Do you want to continue?";
        /// <summary>Asked on OK when avatar images were recaptured.</summary>
        public const string AvatarChangeResetMsg = "Avatar images were recaptured. Do you want to save them to the avatar repository?";
    }

    /// <summary>Names of the recorder's images.</summary>
    public static class TACons
    {
        /// <summary>A checked check box.</summary>
        public const string CheckChk_Img = "CheckChk";
        /// <summary>An unchecked check box.</summary>
        public const string CheckUnChk_Img = "CheckUnChk";
        /// <summary>A set checkpoint.</summary>
        public const string CheckpointImage = "Checkpoint";
        /// <summary>An unset checkpoint.</summary>
        public const string CheckpointUnchecked = "CheckpointUnchecked";
        /// <summary>The object tree picture.</summary>
        public const string Dom = "Dom";
        /// <summary>The No button.</summary>
        public const string No_Icon = "No";
        /// <summary>The play mode tabs.</summary>
        public const string TableLayout_Img = "TableLayout";
        /// <summary>The Yes button.</summary>
        public const string Yes_Icon = "Yes";
    }

    /// <summary>Command groups that the recorder lays itself out for (lower case, as compared).</summary>
    public static class StringCollection
    {
        /// <summary>The build model group.</summary>
        public const string BuildModel = "buildmodel";
        /// <summary>The verify model group.</summary>
        public const string VerifyModel = "verifymodel";
    }

    /// <summary>Parameter names of a command that creates or looks up avatars.</summary>
    public static class PropertyNames
    {
        /// <summary>The command's action.</summary>
        public const string Action = "Action";
        /// <summary>How the command gets its avatar.</summary>
        public const string CreateAvatar = "CreateAvatar";
    }

    /// <summary>Actions of a command that uses avatars.</summary>
    public static class ActionMode
    {
        /// <summary>Looks an object up.</summary>
        public const string LOOKUP = "LOOKUP";
    }

    /// <summary>How a command gets its avatar.</summary>
    public static class AvatarLoading
    {
        /// <summary>Uses an avatar that exists.</summary>
        public const string UseExistingAvatar = "UseExistingAvatar";
    }
}
