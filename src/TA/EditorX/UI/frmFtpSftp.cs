/*
 * Checks the license once per type, before the form is first created or any static member is used.
 */
using TA.CustomControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Licensing;
using LicenseResources;
namespace TA.EditorX.UI
{
	[LicenseProvider(typeof(LicenseKeyProvider))]
	public partial class frmFtpSftp : Form
	{
		static frmFtpSftp()
		{
			// Validate throws if no valid license is granted, which makes the form type unusable.
			LicenseManager.Validate(Type.GetTypeFromHandle(TypeResolver.ResolveTypeHandle(33554566)));
		}
	}
}
