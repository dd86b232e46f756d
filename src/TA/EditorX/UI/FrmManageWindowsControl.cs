using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Management ;
using System.Xml.Serialization;
using System.Resources;
using System.Media;
using DWORD = System.UInt32;
namespace TA.EditorX.UI
{
    /// <summary>
    /// LicenseManager.Validate asks this provider for the licence.
    /// </summary>
    [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))] 
 public   class FrmManageWindowsControl:Form
    {

        static FrmManageWindowsControl()
        {
            // Runs once, before the form type is first used. If validation throws, the type fails
            // to initialize and every later use of the form fails too.
            LicenseManager.Validate(Type.GetTypeFromHandle(global::LicenseResources.TypeResolver.ResolveTypeHandle(33554723)));
        }

        /// <summary>
        /// The values 1 to 3 match the Win32 GetAncestor flags GA_PARENT, GA_ROOT and GA_ROOTOWNER,
        /// so they must not be renumbered.
        /// </summary>
        public  enum GetAncestorFlags
        {
            /// <summary>
            /// Retrieves the parent window. This does not include the owner, as it does with the GetParent function.
            /// </summary>
            GetParent = 1,
            /// <summary>
            /// Retrieves the root window by walking the chain of parent windows.
            /// </summary>
            GetRoot = 2,
            /// <summary>
            /// Retrieves the owned root window by walking the chain of parent and owner windows returned by GetParent.
            /// </summary>
            GetRootOwner = 3
        }
    }
}
