using Automation.ObjectAccessibility;
using Automation.ObjectModel;

namespace TA.SMARTRecording
{
    /// <summary>The object of a SMART recorder command together with its technology.</summary>
    public class AASmartObject
    {
        /// <summary>The captured object; null while none is captured.</summary>
        public AAObjectNode SmartObject { get; set; }

        /// <summary>The technology the object was captured with.</summary>
        public AAOABTechnologyType Technology { get; set; }
    }
}
